/*
 * Reads one contract sheet of a workbook into an ExcelDataObject in a fixed order of phases.
 * First, header cells are resolved to record ids through the lookup lists on BelteTixMain. Next
 * come the sale periods in rows 15 and 16, then room blocks from row 17 up to a Release row, then
 * promotion blocks up to a NOTE row. The row cursor j carries over from one phase to the next, and
 * a running counter numbers periods and accommodations so that prices can point at them. A failed
 * lookup or a bad price returns the object with ErrorType 1 and a message, and with no contract;
 * GetContractEntity then turns the contracts into Contract entities through the base ToContract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.ExcelImport
{
    /// <summary>
    /// Importer for one contract layout; within this class, only ImportContract and
    /// GetContractEntity return results, and the other ExcelBase overrides throw
    /// NotSupportedException.
    /// </summary>
    public class BraviNiaExcel : ExcelBase
    {
        /// <summary>
        /// Converts only the Contracts list, through the base ToContract; the Packets filled by
        /// ImportContract are not touched here.
        /// </summary>
        public override List<Contract> GetContractEntity(ExcelDataObject exContracts)
        {
            List<Contract> exContractss = ToContract(exContracts.Contracts);
            return exContractss;
        }

        /// <summary>
        /// Returns early whenever a check fails, so callers must look at Message before using
        /// Contracts, which stays empty on any failure.
        /// </summary>
        public override ExcelDataObject ImportContract(string path)
        {
            // SheetName is set on the base before the workbook at path is read into the cell grid
            // used below.
            SheetName = "Kontrat";
            var exContractList = GetExcelObject(path);
            var dbContract = new ExcelDataObject();
            dbContract.Contracts = new List<ExcelData>();
            List<int> operatorList = new List<int>();
            List<int> operatorGroupList = new List<int>();
            List<int> marketList = new List<int>();
            List<int> hotelList = new List<int>();
            List<RoomData> roomList = new List<RoomData>();
            List<PeriodData> periodList = new List<PeriodData>();
            List<ReleaseData> releaseList = new List<ReleaseData>();
            var i = 1;
            int emptyCount = 0;
            // j is the row cursor shared by the room scan and the promotion scan, jk counts blank
            // label cells in a row during the room scan, and periodIndex starts at int.MinValue
            // and goes up by one for each period and each accommodation, giving ids that link
            // RoomPriceData to both.
            int j = 2, jk = 1, periodIndex = int.MinValue;
            bool haveRelease = true;
            ExcelData contract = new ExcelData();

            // With no grid, the result holds neither a message nor a contract.
            if (exContractList.Data == null)
                return dbContract;


            // Header values come from fixed cells, addressed as [row, column]; operator, group and
            // market may be blank, but the other four are required.
            var hotelName = exContractList.Data[7, 2];
            var currencyCode = exContractList.Data[12, 2];
            var operatorName = exContractList.Data[9, 5];
            var operatorGroupName = exContractList.Data[10, 5];
            var marketName = exContractList.Data[11, 5];
            var boardCode = exContractList.Data[11, 2];
            var seasonName = exContractList.Data[5, 5];


            // The four null checks run in this order and the first one to fail decides the
            // message, before any lookup is tried.
            if (boardCode == null)
            {

                dbContract.Message.ErrorType = 1;
                dbContract.Message.Message = "pansiyon " + " Bulunamadı ";
                return dbContract;
            }


            if (seasonName == null)
            {
                dbContract.Message.ErrorType = 1;
                dbContract.Message.Message = "sezon Bulunamadı";
                return dbContract;
            }

            if (hotelName == null)
            {
                dbContract.Message.ErrorType = 1;
                dbContract.Message.Message = "Otel Bulunamadı";
                return dbContract;

            }

            if (currencyCode == null)
            {
                dbContract.Message.ErrorType = 1;
                dbContract.Message.Message = "Döviz cinsi Bulunamadı";
                return dbContract;

            }

            // The hotel name must match HotelName exactly, including case and spaces; only the
            // board code below is trimmed before matching.
            var hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.HotelName == hotelName.ToString());
            if (hotel == null)
            {
                dbContract.Message.ErrorType = 1;
                dbContract.Message.Message = "Otel Bulunamadı";
                return dbContract;
            }

            var currency = BelteTixMain.currencyList.FirstOrDefault(r => r.CurrencyName == currencyCode.ToString());
            if (currency == null)
            { 
                dbContract.Message.ErrorType = 1;
                dbContract.Message.Message = "Döviz cinsi Bulunamadı";
                return dbContract;
            }

            var season = BelteTixMain.SeasonList.FirstOrDefault(r => r.Remark == seasonName.ToString());
            if (season == null)
            {
                dbContract.Message.ErrorType = 1;
                dbContract.Message.Message = "sezon Bulunamadı";
                return dbContract;
            }

            var board = BelteTixMain.BoardList.FirstOrDefault(r => r.Code == boardCode.ToString().Trim());
            if (board == null)
            {

                dbContract.Message.ErrorType = 1;
                dbContract.Message.Message = "Pansiyon Bulunamadı";
                return dbContract;

            }

            // Operator, OperatorGroup and Market start empty because the loops below append ids to
            // them.
            contract.Season = season.RecId;
            contract.Hotel = hotel.RecId;
            contract.Currency = currency.RecId;
            contract.Name = "import";
            contract.Operator = string.Empty;
            contract.OperatorGroup = string.Empty;
            contract.Market = string.Empty;
            contract.Board = board.RecId;


            // The cell holds comma-separated operator codes; each is trimmed and upper-cased
            // before matching. An unknown code yields 0 from FirstOrDefault and is dropped, so
            // "ab, cd,zz" with zz unknown gives something like "12,7," and then "12,7" after the
            // trailing comma is trimmed.
            if (operatorName != null)
            {
                string[] opName = operatorName.ToString().Trim().Split(',');

                foreach (string item in opName)
                {
                    int opId = BelteTixMain.operatorList.Where(r => r.OperatorCode == item.ToUpper().Trim()).Select(r => r.RecId).FirstOrDefault();
                    if (opId > 0)
                        contract.Operator += $"{opId},";
                }

                if (!string.IsNullOrEmpty(contract.Operator.ToString()))
                    contract.Operator = contract.Operator.ToString().TrimEnd(',');
            }

            // Same parsing as operators, matched against OperatorPriceGroupList codes.
            if (operatorGroupName != null)
            {
                string[] opName = operatorGroupName.ToString().Trim().Split(',');

                foreach (string item in opName)
                {
                    int opId = BelteTixMain.OperatorPriceGroupList.Where(r => r.Code == item.ToUpper().Trim()).Select(r => r.RecId).FirstOrDefault();
                    if (opId > 0)
                        contract.OperatorGroup += $"{opId},";
                }

                if (!string.IsNullOrEmpty(contract.OperatorGroup.ToString()))
                    contract.OperatorGroup = contract.OperatorGroup.ToString().TrimEnd(',');
            }

            // Same parsing again, matched against MarketList codes.
            if (marketName != null)
            {
                string[] opName = marketName.ToString().Trim().Split(',');

                foreach (string item in opName)
                {
                    int opId = BelteTixMain.MarketList.Where(r => r.Code == item.ToUpper().Trim()).Select(r => r.RecId).FirstOrDefault();
                    if (opId > 0)
                        contract.Market += $"{opId},";
                }

                if (!string.IsNullOrEmpty(contract.Market.ToString()))
                    contract.Market = contract.Market.ToString().TrimEnd(',');
            }

            // At least one of operator, operator group or market must resolve to an id, otherwise
            // the import stops.
            if (String.IsNullOrEmpty(contract.Operator.ToString()) && String.IsNullOrEmpty(contract.Market.ToString()) && String.IsNullOrEmpty(contract.OperatorGroup.ToString()))
            {
                dbContract.Message.ErrorType = 1;
                dbContract.Message.Message = "Operator bulunamadı";
                return dbContract;
            }

            List<ExcelValueType> valueTypeArray = new List<ExcelValueType>();
            List<ExcelValueType> saleDateList = new List<ExcelValueType>();


            // Row 15 holds sale periods as begin/end column pairs (3,4), (5,6) and so on up to
            // (61,62), so at most 30 periods. The scan stops at the first pair that is not
            // complete, or when the end column lies beyond ColumnCount. Both cells are cast
            // straight to DateTime, so they must hold date values.
            for (int tarihIndexi = 3; tarihIndexi < 63; tarihIndexi += 2)
            {
                if (exContractList.ColumnCount < tarihIndexi + 1)
                    break;

                var dateBegin = exContractList.Data[15, tarihIndexi];
                var dateEnd = exContractList.Data[15, tarihIndexi + 1];
                if (dateBegin != null && dateEnd != null)
                {
                    // Sut keeps the begin column, and every later per-period value for rooms,
                    // quotas, accommodations and releases is read from that same column.
                    saleDateList.Add(new ExcelValueType
                    {
                        EndDate = (DateTime)dateEnd,
                        BeginDate = (DateTime)dateBegin,
                        Sat = 15,
                        Sut = tarihIndexi,
                        AccommodationType = 0
                    });
                }
                else
                    break;
            }

            // Row 16 is a second line of periods in the same columns; unlike row 15, a pair that
            // is not complete is skipped instead of ending the scan.
            for (int tarihIndexi = 3; tarihIndexi < 63; tarihIndexi += 2)
            {
                if (exContractList.ColumnCount < tarihIndexi + 1)
                    break;

                var dateBegin = exContractList.Data[16, tarihIndexi];
                var dateEnd = exContractList.Data[16, tarihIndexi + 1];
                if (dateBegin != null && dateEnd != null)
                {
                    saleDateList.Add(new ExcelValueType
                    {
                        EndDate = (DateTime)dateEnd,
                        BeginDate = (DateTime)dateBegin,
                        Sat = 16,
                        Sut = tarihIndexi,
                        AccommodationType = 0
                    });
                }
            }

            // The sheet must have at least one complete period pair.
            if (!saleDateList.Any())
            {
                dbContract.Message.ErrorType = 1;
                dbContract.Message.Message = "Saha Periodları bulunamadı";
                return dbContract;
            }


            // After sorting by begin date, the contract runs from the earliest begin to the end
            // date of the period that begins last, which need not be the latest end. The sale
            // dates start equal to these and may later be replaced from a NOTE row.
            valueTypeArray = saleDateList.OrderBy(r => r.BeginDate).ToList();

            contract.BeginDate = valueTypeArray[0].BeginDate;
            contract.EndDate = valueTypeArray[valueTypeArray.Count - 1].EndDate;
            contract.SaleDateBegin = contract.BeginDate;
            contract.SaleDateEnd = contract.EndDate;

            // The room scan starts at row 17. It stops past the last row, after nine blank label
            // cells in a row (jk reaches 10), or at the Release row. A label that is not blank
            // resets jk to 1.
            j = 17;
            while (haveRelease)
            {
                if (j > exContractList.Count)
                    break;

                if (jk == 10)
                    break;


                var roomName = exContractList.Data[j, 1];
                if (roomName == null)
                {
                    j++;
                    jk++;
                    continue;
                }
                jk = 1;

                // On the Release row, each period column with a value yields one ReleaseData
                // covering every room read so far. Rooms can only come above this row, since the
                // break ends the room scan. Convert.ToByte needs values from 0 to 255.
                if (roomName.ToString().Contains("Release"))
                { 
                   

                    for (int tarih = 0; tarih < valueTypeArray.Count; tarih++)
                    {
                        var releaseValue = exContractList.Data[j, valueTypeArray[tarih].Sut];
                        if (releaseValue != null && releaseValue.ToString() != "")
                        {

                            ReleaseData releaseData = new ReleaseData();
                            releaseData.BeginDate = valueTypeArray[tarih].BeginDate;
                            releaseData.EndDate = valueTypeArray[tarih].EndDate;
                            releaseData.DayNumber = Convert.ToByte(releaseValue);
                            releaseData.Rooms = new List<ReleaseRoomData>();
                            releaseData.RoomRemark = "";
                            foreach (RoomData rooomdata in roomList)
                            {
                                releaseData.RoomRemark += $"{rooomdata.RoomName?.ToString()},";
                                ReleaseRoomData release = new ReleaseRoomData();
                                release.RoomTypeId = rooomdata.RecId;
                                releaseData.Rooms.Add(release);
                            }
                            releaseData.RoomRemark = releaseData.RoomRemark.TrimEnd(',');
                            contract.Releases.Add(releaseData);
                        }

                    }
                    break;
                }

                if (roomName != null)
                {
                    // Room names match RoomTypeList remarks after trimming and upper-casing both
                    // sides; an unknown name aborts the import, and the message names the room.
                    var roomType = BelteTixMain.RoomTypeList.Where(r => r.Remark.Trim().ToUpper() == roomName.ToString().Trim().ToUpper()).FirstOrDefault();
                    if (roomType == null)
                    {
                        dbContract.Message.ErrorType = 1;
                        dbContract.Message.Message = "Oda tipi Bulunamadı (" + roomName.ToString() + ")";
                        return dbContract;
                    }


                    // When the hotel has no link to this room type, CreateHotelRoomType is called
                    // with the hotel, the room type and the trimmed remark, and its result is used
                    // from then on.
                    var hotelRoomType = BelteTixMain.rClient.ReturnHotelRoomType(roomType.RecId, hotel.RecId);

                    if (hotelRoomType == null)
                    {   // CREATE
                        hotelRoomType = CreateHotelRoomType(hotel.RecId, roomType.RecId, roomType.Remark.Trim());
                    }

                    // The room takes the current periodIndex without advancing it, and capacity
                    // limits are fixed defaults, not read from the sheet.
                    RoomData roomData = new RoomData();
                    roomData.RecId = periodIndex;
                    roomData.StayDay = 1;
                    roomData.BuySale = 0;
                    roomData.MaxAdult = 5;
                    roomData.MaxChildren = 3;
                    roomData.MaxGuest = 5;
                    roomData.MinPaidAdult = 1;
                    roomData.HotelRoomTypeId = hotelRoomType.RecId;
                    roomData.RoomName = roomType.Code;
                    roomData.HotelID = 0;


                    // A room block is the name row j, quotas in row j+1 and base prices in row
                    // j+2, all in the period columns. The price cell is cast directly to double,
                    // so each period column must hold a number. ColumnNumber is stored so that the
                    // accommodation rows can read the same columns.
                    for (int tarih = 0; tarih < valueTypeArray.Count; tarih++)
                    {
                        var price = exContractList.Data[j + 2, valueTypeArray[tarih].Sut];
                        var quota = exContractList.Data[j + 1, valueTypeArray[tarih].Sut];

                        PeriodData period = new PeriodData();

                        period.RecId = periodIndex;
                        period.AccommodationType = 0;
                        period.ContractRoomTypeId = roomData.RecId;
                        period.BeginDate = valueTypeArray[tarih].BeginDate;
                        period.EndDate = valueTypeArray[tarih].EndDate;
                        period.BasicRoomPrice = (double)price;
                        period.ColumnNumber = valueTypeArray[tarih].Sut;
                        roomData.Periods.Add(period);
                        periodIndex++;

                        // Quota is optional per period; a blank cell adds no QuotaData, and a
                        // filled one covers that period for this hotel room type only.
                        if(quota!=null && quota.ToString() != "")
                        {
                            QuotaData acc = new QuotaData
                            {
                                BeginDate = valueTypeArray[tarih].BeginDate,
                                EndDate = valueTypeArray[tarih].EndDate,
                                Quota = Convert.ToInt32(quota),
                                Rooms = new List<int> { roomData.HotelRoomTypeId }
                            };
                            contract.Quotas.Add(acc);
                        }
                           
                    }


                    // Skips the name, quota and price rows; accommodation rows then follow until
                    // the label column is blank.
                    bool haveAccType = true;
                    j += 3;
                    while (haveAccType)
                    {
                        var age = exContractList.Data[j, 1];
                        if (age == null)
                            break;


                        if (age.ToString() == "")
                            break;

                        // GetAccType turns the label into adult and child counts plus child age
                        // ranges, and these counts decide how many Child properties are filled
                        // below.
                        var acct = GetAccType(age.ToString());

                        AccommodationData accommodationData = new AccommodationData();
                        accommodationData.RecId = periodIndex;
                        accommodationData.Adult = acct.Adult;
                        accommodationData.Child = acct.Child;
                        accommodationData.Multiplier = 1;

                        // When the age label names more children than it describes ages for, the
                        // first child's age range is copied to fill the gap. A label with no age
                        // range leaves its children without ages.
                        if (accommodationData.Child != acct.ChildInfo.Count && acct.ChildInfo.Count > 0)
                        {
                         // For example, a label with Child 3 and one age range adds two copies;
                         // RecId is computed before each Add, so the copies get 2 and 3.
                         int dif= accommodationData.Child- acct.ChildInfo.Count;
                            for (int x=0;x< dif;x++)
                            {
                                BelteTix.Data.FilterChildAgeInfo info = new FilterChildAgeInfo();
                                info.RecId = acct.ChildInfo.Count() + 1;
                                info.BeginAge = Convert.ToByte(acct.ChildInfo[0].BeginAge);
                                info.EndAge = Convert.ToByte(acct.ChildInfo[0].EndAge);
                                acct.ChildInfo.Add(info);
                            }
                        }
                        var childs = acct.ChildInfo;    

                        for (int c = 0; c < childs.Count; c++)
                        {
                            // Child ranges go into properties named Child1Begin, Child1End,
                            // Child2Begin and so on, found by reflection. The number of children
                            // must not exceed the Child properties that AccommodationData has, or
                            // GetProperty returns null and SetValue fails.
                            var beginProperty = accommodationData.GetType().GetProperty($"Child{c + 1}Begin");
                            var endProperty = accommodationData.GetType().GetProperty($"Child{c + 1}End");

                            beginProperty.SetValue(accommodationData, childs[c].BeginAge);
                            endProperty.SetValue(accommodationData, childs[c].EndAge);
                        }

                        var roomPriceList = new List<RoomPriceData>();
                        foreach (PeriodData periodData in roomData.Periods)
                        {
                            // Each period's price for this accommodation sits in the same column
                            // as that period's base price, on the accommodation's own row.
                            var price = exContractList.Data[j, periodData.ColumnNumber];

                            // A value that is not numeric stops the whole import, and the message
                            // gives the room, the label and the bad value.
                            if (price != null && Extensions.IsNumeric(price.ToString()) == false)
                            {
                                dbContract.Message.ErrorType = 1;
                                dbContract.Message.Message = "Geçersiz Fiyat " + roomName.ToString() + ":" + age.ToString() + "( " + price.ToString() + ")";
                                return dbContract;
                            }


                            double d = (double)exContractList.Data[j, periodData.ColumnNumber];
                            // The multiplier is this price over the room's base price, rounded to
                            // two places; for a base of 100 and a price of 180 it is 1.8.
                            double multiplier = d / periodData.BasicRoomPrice;
                            multiplier = Math.Round(multiplier, 2);
                            RoomPriceData roomPriceData = new RoomPriceData();
                            roomPriceData.AccommodationTypeId = accommodationData.RecId;
                            roomPriceData.Multiplier = multiplier;
                            roomPriceData.ContractPeriodId = periodData.RecId;
                            roomPriceData.RoomPrice = d;
                            roomPriceData.Value = 0;
                            roomPriceList.Add(roomPriceData);
                        }

                        if(!roomPriceList.Any())
                        {
                            j++;
                            continue;
                        }
                        

                        // Multipliers are grouped and counted, and the most frequent one becomes
                        // the accommodation's Multiplier. On a tie, the value seen first wins,
                        // because GroupBy keeps the order of first appearance and FirstOrDefault
                        // takes the first match.
                        var mutiplers = roomPriceList.GroupBy(r => r.Multiplier).Select(r => new bm<double, int>(r.Key, r.Count()));

                        accommodationData.Multiplier = mutiplers.Where(r => r.Count == mutiplers.Max(rs => rs.Count)).Select(r => r.Multiple).FirstOrDefault();


                        // Only periods whose multiplier differs from the chosen one are kept as
                        // explicit RoomPrices; for 1.8, 1.8 and 2.0, just the 2.0 period is
                        // stored, and the others follow from Multiplier.
                        var billyaGion = roomPriceList.Where(r => r.Multiplier != accommodationData.Multiplier).ToList();
                        if (billyaGion.Any())
                            accommodationData.RoomPrices.AddRange(billyaGion);


                        // periodIndex moves on so the next accommodation gets its own id, and j
                        // moves to the next row.
                        roomData.Accommodations.Add(accommodationData);
                        periodIndex++;
                        j++;

                    }
                    // The outer scan then resumes at the blank row that ended the accommodation
                    // rows, and that row counts toward the blank-row limit.
                    roomList.Add(roomData);
                }

            }




            // The promotion scan starts one row below where the room scan stopped, which steps
            // past the Release row.
            haveRelease = true;

            j++;
            bool haveNOte = false;
            bool haveKick = false;
            while (haveRelease)
            {
                haveKick = false;
                if (j > exContractList.Count)
                    break;


                // basVale is the label of the current block, and every data row read below is read
                // as that block's promotion type.
                var basVale = exContractList.Data[j, 1];
                if (basVale == null)
                {
                    j++;
                    jk++;
                    continue;
                }

                // A NOTE row before any promotion block ends the scan. Its column 4 overrides the
                // sale end date.
                if (basVale.ToString().Contains("NOTE"))
                {
                    haveNOte = true;
                    var satisBitis = exContractList.Data[j, 4];
                    if (satisBitis != null && satisBitis.ToString() != "")
                    {
                        contract.SaleDateEnd = Convert.ToDateTime(satisBitis);
                    }
                    break;
                }

                // A label found in PackageItem opens a block whose data rows start two rows below
                // the label; a label that is not a block or a NOTE is skipped by the j++ at the
                // end of the loop.
                if (PackageItem.Any(r => r == basVale.ToString()))
                {
                    j += 2;
                    haveKick = true;
                }



                // Data rows are read until the last row, a blank label cell, a NOTE row, a label
                // in ForbidenItem, or the label of another block.
                while (haveKick)
                {
                    if (j > exContractList.Count)
                        break;

                    var packageRecord = exContractList.Data[j, 1];
                    if (packageRecord == null)
                        break;

                    if (packageRecord.ToString().Trim() == "")
                        break;

                    // A NOTE row inside a block ends the whole scan. Here too its column 4
                    // overrides the sale end date.
                    if (packageRecord.ToString().Contains("NOTE"))
                    {
                        haveNOte = true;
                        haveRelease = false;
                        var satisBitisi = exContractList.Data[j, 4];
                        if (satisBitisi != null && satisBitisi.ToString() != "")
                        {
                            contract.SaleDateEnd = Convert.ToDateTime(satisBitisi);
                        }
                        break;
                    }


                    if (ForbidenItem.Any(r => r == packageRecord.ToString()))
                        break;

                    if (PackageItem.Any(r => r == packageRecord.ToString()))
                    {
                        // Stepping back one row lets the outer j++ land on this label again, so it
                        // is read as the next block's label; for a label at row 40, j goes to 39
                        // and back to 40.
                        j--;
                        break;
                    }






                    // Each data row yields one packet that starts from defaults shared by all
                    // types: all rooms read so far, the contract's hotel, operator, group, market
                    // and board, stays of 0 to 99 days and adult ages 0 to 99.
                    ExcelPacketData packet = new ExcelPacketData();
                    packet.Rooms.AddRange(roomList.Select(r => r.HotelRoomTypeId).ToList());

                    packet.Hotel = contract.Hotel;
                    packet.Operator = contract.Operator;
                    packet.Market = contract.Market;
                    packet.OperatorGroup = contract.OperatorGroup;
                    packet.IsAccommodation = false;
                    packet.StayDaysBegin = 0;
                    packet.StayDaysEnd = 99;
                    packet.AdultAge = 0;
                    packet.AdultAgeEnd = 99;
                    packet.PacketStyle = 1;
                    packet.Boards.Add((int)contract.Board);
                    packet.Selected = 1;
                    packet.AddDiscount = 0;


                    if (basVale.ToString().StartsWith("HOTEL E"))
                    {
                        var hotelType = exContractList.Data[j, 15];
                        var hotelAdultPrice = Convert.ToDouble(exContractList.Data[j, 6]);
                        var hotelChildPrice = Convert.ToDouble(exContractList.Data[j, 9]);
                        var hotelInfant = Convert.ToDouble(exContractList.Data[j, 13]);
                        var hotelAgeBegin = Convert.ToInt32(exContractList.Data[j, 7]);
                        var hotelAgeEnd = Convert.ToInt32(exContractList.Data[j, 8]);
                        packet.AddDiscount = 1;
                        packet.BeginSaleDate = Convert.ToDateTime(exContractList.Data[j, 2]);
                        packet.EndSaleDate = Convert.ToDateTime(exContractList.Data[j, 3]);
                        packet.BeginCheckinDate = Convert.ToDateTime(exContractList.Data[j, 4]);
                        packet.EndCheckinDate = Convert.ToDateTime(exContractList.Data[j, 5]);
                        packet.PacketType = 4;
                        packet.AuthorityId = OtherPromotionAuthorityId;
                        packet.PacketStyle = 8;
                        packet.IsExtra = 1;
                        packet.RoomPax = 1;
                        packet.AdultPrices.Add(new ExcelAdultPrice
                        {
                            Pax = 0,
                            Price = hotelAdultPrice
                        });
                        packet.ChildPrices.Add(new ExcelChildPrice
                        {
                            BeginAge = hotelAgeBegin,
                            EndAge = hotelAgeEnd,
                            Price = hotelChildPrice
                        });

                        // Across all promotion types, a type cell starting with S marks the packet
                        // as IsAccommodation.
                        if (hotelType != null && hotelType.ToString().StartsWith("S"))
                        {
                            packet.IsAccommodation = true;
                        }

                        if (hotelInfant > 0)
                        {
                            var iBeginAge = Convert.ToInt32(exContractList.Data[j, 11]);
                            var iEndAge = Convert.ToInt32(exContractList.Data[j, 12]);
                            packet.ChildPrices.Add(new ExcelChildPrice
                            {
                                BeginAge = iBeginAge,
                                EndAge = iEndAge,
                                Price = hotelInfant
                            });

                        }

                        packet.Description = exContractList.Data[j, 1].ToString();
                        dbContract.Packets.Add(packet);
                    }



                    // Early rows hold dates in columns 1 to 4 and fractions scaled to percent, so
                    // 0.15 in column 5 becomes a Discount of 15. The payment rate is in column 10,
                    // the payment date in 9 and the type in 11.
                    if (basVale.ToString().StartsWith("Early"))
                    {
                        var ereztype = exContractList.Data[j, 11];

                        var discount = (double)exContractList.Data[j, 5];
                        var payment = (double)exContractList.Data[j, 10];

                        packet.Discount = discount * 100;
                        packet.BeginSaleDate = Convert.ToDateTime(exContractList.Data[j, 1]);
                        packet.EndSaleDate = Convert.ToDateTime(exContractList.Data[j, 2]);
                        packet.BeginCheckinDate = Convert.ToDateTime(exContractList.Data[j, 3]);
                        packet.EndCheckinDate = Convert.ToDateTime(exContractList.Data[j, 4]);
                        packet.PacketType = 1;
                        packet.AuthorityId = EarlyBookingAuthorityId;
                        packet.PaymentRate = payment * 100;
                        packet.PaymentDate = Convert.ToDateTime(exContractList.Data[j, 9]);
                        packet.Description = $"Early Booking";
                        if (ereztype != null && ereztype.ToString().StartsWith("S"))
                        {
                            packet.IsAccommodation = true;
                        }

                        dbContract.Packets.Add(packet);
                    }

                    // KICK rows have no type cell and are always IsAccommodation; the discount is
                    // in column 5, scaled by 100.
                    if (basVale.ToString().StartsWith("KICK"))
                    {  // KICK BACK
                        var discount = (double)exContractList.Data[j, 5];
                        packet.Discount = discount * 100;
                        packet.BeginSaleDate = Convert.ToDateTime(exContractList.Data[j, 1]);
                        packet.EndSaleDate = Convert.ToDateTime(exContractList.Data[j, 2]);
                        packet.BeginCheckinDate = Convert.ToDateTime(exContractList.Data[j, 3]);
                        packet.EndCheckinDate = Convert.ToDateTime(exContractList.Data[j, 4]);
                        packet.PacketType = 2;
                        packet.AuthorityId = KickBackAuthorityId;
                        packet.PacketStyle = 16;
                        packet.Description = $"Kick Back";
                        packet.IsAccommodation = true;

                        dbContract.Packets.Add(packet);
                    }

                    // Honeymoon packets are the only ones set to Selected 0; the type is in column
                    // 6.
                    if (basVale.ToString().StartsWith("Honey"))
                    {
                        var ereztype = exContractList.Data[j, 6];
                        var hone = (double)exContractList.Data[j, 5];

                        packet.Discount = hone * 100;
                        packet.BeginSaleDate = Convert.ToDateTime(exContractList.Data[j, 1]);
                        packet.EndSaleDate = Convert.ToDateTime(exContractList.Data[j, 2]);
                        packet.BeginCheckinDate = Convert.ToDateTime(exContractList.Data[j, 3]);
                        packet.EndCheckinDate = Convert.ToDateTime(exContractList.Data[j, 4]);
                        packet.PacketType = 4;
                        packet.AuthorityId = OtherPromotionAuthorityId;
                        packet.PacketStyle = 3;
                        packet.Description = $"Honeymoon";
                        packet.Selected = 0;
                        if (ereztype != null && ereztype.ToString().StartsWith("S"))
                        {
                            packet.IsAccommodation = true;
                        }
                        dbContract.Packets.Add(packet);
                    }

                    // Same layout as Early, except that the payment date is read from column 8,
                    // not 9.
                    if (basVale.ToString().StartsWith("Turbo Early"))
                    {
                        var ereztype = exContractList.Data[j, 11];
                        var tdiscount = (double)exContractList.Data[j, 5];
                        var ttperc = (double)exContractList.Data[j, 10];

                        packet.Discount = tdiscount * 100;
                        packet.BeginSaleDate = Convert.ToDateTime(exContractList.Data[j, 1]);
                        packet.EndSaleDate = Convert.ToDateTime(exContractList.Data[j, 2]);
                        packet.BeginCheckinDate = Convert.ToDateTime(exContractList.Data[j, 3]);
                        packet.EndCheckinDate = Convert.ToDateTime(exContractList.Data[j, 4]);
                        packet.PacketType = 4;
                        packet.AuthorityId = OtherPromotionAuthorityId;
                        packet.PaymentRate = ttperc * 100;
                        packet.PaymentDate = Convert.ToDateTime(exContractList.Data[j, 8]);
                        packet.PacketStyle = 7;
                        packet.Description = "Turbo Early Booking";
                        if (ereztype != null && ereztype.ToString().StartsWith("S"))
                        {
                            packet.IsAccommodation = true;
                        }
                        dbContract.Packets.Add(packet);
                    }

                    // Unlike the other discount types, column 5 is stored unscaled, as
                    // RoomPaxPrice.
                    if (basVale.ToString().StartsWith("Turbo EB"))
                    {
                        var ereztype = exContractList.Data[j, 11];
                        var naturtc = (double)exContractList.Data[j, 5];
                        packet.RoomPaxPrice = naturtc;
                        packet.BeginSaleDate = Convert.ToDateTime(exContractList.Data[j, 1]);
                        packet.EndSaleDate = Convert.ToDateTime(exContractList.Data[j, 2]);
                        packet.BeginCheckinDate = Convert.ToDateTime(exContractList.Data[j, 3]);
                        packet.EndCheckinDate = Convert.ToDateTime(exContractList.Data[j, 4]);
                        packet.PacketType = 4;
                        packet.AuthorityId = OtherPromotionAuthorityId;
                        packet.PacketStyle = 7;
                        packet.Description = $"Turbo EB Promotion";
                        if (ereztype != null && ereztype.ToString().StartsWith("S"))
                        {
                            packet.IsAccommodation = true;
                        }
                        dbContract.Packets.Add(packet);
                    }

                    // Columns 6 and 7 give the adult age range, cast to byte, and both cells must
                    // hold values, because ToString is called on them directly.
                    if (basVale.ToString().StartsWith("Age"))
                    {
                        var ereztype = exContractList.Data[j, 8];

                        var agediscount = (double)exContractList.Data[j, 5];
                        var agepercentb = Convert.ToInt32(exContractList.Data[j, 6].ToString());
                        var agepercente = Convert.ToInt32(exContractList.Data[j, 7].ToString());


                        packet.Discount = agediscount * 100;
                        packet.BeginSaleDate = Convert.ToDateTime(exContractList.Data[j, 1]);
                        packet.EndSaleDate = Convert.ToDateTime(exContractList.Data[j, 2]);
                        packet.BeginCheckinDate = Convert.ToDateTime(exContractList.Data[j, 3]);
                        packet.EndCheckinDate = Convert.ToDateTime(exContractList.Data[j, 4]);
                        packet.PacketType = 4;
                        packet.PacketStyle = 4;
                        packet.AuthorityId = OtherPromotionAuthorityId;
                        packet.RoomPax = 1;
                        packet.AdultAge = (byte)agepercentb;
                        packet.AdultAgeEnd = (byte)agepercente;
                        packet.Description = $"Age Promotion";
                        if (ereztype != null && ereztype.ToString().StartsWith("S"))
                        {
                            packet.IsAccommodation = true;
                        }
                        dbContract.Packets.Add(packet);

                    }

                    // Column 5 chooses the form: a value with "%" makes a percentage promotion,
                    // and any other value is read as free-day rules.
                    if (basVale.ToString().StartsWith("Day"))
                    {
                        var ereztype = exContractList.Data[j, 5];
                        string rval = ereztype.ToString();

                        if (!ereztype.ToString().Contains("%"))
                        {

                            var ereztype1 = exContractList.Data[j, 9];

                            var freeday1 = exContractList.Data[j, 6];
                            var freeday2 = exContractList.Data[j, 7];



                            if (ereztype != null && ereztype.ToString() != "")
                            {
                                // Columns 5, 6 and 7 may each hold a rule written "a=b", with a
                                // number on each side. For "7=6", BeginDay is 7, EndDay is 13 and
                                // FreeDay is 1, so a stay of 7 days is paid as 6.
                                string[] gunler = ereztype.ToString().Split('=');
                                if (gunler.Length != 0)
                                {
                                    var aa = Convert.ToInt16(gunler[0].ToString().Trim());
                                    var bb = Convert.ToInt16(gunler[1].ToString().Trim());
                                    ExcelPacketFreeDay era = new ExcelPacketFreeDay
                                    {
                                        BeginDay = aa,
                                        EndDay = (short)(aa + 6),
                                        FreeDay = (short)(aa - bb),
                                    };
                                    packet.FreeDays.Add(era);
                                }
                            }

                            if (freeday1 != null && freeday1.ToString() != "")
                            {
                                string[] gunler2 = freeday1.ToString().Split('=');
                                if (gunler2.Length != 0)
                                {
                                    var a2 = Convert.ToInt16(gunler2[0].ToString().Trim());
                                    var b2 = Convert.ToInt16(gunler2[1].ToString().Trim());
                                    ExcelPacketFreeDay era2 = new ExcelPacketFreeDay
                                    {
                                        BeginDay = (short)(a2),
                                        EndDay = (short)(a2 + 6),
                                        FreeDay = (short)(a2 - b2),
                                    };
                                    packet.FreeDays.Add(era2);
                                }
                            }


                            if (freeday2 != null && freeday2.ToString() != "")
                            {
                                string[] gunler3 = freeday2.ToString().Split('=');
                                if (gunler3.Length != 0)
                                {
                                    var a3 = Convert.ToInt16(gunler3[0].ToString().Trim());
                                    var b3 = Convert.ToInt16(gunler3[1].ToString().Trim());
                                    ExcelPacketFreeDay era3 = new ExcelPacketFreeDay
                                    {
                                        BeginDay = (short)(a3),
                                        EndDay = (short)(a3 + 6),
                                        FreeDay = (short)(a3 - b3),
                                    };
                                    packet.FreeDays.Add(era3);
                                }
                            }

                            // In both forms, the type cell is column 9.
                            if (ereztype1 != null && ereztype1.ToString().StartsWith("S"))
                            {
                                packet.IsAccommodation = true;
                            }


                            packet.BeginSaleDate = Convert.ToDateTime(exContractList.Data[j, 1]);
                            packet.EndSaleDate = Convert.ToDateTime(exContractList.Data[j, 2]);
                            packet.BeginCheckinDate = Convert.ToDateTime(exContractList.Data[j, 3]);
                            packet.EndCheckinDate = Convert.ToDateTime(exContractList.Data[j, 4]);
                            packet.PacketType = 3;
                            packet.CalcType = 1;
                            packet.AuthorityId = DayPromotionAuthorityId;
                            packet.Description = "Day Promotion";

                            dbContract.Packets.Add(packet);

                        }
                        else
                        {
                            // The percentage form drops "%" and stores the number, so "10%" gives
                            // a RoomPaxPercent of 10.
                            var ereztype1 = exContractList.Data[j, 9];

                            if (ereztype1 != null && ereztype1.ToString().StartsWith("S"))
                            {
                                packet.IsAccommodation = true;
                            }


                            packet.BeginSaleDate = Convert.ToDateTime(exContractList.Data[j, 1]);
                            packet.EndSaleDate = Convert.ToDateTime(exContractList.Data[j, 2]);
                            packet.BeginCheckinDate = Convert.ToDateTime(exContractList.Data[j, 3]);
                            packet.EndCheckinDate = Convert.ToDateTime(exContractList.Data[j, 4]);
                            packet.PacketType = 4;
                            packet.CalcType = 0;
                            packet.AuthorityId = OtherPromotionAuthorityId;
                            packet.AddDiscount = 0;
                            packet.IsExtra = 0;
                            packet.PacketStyle = 9;
                            packet.AdultAgeEnd = 99;

                            string mer = ereztype.ToString().Replace("%", "");

                            var lng = Convert.ToDouble(mer);

                            packet.RoomPax = 0;
                            packet.RoomPaxPercent = Convert.ToDouble(ereztype.ToString().Replace("%", ""));
                            packet.Description = "Day Promotion";

                            dbContract.Packets.Add(packet);
                        }





                    }
                    // Columns 6 and 7 set the stay-length range the discount applies to, and
                    // column 8 is the type.
                    if (basVale.ToString().StartsWith("Long"))
                    {
                        var ereztype = exContractList.Data[j, 8];

                        var longdiscount = (double)exContractList.Data[j, 5];

                        var longbegin = Convert.ToInt32(exContractList.Data[j, 6].ToString());
                        var longend = Convert.ToInt32(exContractList.Data[j, 7].ToString());


                        packet.Discount = longdiscount * 100;
                        packet.BeginSaleDate = Convert.ToDateTime(exContractList.Data[j, 1]);
                        packet.EndSaleDate = Convert.ToDateTime(exContractList.Data[j, 2]);
                        packet.BeginCheckinDate = Convert.ToDateTime(exContractList.Data[j, 3]);
                        packet.EndCheckinDate = Convert.ToDateTime(exContractList.Data[j, 4]);
                        packet.PacketType = 4;
                        packet.PacketStyle = 2;
                        packet.AuthorityId = OtherPromotionAuthorityId;
                        packet.StayDaysBegin = (short)longbegin;
                        packet.StayDaysEnd = (short)longend;
                        packet.Description = $"Long Stay";
                        if (ereztype != null && ereztype.ToString().StartsWith("S"))
                        {
                            packet.IsAccommodation = true;
                        }
                        dbContract.Packets.Add(packet);

                    }

                    // Moves to the next data row of the same block.
                    j++;
                }


                // Moves past the row that ended the block, or past a row that was neither a label
                // nor a NOTE.
                j++;

            }

            // Rooms are attached only when a NOTE row was reached; without one, the contract still
            // carries its releases and quotas, but no rooms.
            if (haveNOte)
            {
                contract.Rooms.AddRange(roomList);
            }

            // Reached only when no check failed, so the contract is added once at the very end.
            dbContract.Contracts.Add(contract);

            return dbContract;
        }

        /// <summary>
        /// This format keeps its promotions (early booking, special offers, kick-backs) on the
        /// contract sheet, where ImportContract reads them with the contract; it has no separate
        /// readers for them, as the period-package format has no separate contract reader.
        /// </summary>
        protected override ExcelDataObject GetContracts(string path)
        {
            throw new NotSupportedException();
        }

        public override ExcelDataObject ImportKb(string path)
        {
            throw new NotSupportedException();
        }

        public override ExcelDataObject ImportEB(string path)
        {
            throw new NotSupportedException();
        }

        public override ExcelDataObject ImportSpo(string path)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws, so the packets that ImportContract puts in Packets must be turned into Packet
        /// entities somewhere other than this class.
        /// </summary>
        public override List<Packet> ToPackets(ExcelDataObject packet)
        {
            throw new NotSupportedException();
        }
    }
}
