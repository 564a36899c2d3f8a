/*
 * Reads a tour operator's Excel export and turns it into the importer's intermediate objects:
 * contracts made of rooms, periods and accommodations, and packet data for three sheet layouts
 * (KB, EB and SPO). Each Import method reads rows from row 2 until the sheet object's Count, casts
 * fixed columns into row objects, groups them with LINQ, and resolves each group against the
 * shared lists on BelteTixMain and against rClient lookups. ImportContract stops at the first
 * unresolved reference and returns what it has built so far with a message. The packet imports
 * instead gather errors per packet and queue a PacketControlRequest only for packets without
 * errors. ToPackets then turns the error-free packet data into Packet entities, giving them
 * negative temporary ids counted up from int.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Data.Enum;
using Renlator.Library.Extensions;

namespace BelteTix.ExcelImport
{
    /// <summary>
    /// Fills the ExcelBase import hooks for one column layout; every sheet reader here relies on
    /// GetExcelObject from the base class and on lists already loaded into BelteTixMain.
    /// </summary>
    public class PridavoTourExcel : ExcelBase
    {
        /// <summary>
        /// Builds one ExcelData per distinct combination of hotel contract id, currency, operator
        /// text and board. Each contract gets one room per room type, one period per distinct
        /// start/end date pair, and one accommodation per row of the earliest period. Multipliers
        /// that differ per period become explicit room prices.
        /// </summary>
        public override ExcelDataObject ImportContract(string path)
        {
            // Data is indexed by row, then by column; row 1 is treated as the header, so reading
            // starts at row 2.
            var excelDataObject = GetExcelObject(path);
            var data = new ExcelDataObject();
            var cons = new List<PridavoContract>();
            // Contracts is created before the null check, so callers get an empty list rather than
            // null when the sheet has no data.
            data.Contracts = new List<ExcelData>();
            if (excelDataObject.Data == null) return data;
            var x = 2;
            var y = 1;
            // One id counter is shared by every room, period and accommodation across all
            // contracts in this call, so each temporary id is distinct. For example, the first
            // room gets int.MinValue and its first period gets int.MinValue + 1.
            var i = int.MinValue;
            // The loop body runs before the bound check, so at least one row is always read; with
            // Count 5, rows 2 to 5 are read and the loop ends when x becomes 6. Every cast unboxes
            // directly, so an empty cell or one of another type throws instead of being skipped.
            while (true)
            {
                var tz = new PridavoContract();
                tz.HOTEL_CONTRACT_ID = (double) excelDataObject.Data[x, 1];
                tz.OP_HOTEL_ID = (double) excelDataObject.Data[x, 2];
                tz.VALID_FROM = (DateTime) excelDataObject.Data[x, 3];
                tz.VALID_TO = (DateTime) excelDataObject.Data[x, 4];
                tz.START_DATE = (DateTime) excelDataObject.Data[x, 5];
                tz.END_DATE = (DateTime) excelDataObject.Data[x, 6];
                tz.CHECK_IN = (double) excelDataObject.Data[x, 7];
                tz.CURRENCY_ID = (double) excelDataObject.Data[x, 12];
                tz.OP_ROOM_TYPE_ID = (double) excelDataObject.Data[x, 15];
                tz.ROOMNAME = (string) excelDataObject.Data[x, 14];
                tz.OP_BOARD_ID = (double) excelDataObject.Data[x, 18];
                tz.MIN_STAY = (double) excelDataObject.Data[x, 22];
                tz.ADULT_COUNT = (double) excelDataObject.Data[x, 23];
                tz.PP_PRICE = (double) excelDataObject.Data[x, 26];
                tz.CONTRACT_PRICE = (double) excelDataObject.Data[x, 27];
                tz.MULTIPLE =(string) excelDataObject.Data[x, 29];
                tz.CHILD1_MIN = (double) excelDataObject.Data[x, 30];
                tz.CHILD1_MAX = (double) excelDataObject.Data[x, 31];
                tz.CHILD2_MIN = (double) excelDataObject.Data[x, 32];
                tz.CHILD2_MAX = (double) excelDataObject.Data[x, 33];
                // ToString accepts either a numeric cell holding one operator id or a text cell
                // holding several ids separated by commas.
                tz.OPERATORS = excelDataObject.Data[x, 34].ToString();
                tz.GROUPTYPE= (string) excelDataObject.Data[x, 21];
                cons.Add(tz);
                x++;
                if(excelDataObject.Count<x) break;
            }
            // Rows that differ only in room type, dates, adult count or prices fall into the same
            // group. The group's stay range is the earliest START_DATE to the latest END_DATE, and
            // its sale range is the earliest VALID_FROM to the latest VALID_TO.
            var hots = from rs in cons
                group rs by new {rs.HOTEL_CONTRACT_ID,rs.CURRENCY_ID,rs.OPERATORS,rs.OP_BOARD_ID}
               
                into grp
                select new
                {
                    // HotelId and Operators are taken with Min because the grouping key does not
                    // include the hotel id and the select needs one value per group.
                    ID = grp.Key.HOTEL_CONTRACT_ID,
                    BeginDate = grp.Min(r=>r.START_DATE),
                    EndDate = grp.Max(r=>r.END_DATE),
                    HotelId = grp.Min(r=>r.OP_HOTEL_ID),
                    ValidFrom = grp.Min(r=>r.VALID_FROM),
                    ValidTo = grp.Max(r=>r.VALID_TO),
                    BoardId = grp.Key.OP_BOARD_ID,
                    CurrencyId = grp.Key.CURRENCY_ID,
                    MinStay=grp.Min(r=>r.MIN_STAY),
                    Operators=grp.Min(r=>r.OPERATORS)
                };
            foreach (var item in hots)
            {
                var contract = new ExcelData();
                // Sheet ids are doubles and are truncated to int before being matched against
                // RecId.
                var hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == (int) item.HotelId);
                var currency = BelteTixMain.currencyList.FirstOrDefault(r => r.RecId == (int) item.CurrencyId);
                var board = BelteTixMain.BoardList.FirstOrDefault(r => r.RecId == (int) item.BoardId);
                var op = new BelteTix.Data.Operator();
                // opIds holds the operator ids parsed from the comma-separated operator text; each
                // id is checked against operatorList below.
                var opIds = item.Operators.StringToList(',');
                var season = BelteTixMain.SeasonList.FirstOrDefault();
                // The checks run in the order hotel, currency, board, operators. The first one
                // that fails sets ErrorType 1 with a message that includes the missing id and
                // returns at once. Contracts already added to data.Contracts stay there.
                if (hotel == null)
                {
                    data.Message.ErrorType = 1;
                    data.Message.Message = "Hotel Bulunamadı :"+item.HotelId;
                    return data;
                }
                if (currency == null)
                {
                    data.Message.ErrorType = 1;
                    data.Message.Message = "döviz cinsi Bulunamadı "+ item.CurrencyId;
                    return data;
                }
                if (board == null)
                {
                    data.Message.ErrorType = 1;
                    data.Message.Message = "pansiyon  Bulunamadı "+ item.BoardId;
                    return data;
                }

                // Every operator id in the group must exist in operatorList; the first unknown id
                // ends the import.
                foreach (var it in opIds)
                {
                    if(!BelteTixMain.operatorList.Any(r=>r.RecId==it))
                    {
                        data.Message.ErrorType = 1;
                        data.Message.Message = "operator Bulunamadı :" + it;
                        return data;
                    }
                }

                // The sheet's contract id becomes the ExcelData ID after truncation to int.
                contract.ID = (int) item.ID;
                contract.Hotel = hotel.RecId;
                contract.Currency = currency.RecId;
                contract.OperatorGroup = "";
                contract.Market = "";
                // Operator keeps the raw comma-separated text, not the parsed list.
                contract.Operator = item.Operators;
                contract.Board = board.RecId;
                contract.Season = season.RecId;
                contract.SaleDateBegin = item.ValidFrom;
                contract.SaleDateEnd = item.ValidTo;
                contract.BeginDate = item.BeginDate;
                contract.EndDate = item.EndDate;
                contract.Name = "Pridavo Contract";
                // rools holds the distinct room type ids among the rows of this contract group;
                // the filter repeats the group key.
                var rools = (from r in cons where r.HOTEL_CONTRACT_ID == item.ID
                        && r.OPERATORS == item.Operators 
                        && r.CURRENCY_ID == item.CurrencyId
                        && r.OP_BOARD_ID==item.BoardId 
                        group r by r.OP_ROOM_TYPE_ID   into grp
                        select grp.Key).ToList();
                    foreach (var it in rools)
                    {
                        // item2 is the first row in the whole sheet with this room type id, and it
                        // is used only for its room name in the error message and in room type
                        // creation.
                        var item2 = cons.FirstOrDefault(r => r.OP_ROOM_TYPE_ID == (int) it);

                        // A room type id missing from the global RoomTypeList ends the import,
                        // including the contract being built, which has not been added yet.
                        if(!BelteTixMain.RoomTypeList.Any(r => r.RecId == (int)it))
                        {
                            data.Message.ErrorType = 1;
                            data.Message.Message = "oda tipi Bulunamadı (" + item2.ROOMNAME+")";
                            return data;
                        }

                        // The hotel-specific room type is looked up first. When the hotel does not
                        // have one, CreateHotelRoomType builds it with the trimmed sheet name, and
                        // its RecId becomes the room's HotelRoomTypeId.
                        var roomType = BelteTixMain.rClient.ReturnHotelRoomType((int)it, hotel.RecId);
                        if(roomType == null)
                        {
                            roomType = CreateHotelRoomType(hotel.RecId, (int)it, item2.ROOMNAME.Trim());
                           
                        }
                        // Capacities are fixed for every imported room and are not read from the
                        // sheet.
                        var room = new RoomData();
                        room.RecId = i;
                        room.StayDay = 1;
                        room.BuySale = 0;
                        room.MaxAdult = 5;
                        room.MaxChildren = 3;
                        room.MaxGuest = 5;
                        room.MinPaidAdult = 1;
                        room.HotelRoomTypeId = roomType.RecId;
                        // The counter advances past the room's id before any period takes one.
                        i++;
                        // Each distinct START_DATE/END_DATE pair for this room type becomes one
                        // period, in start-date order. The period takes the smallest CHECK_IN as
                        // its accommodation type and the smallest PP_PRICE as its base price.
                        // Because rools came from these same rows, there is always at least one
                        // period.
                        var periods = (from rs in cons where rs.HOTEL_CONTRACT_ID == item.ID 
                                                        && rs.OPERATORS == item.Operators  && rs.OP_BOARD_ID==item.BoardId
                                                        && rs.OP_ROOM_TYPE_ID == it && rs.CURRENCY_ID == item.CurrencyId
                                       group rs by new {rs.START_DATE, rs.END_DATE}
                                       into grp
                                       orderby grp.Key.START_DATE
                                       select new
                                       {
                                           BeginDate = grp.Key.START_DATE,
                                           EndDate = grp.Key.END_DATE,
                                           AccommodationType = grp.Min(r=>r.CHECK_IN),
                                           Price=grp.Min(r=>r.PP_PRICE)
                                       });
                        // periods is a deferred query and is enumerated once here; each period
                        // takes the next counter value and points back to the room through
                        // ContractRoomTypeId.
                        foreach (var per in periods)
                        {
                            var period = new PeriodData();
                            period.RecId = i;
                            period.AccommodationType = (byte)per.AccommodationType;
                            period.ContractRoomTypeId = room.RecId;
                            period.BeginDate = per.BeginDate;
                            period.EndDate = per.EndDate;
                            period.BasicRoomPrice = Convert.ToDouble(per.Price.ToString());
                            room.Periods.Add(period);
                            i++;
                        }
                        // Because the periods are ordered by start date, firstPeriod is the
                        // earliest one; only its rows define the accommodations, and the later
                        // periods feed in through room prices.
                        var firstPeriod = room.Periods.FirstOrDefault();


                        // One accommodation is made for each row of the first period, in ascending
                        // ADULT_COUNT order; rows with the same adult count are not merged.
                        var accs = (from r in cons where r.HOTEL_CONTRACT_ID == item.ID 
                    && r.OPERATORS == item.Operators && r.OP_BOARD_ID==item.BoardId 
                    && r.OP_ROOM_TYPE_ID==it && r.CURRENCY_ID==item.CurrencyId
                                    && r.START_DATE==firstPeriod.BeginDate && r.END_DATE == firstPeriod.EndDate
                    orderby r.ADULT_COUNT select r).ToList();

                        foreach (var acc in accs)
                        {
                            var accommodation = new AccommodationData();
                            accommodation.RecId = i;
                            accommodation.Adult =(byte) acc.ADULT_COUNT;
                            accommodation.Child = 0;
                            accommodation.Child1Begin = (int) acc.CHILD1_MIN;
                            accommodation.Child1End = (int) acc.CHILD1_MAX;
                            accommodation.Child2Begin = (int) acc.CHILD2_MIN;
                            accommodation.Child2End = (int) acc.CHILD2_MAX;
                            var mult = acc.MULTIPLE.Replace('.', ',');
                            if (acc.MULTIPLE.Contains('P'))
                            {
                                mult = mult.Replace("PP", "").Replace("(", "").Replace(")", "").Trim();
                            }
                            // The sheet's multiplier, rounded to two decimals, is the default
                            // until the per-period vote below replaces it.
                            accommodation.Multiplier=Math.Round(Convert.ToDouble(mult), 2);

                            // multlist gathers one derived multiplier per matched period for the
                            // vote; rprices gathers the matching room price candidates.
                            var multlist = new List<RoomPriceData>();
                            var rprices = new List<RoomPriceData>();
                            // GROUPTYPE ties this accommodation's first-period row to its rows in
                            // the other periods of the same contract, room type and currency.
                            foreach (var per in room.Periods)
                            {
                                var priceItem = cons.FirstOrDefault(r => r.GROUPTYPE == acc.GROUPTYPE
                                                 && r.OPERATORS == item.Operators 
                                                 && r.HOTEL_CONTRACT_ID == item.ID 
                                                 && r.OP_BOARD_ID == item.BoardId
                                                 && r.OP_ROOM_TYPE_ID == it 
                                                 && r.CURRENCY_ID == item.CurrencyId
                                                 && r.START_DATE == per.BeginDate
                                                 && r.END_DATE == per.EndDate);
                                // A period with no row for this GROUPTYPE adds nothing to multlist
                                // or rprices.
                                if(priceItem!=null)
                                {
                                    var multiplier = acc.MULTIPLE.Replace('.', ',');
                                    if (acc.MULTIPLE.Contains('P'))
                                    {
                                        mult = mult.Replace("PP", "").Replace("(", "").Replace(")", "").Trim();
                                    }
                                    // This reuses mult, the value already cleaned for this
                                    // accommodation, so multiplie holds the sheet's MULTIPLE
                                    // for the row being built.
                                    var multiplie = Math.Round(Convert.ToDouble(mult), 2);
                                // The derived multiplier is the row's CONTRACT_PRICE divided by
                                // the period's base price: 150 over 100 gives 1.5. Double division
                                // gives Infinity or NaN, not an exception, when the base price is
                                // 0.
                                var rmult = priceItem.CONTRACT_PRICE/ per.BasicRoomPrice;
                                rmult = Math.Round(rmult, 2);
                                var rmultitem=new RoomPriceData();
                                rmultitem.Multiplier = Math.Round(rmult, 2);
                                multlist.Add(rmultitem);
                                // A period whose derived multiplier equals the accommodation's
                                // final default needs no explicit room price, so entries are
                                // collected here and only periods that differ are added once the
                                // default is chosen.
                                var rprice = new RoomPriceData();
                                // The room price is linked to its accommodation and period through
                                // their temporary ids from the shared counter.
                                rprice.AccommodationTypeId = accommodation.RecId;
                                rprice.Multiplier = rmult;
                                rprice.ContractPeriodId = per.RecId; 
                                rprice.RoomPrice = priceItem.CONTRACT_PRICE;
                                rprice.Value = 0;
                                rprices.Add(rprice);
                                }
                            }

                            // Equal multipliers are counted and sorted by ascending count, so the
                            // last entry is the most frequent. For example, 1.5, 1.5 and 1.6 give
                            // (1.6, count 1) then (1.5, count 2), and the last entry is 1.5.
                            multlist = (from r in multlist
                                    group r by r.Multiplier into grp
                                    orderby grp.Count()
                                    select new RoomPriceData()
                                    {
                                        Multiplier = grp.Key,
                                        Value = grp.Count()
                                    }).ToList();
                            if (multlist.Any())
                            {
                                // mm is the number of distinct counts. When every multiplier
                                // occurs equally often, for example a single value or a one-to-one
                                // tie, mm is 1 and the sheet's multiplier stays. Only when the
                                // counts differ does the most frequent derived value replace it.
                                var mm = multlist.GroupBy(r => r.Value).Count();
                                if (mm > 1)
                                {
                                accommodation.Multiplier = multlist.LastOrDefault().Multiplier;
                                }
                            }
                            // Both sides were rounded to two decimals, so the exact comparison
                            // keeps only the periods whose rate is off the default. In the example
                            // above, only the 1.6 period keeps an explicit room price.
                            foreach (var rp in rprices)
                            {
                                if (rp.Multiplier != accommodation.Multiplier) accommodation.RoomPrices.Add(rp);
                            }

                            room.Accommodations.Add(accommodation);
                            // The counter advances past this accommodation's id.
                            i++;
                        }
                        contract.Rooms.Add(room);
                    }
                    
               
                // A contract is added only after all its rooms pass; a room type failure returns
                // before this line.
                data.Contracts.Add(contract);
            }
            return data;
        }

        /// <summary>
        /// Conversion to Contract entities is left to the base class's ToContract, which is given
        /// the contracts built by ImportContract.
        /// </summary>
        public override List<Contract> GetContractEntity(ExcelDataObject exContracts)
        {
            var data = ToContract(exContracts.Contracts);
            return data;
        }

        /// <summary>
        /// Builds one DonemPaketi packet per distinct combination of contract, hotel, sale range,
        /// stay range, currency, discount and operators. Problems are recorded on the packet
        /// instead of stopping the import, and only packets with no errors get a
        /// PacketControlRequest in data.PacketChecks.
        /// </summary>
        public override ExcelDataObject ImportKb(string path)
        {
            var excelDataObject = GetExcelObject(path);
            // The hotel list is reloaded with room types first, because the room lookup below
            // reads hotel.HotelRoomTypes. The reload replaces the shared list that other code
            // reading BelteTixMain.hotelList also sees.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotelsWithRoom();
            var data = new ExcelDataObject();
            if (excelDataObject.Data == null) return data;
            var x = 2;
            var y = 1;
            var tzs = new List<PridavoPacket>();
            var i = int.MinValue;
            // Uses the same read-until-Count loop as ImportContract, but with this sheet's own
            // column positions.
            while (true)
            {
                var tz = new PridavoPacket();
                tz.HOTEL_CONTRACT_ID = (double) excelDataObject.Data[x, 2];
                tz.OP_HOTEL_ID = (double) excelDataObject.Data[x, 3];
                tz.VALID_FROM = (DateTime) excelDataObject.Data[x, 4];
                tz.VALID_TO = (DateTime) excelDataObject.Data[x, 5];
                tz.START_DATE = (DateTime) excelDataObject.Data[x, 6];
                tz.END_DATE = (DateTime) excelDataObject.Data[x, 7];
                tz.DISCOUNT_RATE = (double) excelDataObject.Data[x, 10];
                tz.CURRENCY_ID = (double) excelDataObject.Data[x, 9];
                tz.OP_ROOM_TYPE_ID = (double) excelDataObject.Data[x, 12];
                tz.OPERATORS = excelDataObject.Data[x, 15].ToString();
                tz.ROOMNAME = (string) excelDataObject.Data[x, 11];
                tzs.Add(tz);
                x++;
                if (excelDataObject.Count < x) break;
            }

            // Rows that share every key field and differ only in room type end up in one packet.
            var items = from rs in tzs
                group rs by new
                {
                    rs.HOTEL_CONTRACT_ID, rs.OP_HOTEL_ID, rs.VALID_FROM, rs.VALID_TO, rs.START_DATE,
                    rs.END_DATE, rs.CURRENCY_ID, rs.DISCOUNT_RATE, rs.OPERATORS
                }
                into grp
                select new
                {
                    ID = grp.Key.HOTEL_CONTRACT_ID,
                    BeginDate = grp.Key.START_DATE,
                    EndDate = grp.Key.END_DATE,
                    HotelId = grp.Key.OP_HOTEL_ID,
                    ValidFrom = grp.Key.VALID_FROM,
                    ValidTo = grp.Key.VALID_TO,
                    CurrencyId = grp.Key.CURRENCY_ID,
                    Operators = grp.Key.OPERATORS,
                  Discount = grp.Key.DISCOUNT_RATE
                    
                };
            // Packet numbers start at 1 and increase once per group. They become epd.ID, the
            // check's RecId and later the packet's Code3.
            var co = 1;
            foreach (var item in items)
            {

                var epd = new ExcelPacketData();
                var errorCount = 0;




                var hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == (int) item.HotelId);
                var currency = BelteTixMain.currencyList.FirstOrDefault(r => r.RecId == (int) item.CurrencyId);
                var op = new BelteTix.Data.Operator();
                var opIds = item.Operators.StringToList(',');
                // Errors are added and processing continues, so one packet can carry several
                // messages at once.
                if (hotel == null)
                {
                    epd.ErrorMessages.Add(new WebMessage { Id = (int) item.HotelId, Description = "Hotel bulunamadı" });
                }

                if (currency == null)
                {
                    epd.ErrorMessages.Add(new WebMessage
                        { Id = (int) item.CurrencyId, Description = "döviz cinsi Bulunamadı" });
                }


                foreach (var it in opIds)
                {
                    if (BelteTixMain.operatorList.Any(r => r.RecId == it) == false)
                    {
                        epd.ErrorMessages.Add(new WebMessage { Id = it, Description = "Operator bulunamadı" });
                    }
                }



                var con = new Contract();
                // A contract lookup is only possible when both hotel and currency resolved. It is
                // made with IsIncludeBoard set, and when a contract is found, the BoardId of each
                // of its BoardCosts, or 0 when null, becomes a packet board.
                if (hotel != null && currency != null)
                {
                    var req = new PacketContractRequest
                    {
                        HotelId = hotel.RecId,
                        BeginStayDate = item.BeginDate,
                        EndStayDate = item.EndDate,
                        BeginSaleDate = item.ValidFrom,
                        EndSaleDate = item.ValidTo,
                        Operators = opIds,
                        CurrencyId = currency.RecId,
                        IsIncludeBoard = true
                    };
                    con = BelteTixMain.rClient.GetPacketContract(req);
                    // Without a matching contract, ContractId stays unset and the packet carries
                    // an error, so ToPackets skips it.
                    if (con == null)
                    {
                        epd.ErrorMessages.Add(new WebMessage { Id = hotel.RecId, Description = "Kontrat bulunamadı" });
                    }
                    else
                    {
                        epd.ContractId = con.RecId;
                        foreach (var boardId in con.BoardCosts)
                        {
                            epd.Boards.Add(boardId.BoardId??0);
                        }
                    }
                }

                epd.ID = co;
                // Unresolved hotel or currency ids become 0 here; such packets already have an
                // error message.
                epd.Hotel = hotel?.RecId ?? 0;
                epd.Currency = currency?.RecId ?? 0;
                epd.Discount = item.Discount;
                epd.Operator = item.Operators;
                epd.BeginSaleDate = item.ValidFrom;
                epd.EndSaleDate = item.ValidTo;
                epd.BeginStayDate = item.BeginDate;
                epd.EndStayDate = item.EndDate;
                epd.PacketType = (int) BelteTix.Data.Enum.e_PacketType.DonemPaketi;
              
                   
                // The filter repeats every group key field, so roomTypes holds the distinct room
                // type ids of exactly this packet's rows.
                var roomTypes = (from r in tzs
                    where r.OPERATORS == item.Operators
                          && r.HOTEL_CONTRACT_ID == item.ID
                          && r.VALID_FROM == item.ValidFrom
                          && r.VALID_TO == item.ValidTo
                          && r.START_DATE == item.BeginDate
                          && r.END_DATE == item.EndDate
                          && r.CURRENCY_ID == item.CurrencyId
                          && r.OP_HOTEL_ID == item.HotelId
                          && r.DISCOUNT_RATE==item.Discount
                    group r by r.OP_ROOM_TYPE_ID
                    into grp
                    select grp.Key).ToList();

                foreach (var it in roomTypes)
                {
                    // tz is the first row in the whole sheet with this room type id and is used
                    // only for its name in messages.
                    var tz = tzs.FirstOrDefault(r=>r.OP_ROOM_TYPE_ID==(int)it);
                    if (BelteTixMain.RoomTypeList.Any(r => r.RecId == (int)it) == false)
                    {
                        epd.ErrorMessages.Add(new WebMessage
                            { Id = (int) it, Description = "oda tipi Bulunamadı (" + tz.ROOMNAME+")" });
                        // A room type missing from RoomTypeList is reported and skipped, and the
                        // packet then has an error.
                        continue;
                    }

                    // With no hotel there is nothing to match against, and the missing hotel has
                    // already been reported.
                    if (hotel == null) continue;
                    // Rooms stores the hotel's own room type record id, not the global room type
                    // id taken from the sheet.
                    var cht = hotel.HotelRoomTypes.FirstOrDefault(r=>r.RoomTypeId==(int)it);
                    if (cht == null)
                    {
                        epd.ErrorMessages.Add(new WebMessage
                            { Id = (int) it, Description = " Kontratta oda tipi Bulunamadı (" + tz.ROOMNAME+")" });
                        continue;
                    }

                    epd.Rooms.Add(cht.RecId);
                }
          

                // Every packet goes into data.Packets, but only error-free ones get a check
                // request. Its RecId equals epd.ID, which pairs the check with its packet.
                if (!epd.ErrorMessages.Any())
                {
                    var checkParameter = new PacketControlRequest();
                    checkParameter.RecId = epd.ID;
                    checkParameter.Rooms = epd.Rooms;
                    // The nullable date fields were all set above from the group key, so these
                    // casts always find a value.
                    checkParameter.Sale = new FilterDateInfo
                    {
                        BeginDate = (DateTime) epd.BeginSaleDate,
                        EndDate = (DateTime) epd.EndSaleDate
                    
                    };
                    checkParameter.Stay = new FilterDateInfo
                    {
                        BeginDate = (DateTime) epd.BeginStayDate,
                        EndDate = (DateTime) epd.EndStayDate
                    
                };
                    checkParameter.CurrencyId =(int) item.CurrencyId;
                    // The sheet's discount rate is passed unchanged as the check's Percent.
                    checkParameter.Percent = item.Discount;
                    checkParameter.PacketType = (int) e_PacketType.DonemPaketi;
                    checkParameter.BuySale =(int)e_LapseRate.BuyLapseRate;
                    checkParameter.HotelId = (int)epd.Hotel;
                    checkParameter.Operators = opIds;
                   
                    data.PacketChecks.Add(checkParameter);
                }
                

                data.Packets.Add(epd);
                co++;
                
            }

            return data;
        }

        /// <summary>
        /// Turns each error-free ExcelPacketData into a Packet with operators, operator lists,
        /// board costs and room types. All of these draw ids from one counter starting at
        /// int.MinValue. For a packet with one operator, one board and one room, the packet and its
        /// PacketOperator both get int.MinValue, then the PacketOperatorList gets int.MinValue + 1,
        /// the board cost + 2 and the room + 3, and the next packet starts at + 5.
        /// </summary>
        public override List<Packet> ToPackets(ExcelDataObject data)
        {
            var packets = new List<Packet>();
            var id = int.MinValue;
            foreach (var it in data.Packets)
            {
                // Packets that carry any error message are left out of the result, and no id is
                // used for them.
                if (it.ErrorMessages.Any())continue;
                var packet = new Packet();
                packet.RecId = id;
                packet.HotelId = (int) it.Hotel;
                packet.RecordSource = (int) RecordSource.Excel;
                packet.BuySale = 0;
                packet.RoundType = 0;
                packet.QuotaType = (int) e_QuotaType.OnRequest;
                packet.RecordUser = BelteTixMain.bizimUser.UserCode;
                packet.RecordDate = DateTime.Now;
                packet.RecordSource = (int) RecordSource.ExcelDDoc;
                packet.ContractId = it.ContractId;
                // Code3 keeps the import number as text; it is the same number used as RecId in
                // the matching PacketControlRequest.
                packet.Code3 = (it.ID).ToString();
                packet.CurrencyId = (int) it.Currency;
                packet.State = State.New;

                packet.SalesDateBegin = (DateTime) it.BeginSaleDate;
                packet.SalesDateEnd = (DateTime) it.EndSaleDate;
                packet.StayDateBegin = (DateTime) it.BeginStayDate;
                packet.StayDateEnd = (DateTime) it.EndStayDate;
                // Check-in is not limited by the sheet, so a fixed, very wide range is used.
                packet.CheckinDateBegin = new DateTime(1900, 1, 1);
                packet.CheckinDateEnd = new DateTime(2099, 12, 31);
                packet.PacketRoomTypes = new List<PacketRoomType>();
                packet.PacketOperatorLists = new List<PacketOperatorList>();
                packet.PacketOperators = new List<PacketOperator>();
                packet.Remark =  "Pridavo Package";
                // The operator text is parsed again; each id produces both a PacketOperator and a
                // PacketOperatorList entry, each with its own id.
                var ops = it.Operator.ToString().StringToList(',');
                foreach (var o in ops)
                {
                    var pp = new PacketOperator();
                    pp.RecId = id;
                    pp.State = State.New;
                    pp.PacketId = packet.RecId;
                    pp.OperatorId = o;
                    packet.PacketOperators.Add(pp);
                    id++;

                    var op = new PacketOperatorList();
                    op.RecId = id;
                    op.State = State.New;
                    op.PacketId = packet.RecId;
                    op.OperatorId = o;
                    packet.PacketOperatorLists.Add(op);
                    id++;
                }

                // OperatorRemark is the comma-joined codes of the packet's operators, in
                // operatorList order; ids not in that list add nothing.
                var codes = BelteTixMain.operatorList.Where(r => ops.Contains(r.RecId))
                    .Select(r => r.OperatorCode).ToList();
                packet.OperatorRemark = codes.ListToString(',');
                // Boards holds board ids taken from the contract's BoardCosts in ImportKb and
                // ImportSpo, or the single resolved board in ImportEB; each one becomes a
                // PacketBoardCost.
                foreach (var b in it.Boards)
                {
                    var pe = new PacketBoardCost();
                    pe.RecId = id;
                    pe.State = State.New;
                    pe.PacketId = packet.RecId;
                    pe.BoardCostId = b;
                    packet.PacketBoardCosts.Add(pe);
                    id++;
                }

               

                // Room ids here are hotel room type record ids, as collected by the import
                // methods.
                foreach (var r in it.Rooms)
                {
                    var room = new PacketRoomType();
                    room.RecId = id;
                    room.PacketId = packet.RecId;
                    room.HotelRoomTypeId = r;
                    room.State = State.New;
                    packet.PacketRoomTypes.Add(room);
                    id++;
                }

                                
                packets.Add(packet);
                // The counter is advanced once more after the packet so that the next packet
                // starts on a fresh value.
                id++;
            }

            return packets;
        }

        /// <summary>
        /// Builds one Spo packet per distinct combination of the ImportKb key plus board and
        /// payment rate. Stay dates, sale dates and board come from this sheet's columns. The board
        /// is resolved from BoardList and becomes the packet's only board. The contract lookup here
        /// does not set IsIncludeBoard, and the found contract only supplies ContractId.
        /// </summary>
        public override ExcelDataObject ImportEB(string path)
        {
            var excelDataObject = GetExcelObject(path);
            // Like ImportKb, the shared hotel list is reloaded so the hotel room types are
            // current.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotelsWithRoom();
            var data = new ExcelDataObject();
            if (excelDataObject.Data == null) return data;
            var x = 2;
            var y = 1;
            var tzs = new List<PridavoPacket>();
            var i = int.MinValue;
            while (true)
            {
                var tz = new PridavoPacket();
                tz.HOTEL_CONTRACT_ID = (double) excelDataObject.Data[x, 2];
                tz.OP_HOTEL_ID = (double) excelDataObject.Data[x, 3];
                tz.VALID_FROM = (DateTime) excelDataObject.Data[x, 10];
                tz.VALID_TO = (DateTime) excelDataObject.Data[x, 11];
                tz.START_DATE = (DateTime) excelDataObject.Data[x, 6];
                tz.END_DATE = (DateTime) excelDataObject.Data[x, 7];
                tz.OP_BOARD_ID = (double) excelDataObject.Data[x, 16];
                tz.KBFLAG = (double) excelDataObject.Data[x, 15];
                tz.DISCOUNT_RATE = (double) excelDataObject.Data[x, 12];
                tz.PAYMENT_RATE = (double) excelDataObject.Data[x, 13];
                // An empty payment date cell casts to null and becomes default(DateTime); a cell
                // holding any type other than DateTime throws.
                tz.PAYMENT_DATE = (DateTime?) excelDataObject.Data[x, 14] ??new DateTime();
                tz.CURRENCY_ID = (double) excelDataObject.Data[x, 9];
                tz.OP_ROOM_TYPE_ID = (double) excelDataObject.Data[x, 19];
                tz.OPERATORS = excelDataObject.Data[x, 22].ToString();
                tz.ROOMNAME = (string) excelDataObject.Data[x, 20];
                tzs.Add(tz);
                x++;
                if (excelDataObject.Count < x) break;
            }

            // Board and payment rate are part of the key here. Within a group, PaymentDate is the
            // latest date and KBFLAG is the largest flag.
            var items = from rs in tzs
                group rs by new
                {
                    rs.HOTEL_CONTRACT_ID, rs.OP_HOTEL_ID, rs.VALID_FROM, rs.VALID_TO, rs.START_DATE,
                    rs.END_DATE, rs.CURRENCY_ID, rs.DISCOUNT_RATE, rs.OPERATORS, rs.OP_BOARD_ID,rs.PAYMENT_RATE
                }
                into grp
                select new
                {
                    ID = grp.Key.HOTEL_CONTRACT_ID,
                    BeginDate = grp.Key.START_DATE,
                    EndDate = grp.Key.END_DATE,
                    HotelId = grp.Key.OP_HOTEL_ID,
                    ValidFrom = grp.Key.VALID_FROM,
                    ValidTo = grp.Key.VALID_TO,
                    CurrencyId = grp.Key.CURRENCY_ID,
                    Operators = grp.Key.OPERATORS,
                    Discount = grp.Key.DISCOUNT_RATE,
                    BoardId =grp.Key.OP_BOARD_ID,
                    PaymentRate =grp.Key.PAYMENT_RATE,
                    PaymentDate =grp.Max(r=>r.PAYMENT_DATE),
                    KBFLAG =grp.Max(r=>r.KBFLAG)

                };
            // co is incremented at the top of the loop, so numbering starts at 1 just as in
            // ImportKb.
            var co = 0;
            foreach (var item in items)
            {               
                co++;
                var epd = new ExcelPacketData();
                var errorCount = 0;




                var hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == (int) item.HotelId);
                var currency = BelteTixMain.currencyList.FirstOrDefault(r => r.RecId == (int) item.CurrencyId);
                var op = new BelteTix.Data.Operator();
                var opIds = item.Operators.StringToList(',');
                if (hotel == null)
                {
                    epd.ErrorMessages.Add(new WebMessage { Id = (int) item.HotelId, Description = "Hotel bulunamadı" });
                }
                // The board comes from the sheet, not from the contract. A missing board is
                // reported, while a found one becomes the packet's single board.
                var board = BelteTixMain.BoardList.FirstOrDefault(r=>r.RecId==(int)item.BoardId);
                if (board == null)
                {
                    epd.ErrorMessages.Add(new WebMessage
                        { Id = (int) item.BoardId, Description = "Pansiyon bulunamadı" });
                }
                else
                {
                    epd.Boards.Add(board.RecId);
                }

                if (currency == null)
                {
                    epd.ErrorMessages.Add(new WebMessage
                        { Id = (int) item.CurrencyId, Description = "döviz cinsi Bulunamadı" });
                }


                foreach (var it in opIds)
                {
                    if (BelteTixMain.operatorList.Any(r => r.RecId == it) == false)
                    {
                        epd.ErrorMessages.Add(new WebMessage { Id = it, Description = "Operator bulunamadı" });
                    }
                }



                var con = new Contract();
                // Hotel and currency must both resolve before the contract lookup can be made.
                if (hotel != null && currency != null)
                {
                    var req = new PacketContractRequest
                    {
                        HotelId = hotel.RecId,
                        BeginStayDate = item.BeginDate,
                        EndStayDate = item.EndDate,
                        BeginSaleDate = item.ValidFrom,
                        EndSaleDate = item.ValidTo,
                        Operators = opIds,
                        CurrencyId = currency.RecId
                    };
                    con = BelteTixMain.rClient.GetPacketContract(req);
                    if (con == null)
                    {
                        epd.ErrorMessages.Add(new WebMessage { Id = hotel.RecId, Description = "Kontrat bulunamadı" });
                    }
                    else
                    {
                        epd.ContractId = con.RecId;
                       
                    }
                }

                epd.ID = co;
                epd.Hotel = hotel?.RecId ?? 0;
                epd.Currency = currency?.RecId ?? 0;
                epd.Discount = item.Discount;
                epd.Operator = item.Operators;
                epd.BeginSaleDate = item.ValidFrom;
                epd.EndSaleDate = item.ValidTo;
                epd.BeginStayDate = item.BeginDate;
                epd.EndStayDate = item.EndDate;
                // EB rows are stored as Spo packets, with EBFLAG set to 0 and the payment fields
                // and KBFLAG taken from the group.
                epd.PacketType = (int) BelteTix.Data.Enum.e_PacketType.Spo;
                epd.PaymentRate = item.PaymentRate;
                epd.PaymentDate = item.PaymentDate;
                epd.KBFLAG = item.KBFLAG;
                epd.EBFLAG = 0;
                epd.PACKETSTYLE = 1;


                // The filter matches the group on every key field except board and payment rate.
                // Room types from groups that differ only in those two fields are therefore
                // included as well.
                var roomTypes = (from r in tzs
                    where r.OPERATORS == item.Operators
                          && r.HOTEL_CONTRACT_ID == item.ID
                          && r.VALID_FROM == item.ValidFrom
                          && r.VALID_TO == item.ValidTo
                          && r.START_DATE == item.BeginDate
                          && r.END_DATE == item.EndDate
                          && r.CURRENCY_ID == item.CurrencyId
                          && r.OP_HOTEL_ID == item.HotelId
                          && r.DISCOUNT_RATE==item.Discount
                    group r by r.OP_ROOM_TYPE_ID
                    into grp
                    select grp.Key).ToList();

                foreach (var it in roomTypes)
                {
                    var tz = tzs.FirstOrDefault(r => r.OP_ROOM_TYPE_ID == (int) it);
                    if (BelteTixMain.RoomTypeList.Any(r => r.RecId == (int) it) == false)
                    {
                        epd.ErrorMessages.Add(new WebMessage
                            { Id = (int) it, Description = "oda tipi Bulunamadı (" + tz.ROOMNAME+")" });
                        continue;
                    }

                    // Rooms are only collected when the hotel was found, because its
                    // HotelRoomTypes supply the ids.
                    if (hotel == null) continue;
                    var cht = hotel.HotelRoomTypes.FirstOrDefault(r=>r.RoomTypeId==(int)it);
                    if (cht == null)
                    {
                        epd.ErrorMessages.Add(new WebMessage
                            { Id = (int) it, Description = " Kontratta oda tipi Bulunamadı (" + tz.ROOMNAME+")" });
                        continue;
                    }

                    epd.Rooms.Add(cht.RecId);
                }
          

                // As in ImportKb, the check request is queued only for a packet with no errors,
                // and it carries the same number as the packet.
                if (!epd.ErrorMessages.Any())
                {
                    var checkParameter = new PacketControlRequest();
                    checkParameter.RecId = epd.ID;
                    checkParameter.Rooms = epd.Rooms;
                    checkParameter.Sale = new FilterDateInfo
                    {
                        BeginDate = (DateTime) epd.BeginSaleDate,
                        EndDate = (DateTime) epd.EndSaleDate
                    
                    };
                    checkParameter.Stay = new FilterDateInfo
                    {
                        BeginDate = (DateTime) epd.BeginStayDate,
                        EndDate = (DateTime) epd.EndStayDate
                    
                };
                    checkParameter.CurrencyId =(int) item.CurrencyId;
                    checkParameter.Percent = item.Discount;
                    checkParameter.PacketType = (int) e_PacketType.Spo;
                    checkParameter.BuySale =(int)e_LapseRate.BuyLapseRate;
                    checkParameter.HotelId = (int)epd.Hotel;
                    checkParameter.Operators = opIds;
                   
                    data.PacketChecks.Add(checkParameter);
                }
                

                data.Packets.Add(epd);
               
                
            }

            return data;
        }

        /// <summary>
        /// Builds Spo packets grouped with the same key as ImportKb, but the sale and stay dates
        /// come from their own columns in this sheet. KBFLAG and EBFLAG take the largest value in
        /// each group, and the contract's board costs supply the boards as in ImportKb.
        /// </summary>
        public override ExcelDataObject ImportSpo(string path)
        {
            var excelDataObject = GetExcelObject(path);
            // The shared hotel list is reloaded before the rows are matched, as in the other
            // packet imports.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotelsWithRoom();
            var data = new ExcelDataObject();
            if (excelDataObject.Data == null) return data;
            var x = 2;
            var y = 1;
            var tzs = new List<PridavoPacket>();
            var i = int.MinValue;
            while (true)
            {
                var tz = new PridavoPacket();
                tz.HOTEL_CONTRACT_ID = (double) excelDataObject.Data[x, 2];
                tz.OP_HOTEL_ID = (double) excelDataObject.Data[x, 3];
                tz.VALID_FROM = (DateTime) excelDataObject.Data[x, 10];
                tz.VALID_TO = (DateTime) excelDataObject.Data[x, 11];
                tz.START_DATE = (DateTime) excelDataObject.Data[x, 12];
                tz.END_DATE = (DateTime) excelDataObject.Data[x, 13];
                tz.KBFLAG = (double) excelDataObject.Data[x, 16];
                tz.EBFLAG = (double) excelDataObject.Data[x, 15];
                tz.DISCOUNT_RATE = (double) excelDataObject.Data[x, 14];
                tz.CURRENCY_ID = (double) excelDataObject.Data[x, 9];
                tz.OP_ROOM_TYPE_ID = (double) excelDataObject.Data[x, 18];
                tz.OPERATORS = excelDataObject.Data[x, 21].ToString();
                tz.ROOMNAME = (string) excelDataObject.Data[x, 20];
                tzs.Add(tz);
                x++;
                if (excelDataObject.Count < x) break;
            }

            // Rows that differ only in room type or in the two flags merge into one packet; the
            // flags are reduced with Max.
            var items = from rs in tzs
                group rs by new
                {
                    rs.HOTEL_CONTRACT_ID, rs.OP_HOTEL_ID, rs.VALID_FROM, rs.VALID_TO, rs.START_DATE,
                    rs.END_DATE, rs.CURRENCY_ID, rs.DISCOUNT_RATE, rs.OPERATORS
                }
                into grp
                select new
                {
                    ID = grp.Key.HOTEL_CONTRACT_ID,
                    BeginDate = grp.Key.START_DATE,
                    EndDate = grp.Key.END_DATE,
                    HotelId = grp.Key.OP_HOTEL_ID,
                    ValidFrom = grp.Key.VALID_FROM,
                    ValidTo = grp.Key.VALID_TO,
                    CurrencyId = grp.Key.CURRENCY_ID,
                    Operators = grp.Key.OPERATORS,
                    Discount = grp.Key.DISCOUNT_RATE,
                    KBFLAG =grp.Max(r=>r.KBFLAG),
                    EBFLAG =grp.Max(r=>r.EBFLAG)

                };
            // Numbering starts at 1 because co is incremented before each packet is built.
            var co = 0;
            foreach (var item in items)
            {               
                co++;
                var epd = new ExcelPacketData();
                var errorCount = 0;




                var hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == (int) item.HotelId);
                var currency = BelteTixMain.currencyList.FirstOrDefault(r => r.RecId == (int) item.CurrencyId);
                var op = new BelteTix.Data.Operator();
                var opIds = item.Operators.StringToList(',');
                if (hotel == null)
                {
                    epd.ErrorMessages.Add(new WebMessage { Id = (int) item.HotelId, Description = "Hotel bulunamadı" });
                }
               

                if (currency == null)
                {
                    epd.ErrorMessages.Add(new WebMessage
                        { Id = (int) item.CurrencyId, Description = "döviz cinsi Bulunamadı" });
                }


                foreach (var it in opIds)
                {
                    if (BelteTixMain.operatorList.Any(r => r.RecId == it) == false)
                    {
                        epd.ErrorMessages.Add(new WebMessage { Id = it, Description = "Operator bulunamadı" });
                    }
                }



                var con = new Contract();
                // The lookup uses IsIncludeBoard, and the board ids of the found contract's
                // BoardCosts become the packet's boards, 0 when a BoardId is null.
                if (hotel != null && currency != null)
                {
                    var req = new PacketContractRequest
                    {
                        HotelId = hotel.RecId,
                        BeginStayDate = item.BeginDate,
                        EndStayDate = item.EndDate,
                        BeginSaleDate = item.ValidFrom,
                        EndSaleDate = item.ValidTo,
                        Operators = opIds,
                        CurrencyId = currency.RecId,
                        IsIncludeBoard = true
                    };
                    con = BelteTixMain.rClient.GetPacketContract(req);
                    if (con == null)
                    {
                        epd.ErrorMessages.Add(new WebMessage { Id = hotel.RecId, Description = "Kontrat bulunamadı" });
                    }
                    else
                    {
                        epd.ContractId = con.RecId;                       
                        foreach (var boardId in con.BoardCosts)
                        {
                            epd.Boards.Add(boardId.BoardId??0);
                        }
                    }
                }

                epd.ID = co;
                epd.Hotel = hotel?.RecId ?? 0;
                epd.Currency = currency?.RecId ?? 0;
                epd.Discount = item.Discount;
                epd.Operator = item.Operators;
                epd.BeginSaleDate = item.ValidFrom;
                epd.EndSaleDate = item.ValidTo;
                epd.BeginStayDate = item.BeginDate;
                epd.EndStayDate = item.EndDate;
                // The flags come from the group maxima, and PACKETSTYLE is fixed at 1 as in
                // ImportEB.
                epd.PacketType = (int) BelteTix.Data.Enum.e_PacketType.Spo;
                epd.KBFLAG = item.KBFLAG;
                epd.EBFLAG = item.EBFLAG;
                epd.PACKETSTYLE = 1;


                // The filter repeats the full group key, so only this packet's rows supply room
                // types.
                var roomTypes = (from r in tzs
                    where r.OPERATORS == item.Operators
                          && r.HOTEL_CONTRACT_ID == item.ID
                          && r.VALID_FROM == item.ValidFrom
                          && r.VALID_TO == item.ValidTo
                          && r.START_DATE == item.BeginDate
                          && r.END_DATE == item.EndDate
                          && r.CURRENCY_ID == item.CurrencyId
                          && r.OP_HOTEL_ID == item.HotelId
                          && r.DISCOUNT_RATE==item.Discount
                    group r by r.OP_ROOM_TYPE_ID
                    into grp
                    select grp.Key).ToList();

                foreach (var it in roomTypes)
                {
                    var tz = tzs.FirstOrDefault(r => r.OP_ROOM_TYPE_ID == (int) it);
                    if (BelteTixMain.RoomTypeList.Any(r => r.RecId == (int) it) == false)
                    {
                        epd.ErrorMessages.Add(new WebMessage
                            { Id = (int) it, Description = "oda tipi Bulunamadı (" + tz.ROOMNAME+")" });
                        continue;
                    }

                    if (hotel == null) continue;
                    var cht = hotel.HotelRoomTypes.FirstOrDefault(r=>r.RoomTypeId==(int)it);
                    if (cht == null)
                    {
                        epd.ErrorMessages.Add(new WebMessage
                            { Id = (int) it, Description = " Kontratta oda tipi Bulunamadı (" + tz.ROOMNAME+")" });
                        continue;
                    }

                    epd.Rooms.Add(cht.RecId);
                }
          

                // The check request is added only when no errors were recorded, so error-free
                // packets are the ones checked and later turned into entities.
                if (!epd.ErrorMessages.Any())
                {
                    var checkParameter = new PacketControlRequest();
                    checkParameter.RecId = epd.ID;
                    checkParameter.Rooms = epd.Rooms;
                    checkParameter.Sale = new FilterDateInfo
                    {
                        BeginDate = (DateTime) epd.BeginSaleDate,
                        EndDate = (DateTime) epd.EndSaleDate
                    
                    };
                    checkParameter.Stay = new FilterDateInfo
                    {
                        BeginDate = (DateTime) epd.BeginStayDate,
                        EndDate = (DateTime) epd.EndStayDate
                    
                };
                    checkParameter.CurrencyId =(int) item.CurrencyId;
                    checkParameter.Percent = item.Discount;
                    checkParameter.PacketType = (int) e_PacketType.Spo;
                    checkParameter.BuySale =(int)e_LapseRate.BuyLapseRate;
                    checkParameter.HotelId = (int)epd.Hotel;
                    checkParameter.Operators = opIds;
                   
                    data.PacketChecks.Add(checkParameter);
                }
                

                data.Packets.Add(epd);
               
                
            }

            return data;
        }
        
        /// <summary>
        /// This reader has no GetContracts path; any call throws NotSupportedException.
        /// </summary>
        protected override ExcelDataObject GetContracts(string path)
        {
            throw new NotSupportedException();
        }
    }
}
