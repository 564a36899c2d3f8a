/*
 * Reads spreadsheet grids from GetExcelObject and turns them into import results for golf and
 * hotel pricing. The code indexes cells by row and column starting at 1. ImportContract walks
 * repeating hotel and room blocks and groups consecutive blocks of one hotel into a contract.
 * ImportContract2 reads one golf course sheet with a fixed cell layout, and GetRoom builds its
 * period prices. ImportSpo reads one package row per line and merges rows that share an ID. Text
 * in cells is matched against the lookup lists on BelteTixMain, and a missing hotel/room-type link
 * is created through CreateHotelRoomType. The contract imports stop at the first lookup failure
 * and report it in Message with ErrorType 1, while the package import collects errors per package
 * and carries on.
 */
using BelteTix.Data;
using Renlator.Library;
using Renlator.Library.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace BelteTix.ExcelImport
{
   /// <summary>
   /// Imports golf and hotel price sheets into ExcelData contracts, and golf package offer sheets
   /// into ExcelPacketData. Hotels, room or hole types, currencies, boards, seasons, operators and
   /// markets are matched against the lists held on BelteTixMain.
   /// </summary>
   public partial class GolfExcel:ExcelBase
    {
        /// <summary>
        /// Expects blocks laid out one under another. A header row has "Hotel (…)(Room)" in column
        /// 1, and the row after it is not read. The next row holds accommodation labels from column
        /// 6 onward. Period rows follow, with a date range in column 1, board in 2, currency in 3,
        /// accommodation type in 4, basic price in 5 and one price per accommodation label from
        /// column 6. Each block becomes a RoomData. Consecutive blocks of one hotel end up in a
        /// single ExcelData contract.
        /// </summary>
        public override ExcelDataObject ImportContract(string path)
        {


            ExcelBaseObject excelBase = GetExcelObject(path);

            ExcelDataObject ania = new ExcelDataObject();
            ania.Contracts = new List<ExcelData>();
            List<int> removeIds = new List<int>();
            List<int> lastBrdIds = new List<int>();
            List<int> currIds = new List<int>();
            List<int> beginRow = new List<int>();
            // An unreadable sheet yields an empty contract list with no error message set.
            if (excelBase.Data == null)
            {
                return ania;
            }
           
            int i = 1;
            int notRowCount = 0;
            // Temporary ids for rooms, periods, accommodations and contracts all come from this
            // one counter, which starts at Int32.MinValue and is bumped after each use, so they
            // are negative and distinct within the import.
            int rid = Int32.MinValue;
            
            bool irt = true;
            object firstSat = excelBase.Data[i, 1];
            object secondSat = excelBase.Data[i, 2];

            // These lists gather the rooms, periods and releases for the current hotel across its
            // blocks. They are replaced with fresh lists each time a contract is built from them.
            List<RoomData> rdList = new List<RoomData>();
            List<PeriodData> pdList = new List<PeriodData>();
            List<ReleaseData> releaseDataList = new List<ReleaseData>();

            while (irt)
            {
                if (i  > excelBase.Count)
                {
                    break;
                }

                // notRowCount is never reset, so ten blank first cells anywhere in the scan end
                // it, not only ten in a row.
                if (notRowCount == 10)
                {
                    break;
                }
                object fSat = excelBase.Data[i, 1];
                if (fSat == null)
                {
                    i++;
                    notRowCount++;
                    continue;
                }
                else {

                    string hotelname = ""; string roomName = "";
                    // Splitting on ')' and dropping empty parts turns "Hotel A (Golf) (18 Hole)"
                    // into "Hotel A (Golf" and " (18 Hole". With exactly two parts, the hotel is
                    // the text before the first '(', here "Hotel A".
                    var arrayOwn = fSat.ToString().Split(')');
                    arrayOwn = arrayOwn.Where(x => !string.IsNullOrEmpty(x)).ToArray();
                    if (arrayOwn.Length != 0)
                    {
                        if (arrayOwn.Length == 2)
                        {
                            var otelSplit = arrayOwn[0].Split('(');
                            if (otelSplit.Length != 0)
                            {
                                hotelname = otelSplit[0].Trim();
                            }
                        }
                        else
                        {
                            // With one part or three or more, the first part is the hotel name,
                            // with its closing ')' put back if it had an opening one. For "Hotel
                            // (Belek) (Double) (Sea)", this gives "Hotel (Belek)".
                            if (arrayOwn[0].Contains("(")) arrayOwn[0] = arrayOwn[0] + ")";
                                hotelname = arrayOwn[0].Trim();
                        }

                        // With four parts the room name is the second-to-last part plus ')'.
                        // Otherwise it is the last part, with ')' restored when needed. The
                        // three-part example above yields "(Sea)", and a cell without brackets
                        // uses the whole text as both hotel and room name.
                        if (arrayOwn.Length == 4)
                        {
                            roomName = (arrayOwn[arrayOwn.Length - 2]).Trim() + ")";
                        }
                        else
                        {
                            if (arrayOwn[arrayOwn.Length - 1].Contains("(")) 
                                arrayOwn[arrayOwn.Length - 1] = arrayOwn[arrayOwn.Length - 1] + ")";
                            roomName = arrayOwn[arrayOwn.Length - 1].Trim();
                        }
                    }

                    // The hotel name must match HotelName exactly. On failure the method returns
                    // at once, and contracts already added stay in the result beside the error.
                    Hotel hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.HotelName == hotelname);
                    if (hotel == null)
                    {
                        ania.Message.ErrorType = 1;
                        ania.Message.Message = hotelname + " Otel Bulunamadı";
                        return ania;

                    }
                    // Room types are matched on Remark, trimmed and uppercased with en-US rules
                    // rather than the machine's culture, so the match does not change under, for
                    // example, a Turkish culture where 'i' uppercases to a dotted capital I.
                    RoomType roomType = BelteTixMain.RoomTypeList.Where(r => r.Remark.Trim().ToUpper(new System.Globalization.CultureInfo("en-US", false)) == roomName.ToString().Trim().ToUpper(new System.Globalization.CultureInfo("en-US", false))).FirstOrDefault();

                    if (roomType == null)
                    {
                        ania.Message.ErrorType = 1;
                        ania.Message.Message = "Oda tipi Bulunamadı (" + roomName.ToString() + ")";
                        return ania;
                    }

                    // Uses the service's link between room type and hotel when one exists, and
                    // creates it otherwise, so hr is set before its RecId is read.
                    HotelRoomType hr = BelteTixMain.rClient.ReturnHotelRoomType(roomType.RecId, hotel.RecId);
                    if (hr == null)
                    {
                        hr = CreateHotelRoomType(hotel.RecId, roomType.RecId, roomType.Remark.Trim());
                    }
                    // Occupancy limits and stay length are fixed defaults for every imported room.
                    // They are not read from the sheet.
                    RoomData rd = new RoomData();
                    rd.RecId = rid;
                    rd.StayDay = 1;
                    rd.BuySale = 0;
                    rd.MaxAdult = 5;
                    rd.MaxChildren = 3;
                    rd.MaxGuest = 5;
                    rd.MinPaidAdult = 1;
                    rd.HotelRoomTypeId = hr.RecId;
                    rd.RoomName = roomType.Code;
                    rd.HotelID = hotel.RecId;
                    rid++;
                    // Skips the header and the unread row. localI is the row with the
                    // accommodation labels, and i moves on to the first period row below it.
                    i = i + 2;
                    int localI = i;
                    i++;
                    int localJ = 6;
                    bool vo = true;
                    string curr = "";
                    string brd = "";
                    // Reads period rows until the end of the sheet or a null first cell. Rows
                    // whose price cell is null, empty or starts with "N" (as in "N/A") are skipped
                    // without ending the block.
                    while (vo)
                    {
                        if (i > excelBase.Count)
                        {
                            break;
                        }
                        object otelSat = excelBase.Data[i, 1];
                        if (otelSat == null)
                        {
                            break;
                        }
                        object exPrice = excelBase.Data[i, 5];
                        if (exPrice == null)
                        {
                            i++;
                            continue;
                        }
                        else if (exPrice.ToString() == "")
                        {
                            i++;
                            continue;
                        }
                        if (exPrice.ToString().Trim().StartsWith("N"))
                        {
                            i++;
                            continue;
                        }
                        // An empty-string first cell ends the block and also clears vo, so the
                        // accommodation columns of that block are not read.
                        if (otelSat.ToString() == "")
                        {
                            vo = false;
                            break;
                        }
                        // The date range is split on '-', so "X - Y" gives begin X and end Y, and
                        // a cell without a dash gives a one-cell range.
                        var satArray = otelSat.ToString().Split('-');
                        if (satArray.Length == 0)
                        {
                            i++;
                            continue;
                        }
                        // The price cell is unboxed directly, so it must hold a double.
                        // Convert.ToDateTime parses the range parts with the current culture.
                        double basicPrice = (double)exPrice;
                        string accType = excelBase.Data[i, 4].ToString();
                        // Board and currency are overwritten on every kept row, so the last priced
                        // row of the last block decides the contract's board and currency.
                        brd = excelBase.Data[i, 2].ToString();
                        curr = excelBase.Data[i, 3].ToString();
                        PeriodData pdData = new PeriodData();
                        pdData.RecId = rid;
                        pdData.BeginDate = Convert.ToDateTime(satArray[0].Trim());
                        pdData.EndDate = Convert.ToDateTime(satArray[satArray.Length - 1].Trim());
                        pdData.BasicRoomPrice = basicPrice;
                        // An accommodation type text starting with "B" maps to 0, and anything
                        // else maps to 1.
                        pdData.AccommodationType = Convert.ToByte(accType.StartsWith("B") ? 0 : 1);
                        // The sheet row is stored so that the accommodation and release columns
                        // can read the same row later.
                        pdData.RowNumber = i;
                        pdList.Add(pdData);
                        rd.Periods.Add(pdData);
                        rid++;
                        i++;

                    }

                    // A block with no priced rows adds no room. The scan moves on one row and
                    // keeps looking for the next header.
                    if (!rd.Periods.Any())
                    {
                        i++;
                        continue;
                    }

                    // Walks the label row from column 6 to the right. Each label column becomes
                    // one accommodation, until a blank label, the "Release" column or another
                    // label starting with "R".
                    while (vo)
                    {
                        object exx = excelBase.Data[localI, localJ];
                        if (exx == null) break;
                        if (exx.ToString() == "") { break; }
                        // In the "Release" column, each period row's cell gives the release days
                        // for that period and room type. Each period yields one ReleaseData
                        // starting on the period's begin date. The column scan ends here.
                        if (exx.ToString() == "Release")
                        {
                            foreach (var item in rd.Periods)
                            {

                                object ds = excelBase.Data[item.RowNumber, localJ];
                                ReleaseData rdd = new ReleaseData();
                                rdd.BeginDate = item.BeginDate;
                                rdd.EndDate = item.BeginDate;
                                rdd.DayNumber = Convert.ToByte(ds.ToString());
                                rdd.Rooms = new List<ReleaseRoomData>();
                                rdd.RoomRemark = "";
                                rdd.RoomRemark = rd.RoomName.ToString();
                                ReleaseRoomData rrd = new ReleaseRoomData();
                                rrd.RoomTypeId = rd.HotelRoomTypeId;
                                rdd.Rooms.Add(rrd);
                                rdd.RoomRemark = rdd.RoomRemark.TrimEnd(',');
                                releaseDataList.Add(rdd);
                            }

                            break;
                        }
                        if (exx.ToString().StartsWith("R"))
                        {
                            break;
                        }


                        // GetAccType turns the label text into adult and child counts and child
                        // age ranges.
                        AccomodationbyExcel accomodation = GetAccType(exx.ToString());
                        AccommodationData ad = new AccommodationData();
                        ad.RecId = rid;
                        ad.Adult = accomodation.Adult;
                        ad.Child = accomodation.Child;
                        ad.Multiplier = 1.0;

                        //child info kontrol
                        if (ad.Child != accomodation.ChildInfo.Count && accomodation.ChildInfo.Count > 0)
                        {
                            // When the label states more children than age ranges, the first range
                            // is copied for the rest. For "2A 2C (2-12)", Child is 2 with one
                            // range parsed, so a second 2-12 range is added.
                            int chCount = ad.Child - accomodation.ChildInfo.Count;
                            for (int f = 0; f < chCount; f++)
                            {
                                FilterChildAgeInfo fch = new FilterChildAgeInfo();
                                fch.RecId = accomodation.ChildInfo.Count() + 1;
                                fch.BeginAge = Convert.ToByte(accomodation.ChildInfo[0].BeginAge);
                                fch.EndAge = Convert.ToByte(accomodation.ChildInfo[0].EndAge);
                                accomodation.ChildInfo.Add(fch);
                            }

                        }
                        var ccList = accomodation.ChildInfo;
                        // Age ranges go into properties named Child1Begin/Child1End,
                        // Child2Begin/Child2End and so on, found by reflection. The index is the
                        // range's position plus one.
                        for (int p = 0; p < ccList.Count; p++)
                        {

                            var cccBegin = ad.GetType().GetProperty(string.Format("Child{0}Begin", p + 1));
                            var cccEnd = ad.GetType().GetProperty(string.Format("Child{0}End", p + 1));

                            cccBegin.SetValue(ad, ccList[p].BeginAge);
                            cccEnd.SetValue(ad, ccList[p].EndAge);
                        }

                        List<ContractList.carpan> carpanList = new List<ContractList.carpan>();
                        // If any period lacks a usable price in this column, the whole column is
                        // skipped. No accommodation is added and the id counter is not advanced.
                        bool notPrice = false;
                        foreach (var r in rd.Periods)
                        {
                            object boarPrices = excelBase.Data[r.RowNumber, localJ];

                            if (boarPrices == null)
                            {
                                notPrice = true;
                                break;
                            }

                            if (boarPrices.ToString() == "N/A")
                            {
                                notPrice = true;
                                break;
                            }
                            if (boarPrices.ToString().Trim().StartsWith("N"))
                            {
                                notPrice = true;
                                break;
                            }
                            double dfs = Convert.ToDouble(boarPrices);
                            // Each price is stored as a ratio to the period's basic price, rounded
                            // to two places. Equal rounded ratios are counted together in
                            // carpanList.
                            double multiplier = dfs / r.BasicRoomPrice;
                            multiplier = Math.Round(multiplier, 2);
                            ContractList.carpan c = carpanList.FirstOrDefault(p => p.multiplayer == multiplier);

                            if (c != null)
                            {
                                ContractList.carpan cp = c;
                                cp.say = cp.say + 1;
                            }
                            else
                            {
                                ContractList.carpan cc = new ContractList.carpan();
                                cc.multiplayer = Math.Round(multiplier, 2);
                                cc.say = 1;
                                carpanList.Add(cc);
                            }
                        }

                        if (notPrice)
                        {
                            localJ++;
                            continue;
                        }
                        // The most frequent ratio becomes the accommodation's Multiplier.
                        // OrderByDescending is a stable sort, so among equal counts the ratio seen
                        // first wins.
                        ContractList.carpan cmmw = carpanList.OrderByDescending(p => p.say).FirstOrDefault();

                        if (cmmw != null)
                        {
                            ad.Multiplier = cmmw.multiplayer.GetValueOrDefault(1.0);

                            // The first pass already converted every price in this column, so this
                            // pass reads them again without checks. Only periods whose ratio
                            // differs from the chosen Multiplier get an explicit RoomPriceData.
                            // With basic prices 100, 100, 200 and column prices 150, 150, 320,
                            // Multiplier is 1.5 and only the third period gets a price of 320 at
                            // ratio 1.6.
                            foreach (var r in rd.Periods)
                            {
                                object boarPrices = excelBase.Data[r.RowNumber, localJ];
                                double dfs = Convert.ToDouble(boarPrices);
                                double multiplier = dfs / r.BasicRoomPrice;
                                multiplier = Math.Round(multiplier, 2);
                                if (multiplier == ad.Multiplier) continue;
                                RoomPriceData rp = new RoomPriceData();
                                rp.AccommodationTypeId = ad.RecId;
                                rp.Multiplier = multiplier;
                                rp.ContractPeriodId = r.RecId;
                                rp.RoomPrice = dfs;
                                rp.Value = 0;
                                ad.RoomPrices.Add(rp);

                            }
                        }
                        rd.Accommodations.Add(ad);
                        rid++;
                        localJ++;
                    }

                    // After the block, i points at the row that ended it. Stepping once more lands
                    // on the next header row, or past the end of the sheet.
                    rdList.Add(rd);
                    i++;
                    // At the end of the sheet, the rooms gathered so far are turned into one last
                    // contract before the scan stops.
                    if (i > excelBase.Count)
                    {
                        if (!rdList.Any())
                        {
                            break;
                        }
                        Currency currency = BelteTixMain.currencyList.FirstOrDefault(r => r.CurencyCode == curr);

                        Board board = BelteTixMain.BoardList.FirstOrDefault(r => r.Code == brd);
                        // The contract takes the last season in SeasonList rather than one named
                        // in the sheet.
                        Season season = BelteTixMain.SeasonList.LastOrDefault();



                        ExcelData ed = new ExcelData();
                        ed.ID = rid;
                        // The contract spans the earliest period begin to the latest period end.
                        // Sales start today and run to the contract end.
                        ed.BeginDate = pdList.Min(r => r.BeginDate);
                        ed.EndDate = pdList.Max(r => r.EndDate);
                        ed.Hotel = hotel.RecId;
                        ed.Name = "Excel Aktarım";
                        ed.Operator = "";
                        ed.SaleDateBegin = DateTime.Today;
                        ed.SaleDateEnd = ed.EndDate;
                        ed.Board = board.RecId;
                        ed.Season = season.RecId;
                        ed.Currency = currency.RecId;
                        // The operator group is a fixed id string, and the operator and market are
                        // left empty for this layout.
                        ed.OperatorGroup = "28";
                        ed.Market = "";
                        ed.Rooms.AddRange(rdList);
                        ed.Releases.AddRange(releaseDataList);
                        ania.Contracts.Add(ed);
                        rid++;
                        releaseDataList = new List<ReleaseData>();
                        rdList = new List<RoomData>();
                        pdList = new List<PeriodData>();
                        break;
                    }
                    string localHotelName = "";
                    // The next header's hotel name is parsed with the same rules as above. If it
                    // names the same hotel, the loop carries on and that block's rooms are added
                    // to the same contract.
                    object fSatNext = excelBase.Data[i, 1];

                    var arr = fSatNext.ToString().Split(')').Where(x => !string.IsNullOrEmpty(x)).ToArray();
                    if (arr.Length != 0)
                    {
                        if (arr.Length == 2)
                        {
                            var otelSplit1 = arr[0].Split('(');
                            if (otelSplit1.Length != 0)
                            {
                                localHotelName = otelSplit1[0].Trim();
                            }
                        }
                        else
                        {
                            if (arr[0].Contains("(")) arr[0] = arr[0] + ")";
                            localHotelName = arr[0].Trim();
                        }
                    }

                    // A different hotel closes the current contract with everything gathered so
                    // far. The lists are reset before the next hotel's block is read.
                    if (hotelname != localHotelName)
                    {
                        if (!rdList.Any())
                        {
                            continue;
                        }

                        Currency currency = BelteTixMain.currencyList.FirstOrDefault(r => r.CurencyCode == curr);

                        Board board = BelteTixMain.BoardList.FirstOrDefault(r => r.Code == brd);
                        Season season = BelteTixMain.SeasonList.LastOrDefault();

                        ExcelData ed = new ExcelData();
                        ed.ID = rid;
                        ed.BeginDate = pdList.Min(r => r.BeginDate);
                        ed.EndDate = pdList.Max(r => r.EndDate);
                        ed.Hotel = hotel.RecId;
                        ed.Name = "Excel Aktarım";
                        ed.Operator = "";
                        ed.SaleDateBegin = DateTime.Today;
                        ed.SaleDateEnd = ed.EndDate;
                        ed.Board = board.RecId;
                        ed.Season = season.RecId;
                        ed.Currency = currency.RecId;
                        ed.OperatorGroup = "28";
                        ed.Market = "";
                        ed.Releases.AddRange(releaseDataList);
                        ed.Rooms.AddRange(rdList);
                        ania.Contracts.Add(ed);
                        rid++;
                        releaseDataList = new List<ReleaseData>();
                        rdList = new List<RoomData>();
                        pdList = new List<PeriodData>();
                        continue;
                    }
                }
            }
            return ania;
        }

        /// <summary>
        /// Scans the label with a regular expression and reads the matches by position. The first
        /// match gives adults, the second gives the child count, and each later match gives an age
        /// range. A label with no match returns an empty AccomodationbyExcel.
        /// </summary>
        private AccomodationbyExcel GetAccType(string acc)
        {
            List<AdultType> adultTypes = new List<AdultType>();
            // The adult types run from 1A to 15A. Their remarks are joined as "1A|2A|…|15A" to
            // form the first alternative of the pattern.
            for (short i = 1; i < 16; i++)
            {
                adultTypes.Add(new AdultType(i, string.Format("{0}A", i)));
            }

            string adultRemarks = adultTypes.Select(r => r.Remark).Aggregate((f, l) => f + "|"  + l);

            // The second alternative is a digit 0 to 6 followed by 'C' or '(' with at most one
            // character between, such as "2C". The third is an age range of two numbers up to 19
            // joined by a dash with optional spaces, such as "2-12" or "0 - 6".
            string pattern = string.Format("({0})|[0-6]((.?C)|(.?\\())|(0|1)?[0-9](( -)|(-)|(- )|( - ))(0|1)?[0-9]", adultRemarks);
            AccomodationbyExcel ac = new AccomodationbyExcel();

            Regex regex = new Regex(pattern);

            MatchCollection xmlMatches = regex.Matches(acc);
            if (xmlMatches.Count == 0) return ac;

            int x = 1;
            foreach (Match m in xmlMatches)
            {
                if (x == 1)
                {
                    string at = m.Value;
                    // The first match only sets Adult when it equals one of the adult remarks, so
                    // a label that starts with a child or age match leaves Adult at its default.
                    if (adultTypes.Any(r => r.Remark == at.Trim()))
                        ac.Adult = adultTypes.Where(r => r.Remark == at.Trim()).Select(r => (byte)r.Adults).FirstOrDefault();
                }
                if (x == 2)
                {
                    // Only the first character of the second match is used, so "2C" gives two
                    // children.
                    string at = m.Value.Trim().Substring(0, 1);
                    ac.Child = Convert.ToByte(at);
                }
                if (x > 2)
                {
                    FilterChildAgeInfo fci = new FilterChildAgeInfo();
                    // An age range match is split on the dash, and both sides become the begin and
                    // end ages of the next numbered child slot.
                    string[] arr = m.Value.Split('-');
                    if (arr.Length != 0)
                    {
                        fci.RecId = ac.ChildInfo.Count() + 1;
                        fci.BeginAge = Convert.ToByte(arr[0].Trim());
                        fci.EndAge = Convert.ToByte(arr[1].Trim());
                        ac.ChildInfo.Add(fci);
                    }
                }

                x++;


            }
            return ac;
        }

        /// <summary>
        /// Reads one golf course sheet with fixed positions. Row 1 holds the course. Row 11 holds
        /// season, currency, sale dates, operators, operator groups and markets. Rows 14–15 and
        /// 17–18 hold period dates. From row 20 down come "Hole" rows, each followed by a price row
        /// and a rack-price row, and then an optional release row. The result is a single contract.
        /// </summary>
        public ExcelDataObject ImportContract2(string path)
        {
            ExcelBaseObject excelBase = GetExcelObject(path);

            ExcelDataObject ania = new ExcelDataObject();
            ania.Contracts = new List<ExcelData>();
            List<int> removeIds = new List<int>();
            List<int> lastBrdIds = new List<int>();
            List<int> currIds = new List<int>();
            List<int> beginRow = new List<int>();

            if (excelBase.Data == null)
            {
                return ania;
            }

            ExcelData ed = new ExcelData();

            // The course name is matched against hotel names, so a golf course is stored as a
            // hotel. Column 6 of row 11 is read as operator price groups and column 8 as markets.
            object course = excelBase.Data[1, 8];
            object currencyCode = excelBase.Data[11, 2];
            object saleBegin = excelBase.Data[11, 3];
            object saleEnd = excelBase.Data[11, 4];
            object op = excelBase.Data[11, 5];
            object mar = excelBase.Data[11, 6];
            object market = excelBase.Data[11, 8];

            object seasonName = excelBase.Data[11, 1];

            // The presence checks run first, for season, then course, then currency. The lookups
            // against the lists follow in the order course, currency, season. The first failure
            // returns with ErrorType 1.
            if (seasonName == null)
            {
                ania.Message.ErrorType = 1;
                ania.Message.Message = "sezon Bulunamadı";
                return ania;
            }

            if (course == null)
            {
                ania.Message.ErrorType = 1;
                ania.Message.Message = "Saha Bulunamadı";
                return ania;
            }

            if (currencyCode == null)
            {
                ania.Message.ErrorType = 1;
                ania.Message.Message = "Döviz cinsi Bulunamadı";
                return ania;
            }

            Hotel hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.HotelName == course.ToString());
            if (hotel == null)
            {
                ania.Message.ErrorType = 1;
                ania.Message.Message = "Saha Bulunamadı";
                return ania;
            }

            Currency currency = BelteTixMain.currencyList.FirstOrDefault(r => r.CurencyCode == currencyCode.ToString());
            if (currency == null)
            {
                ania.Message.ErrorType = 1;
                ania.Message.Message = "Döviz cinsi Bulunamadı";
                return ania;
            }

            Season s = BelteTixMain.SeasonList.FirstOrDefault(r => r.Code == seasonName.ToString());
            if (s == null)
            {
                ania.Message.ErrorType = 1;
                ania.Message.Message = "sezon Bulunamadı";
                return ania;
            }


            ed.Season = s.RecId;
            ed.Hotel = hotel.RecId;
            ed.SaleDateBegin = saleBegin;
            ed.SaleDateEnd = saleEnd;
            ed.Currency = currency.RecId;
            ed.Name = "Golf Contract";
            ed.Operator = string.Empty;
            ed.OperatorGroup = string.Empty;
            ed.Market = string.Empty;



            //period Fiyat Saha

            List<ExcelValueType> exs = new List<ExcelValueType>();
            List<ExcelValueType> exss = new List<ExcelValueType>();


            // Every non-empty cell in columns 2 to 20 of rows 14–15 and 17–18 is taken as a
            // DateTime and must hold one. Its row and column are kept, because the column is later
            // used to find the prices and release days under it.
            for (int i = 2; i < 21; i++)
            {
                for (int j = 14; j <= 15; j++)
                {

                    object pr = excelBase.Data[j, i];
                    if (pr == null) continue;
                    exss.Add(new ExcelValueType()
                    {
                        BeginDate = (DateTime)pr,
                        Sat = j,
                        Sut = i,
                        AccommodationType = 0
                    });

                }

                for (int j = 17; j <= 18; j++)
                {
                    object pr = excelBase.Data[j, i];
                    byte accommodationId = 0;
                    if (pr == null) continue;
                    exss.Add(new ExcelValueType()
                    {
                        BeginDate = (DateTime)pr,
                        Sat = j,
                        Sut = i,
                        AccommodationType = accommodationId
                    });

                }

            }

            if (!exss.Any())
            {
                ania.Message.ErrorType = 1;
                ania.Message.Message = "Saha Periodları bulunamadı";
                return ania;
            }







            // After sorting, the dates are used in pairs: the 1st and 2nd form the first period,
            // the 3rd and 4th the next, and so on. The contract runs from the earliest date to the
            // latest.
            exs = exss.OrderBy(r => r.BeginDate).ToList();

            ed.BeginDate = exs[0].BeginDate;
            ed.EndDate = exs[exs.Count - 1].BeginDate;




            //operator group
            if (mar != null)
            {
                // Each comma-separated code is trimmed, uppercased and looked up. A code with no
                // match gives 0 and is dropped, and the matched ids are joined with commas. The
                // market and operator lists below follow the same rule.
                var grourArr = mar.ToString().Trim().Split(',');
                foreach (var item in grourArr)
                {
                    int x = BelteTixMain.OperatorPriceGroupList.Where(r => r.Code == item.ToUpper().Trim())
                                              .Select(r => r.RecId)
                                              .FirstOrDefault();
                    if (x > 0) ed.OperatorGroup += x + ",";
                }
                if (!string.IsNullOrEmpty(ed.OperatorGroup.ToString())) ed.OperatorGroup = ed.OperatorGroup.ToString().TrimEnd(',');
            }

            //market
            if (market != null)
            {
                var gdm = market.ToString().Trim().Split(',');
                foreach (var item in gdm)
                {
                    int x = BelteTixMain.MarketList.Where(r => r.Code == item.ToUpper().Trim())
                                                      .Select(r => r.RecId)
                                                      .FirstOrDefault();
                    if (x > 0) ed.Market += x + ",";
                }
                if (!string.IsNullOrEmpty(ed.Market.ToString())) ed.Market = ed.Market.ToString().TrimEnd(',');
            }

            //operator
            if (op != null)
            {
                var opArr = op.ToString().Trim().Split(',');
                foreach (var item in opArr)
                {
                    int x = BelteTixMain.operatorList.Where(r => r.OperatorCode == item.ToUpper().Trim())
                                                        .Select(r => r.RecId)
                                                        .FirstOrDefault();
                    if (x > 0) ed.Operator += x + ",";
                }
                if (!string.IsNullOrEmpty(ed.Operator.ToString())) ed.Operator = ed.Operator.ToString().TrimEnd(',');
            }


            // At least one operator, market or operator group must have matched, or the import
            // stops.
            if (string.IsNullOrEmpty(ed.Operator.ToString()) &&
                string.IsNullOrEmpty(ed.Market.ToString()) &&
                string.IsNullOrEmpty(ed.OperatorGroup.ToString()))
            {
                ania.Message.ErrorType = 1;
                ania.Message.Message = "Operator bulunamadı";
                return ania;
            }

            //room ve release
            int satir = 20;
            // Room rows start at row 20. Ids again count up from Int32.MinValue.
            int rid = Int32.MinValue;
            bool irt = true;
            List<RoomData> rdList = new List<RoomData>();
            while (irt)
            {
                object holeCode = excelBase.Data[satir, 1];
                object holeName = excelBase.Data[satir, 2];
                object bhotel = excelBase.Data[satir, 4];
                if (holeCode != null)
                {
                    // Only rows labelled "Hole" start a room. The hole name in column 2 is matched
                    // to a room type by Remark, ignoring case under the current culture.
                    if (holeCode.ToString() == "Hole")
                    {
                        RoomType roomType = BelteTixMain.RoomTypeList.Where(r => r.Remark.Trim().ToUpper() == holeName.ToString().Trim().ToUpper()).FirstOrDefault();
                        if (roomType == null)
                        {
                            ania.Message.ErrorType = 1;
                            ania.Message.Message = "Oyun tipi Bulunamadı (" + holeName.ToString() + ")";
                            return ania;
                        }
                        HotelRoomType hr = BelteTixMain.rClient.ReturnHotelRoomType(roomType.RecId, hotel.RecId);
                        if (hr == null)
                        { hr = CreateHotelRoomType(hotel.RecId, roomType.RecId, roomType.Remark.Trim()); }

                        // Column 4 may list several hotel names separated by commas. Each one gets
                        // its own copy of the room with the same prices, and an unknown name stops
                        // the import, naming the row.
                        if (bhotel != null)
                        {
                            var otelArray = bhotel.ToString().Split(',');
                            foreach (var rowHotel in otelArray)
                            {
                                Hotel hh = BelteTixMain.hotelList.Where(r => r.HotelName == rowHotel).FirstOrDefault();
                                if (hh != null)
                                {
                                    RoomData rd = GetRoom(rid, hh.RecId, hr.RecId, roomType.Code, exs, excelBase.Data, satir);
                                    ed.Rooms.Add(rd);
                                }
                                else
                                {
                                    ania.Message.ErrorType = 1;
                                    ania.Message.Message = string.Format("Otel bulunamadı satır: {0} ({1})", satir, bhotel);
                                    return ania;
                                }
                                rid++;
                            }


                        }
                        else
                        {
                            // Without hotels in column 4 the room is stored with hotel id 0.
                            RoomData rd = GetRoom(rid, 0, hr.RecId, roomType.Code, exs, excelBase.Data, satir);
                            ed.Rooms.Add(rd);

                        }
                        rid++;
                    }
                }


                // The scan ends at the first row whose first cell is in ForbidenItem. A blank
                // first cell does not end it.
                satir++;
                object NexthI = excelBase.Data[satir, 1];
                if (NexthI != null)
                {
                    irt = !ForbidenItem.Contains(NexthI.ToString());
                    // If that ending row's first cell starts with 'r' in either case, it supplies
                    // release days. The release days are read in the column of each period's begin
                    // date, and each period with a value gets its own release.
                    if (!irt && NexthI.ToString().ToLower().StartsWith("r"))
                    {
                        for (int i = 0; i < exs.Count; i = i + 2)
                        {
                            object releaseDay = excelBase.Data[satir, exs[i].Sut];
                            if (releaseDay != null)
                            {
                                ReleaseData rdd = new ReleaseData();
                                rdd.BeginDate = exs[i].BeginDate;
                                rdd.EndDate = exs[i + 1].BeginDate;
                                rdd.DayNumber = Convert.ToByte(releaseDay.ToString());
                                rdd.Rooms = new List<ReleaseRoomData>();
                                rdd.RoomRemark = "";
                                // A release lists each distinct hotel room type among the rooms
                                // read so far. The room codes are joined with commas in
                                // RoomRemark.
                                foreach (var item in ed.Rooms)
                                {
                                    if (!rdd.Rooms.Any(r => r.RoomTypeId == item.HotelRoomTypeId))
                                    {
                                        rdd.RoomRemark += item.RoomName.ToString() + ",";
                                        ReleaseRoomData rrd = new ReleaseRoomData();
                                        rrd.RoomTypeId = item.HotelRoomTypeId;
                                        rdd.Rooms.Add(rrd);

                                    }
                                }
                                rdd.RoomRemark = rdd.RoomRemark.TrimEnd(',');
                                ed.Releases.Add(rdd);

                            }

                        }

                    }
                }




            }
            ania.Contracts.Add(ed);

            return ania;

        }

        /// <summary>
        /// Builds a RoomData whose periods come from consecutive pairs of sorted dates. The basic
        /// price is read one row below the Hole row and the rack rate two rows below, both in the
        /// column of each period's begin date. The dates must come in pairs, so every begin has an
        /// end.
        /// </summary>
        private RoomData GetRoom(int recId, int hotelId, int roomId, string roomCode, List<ExcelValueType> periods, object[,] data, int sat)
        {
            RoomData rd = new RoomData();
            rd.RecId = recId;
            rd.StayDay = 1;
            rd.BuySale = 0;
            rd.MaxAdult = 5;
            rd.MaxChildren = 3;
            rd.MaxGuest = 5;
            rd.MinPaidAdult = 1;
            rd.HotelRoomTypeId = roomId;
            rd.RoomName = roomCode;
            rd.HotelID = hotelId;
            int rid = 0;
            for (int i = 0; i < periods.Count; i = i + 2)
            {

                object price = data[sat + 1, periods[i].Sut];
                object rackPrice = data[sat + 2, periods[i].Sut];


                PeriodData pdData = new PeriodData();
                // Period ids start at the room's own id and count up per period.
                // ContractRoomTypeId ties each period to the room.
                pdData.RecId = recId;
                pdData.AccommodationType = 0;
                pdData.ContractRoomTypeId = rd.RecId;
                pdData.BeginDate = periods[i].BeginDate;
                pdData.EndDate = periods[i + 1].BeginDate;
                // Both price cells are unboxed directly, so they must hold doubles.
                pdData.BasicRoomPrice = (double)price;
                pdData.RackRate =(double) rackPrice;
                rd.Periods.Add(pdData);

                recId++;

            }
            return rd;

        }

        /// <summary>
        /// Hands the imported contracts to ToContract and returns its result as is.
        /// </summary>
        public override List<Contract> GetContractEntity(ExcelDataObject exContracts)
        {
            List<Contract> lst = ToContract(exContracts.Contracts);
            return lst;
        }

        public override ExcelDataObject ImportSpo(string path)
        {
            ExcelBaseObject excelBase = GetExcelObject(path);
            // The hotel list is reloaded from the service before matching, replacing the one held
            // in BelteTixMain.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotelsWithRoom();
            ExcelDataObject list = new ExcelDataObject();
            // Package rows start at row 2, below a header row. Reading stops at the first empty ID
            // cell or at the last row.
            int satir = 2;
            int idx = 1;
            List<GolfPacketTmp> golfPackets = new List<GolfPacketTmp>();

            if (excelBase.Data == null)
            {
                return list;
            }

            int rid = Int32.MinValue;
            bool irt = true;
            while (irt)
            {
                var packetTmp = new GolfPacketTmp();
                object i = excelBase.Data[satir, 1];
                if (i == null)
                {
                    break;
                }
                // Columns run in this order: ID, sale begin and end, game begin and end (all
                // unboxed as DateTime), name, package code, hotel code, tee time, hole code, price
                // (a double), accommodation flag and operator codes.
                packetTmp.ID = Convert.ToInt32(excelBase.Data[satir, 1].ToString());
                packetTmp.SaleDateBegin = (DateTime)excelBase.Data[satir, 2];
                packetTmp.SaleDateEnd = (DateTime)excelBase.Data[satir, 3];
                packetTmp.GameDateBegin = (DateTime)excelBase.Data[satir, 4];
                packetTmp.GameDateEnd = (DateTime)excelBase.Data[satir, 5];
                packetTmp.PacketName = excelBase.Data[satir, 6].ToString();
                packetTmp.PacketCode = excelBase.Data[satir, 7].ToString();
                packetTmp.Hotel = (excelBase.Data[satir, 8].ToString());
                string tt = (excelBase.Data[satir, 9].ToString());
                if (!string.IsNullOrEmpty(tt))
                {
                    // A tee time such as "8-12" becomes hours 8 and 12. A value without a dash,
                    // such as "9", begins and ends at that hour.
                    var tArray = tt.Split('-');
                    if (tArray.Count() > 0)
                    {
                        packetTmp.TeeTimeBegin = Convert.ToInt32(tArray[0]);
                        packetTmp.TeeTimeEnd = Convert.ToInt32(tArray[tArray.Length - 1]);
                    }
                }

                packetTmp.Hole = (excelBase.Data[satir, 10].ToString());
                packetTmp.Price = (double)excelBase.Data[satir, 11];
                // The accommodation flag is true only when the cell reads exactly "var".
                packetTmp.IsAccommodation = excelBase.Data[satir, 12].ToString() == "var" ? true : false;
                packetTmp.Operators = excelBase.Data[satir, 13].ToString();
                golfPackets.Add(packetTmp);
                satir++;

                irt = excelBase.Count >= satir ? true : false;
            }

            // Rows sharing an ID form one package. The sale range runs from the earliest begin to
            // the latest end. Operators, hotel, package code and the flag take the greatest value
            // in the group, so differing rows resolve to the largest string by default comparison,
            // and IsAccommodation is true if any row has it.
            var grpPackets = golfPackets.GroupBy(rs => rs.ID).Select(grp => new { ID = grp.Key, MinBegin = grp.Min(r => r.SaleDateBegin), MaxEnd = grp.Max(r => r.SaleDateEnd), Operators = grp.Max(r => r.Operators), Hotel = grp.Max(r => r.Hotel), PacketCode = grp.Max(r => r.PacketCode), IsAccommodation = grp.Max(r => r.IsAccommodation) });

            int id = 0;


            // The existing golf packages are fetched once from the service and reused for every
            // group.
            var golfPckets = BelteTixMain.rClient.GetGolfPackets();
            foreach (var item in grpPackets)
            {
 // Output packages are numbered from 1 in group order, not with the sheet's ID.
 id++;
                ExcelPacketData packetData = new ExcelPacketData();

                //hotel operator kontrol


                int o = 0;

                // Hotels are matched here by HotelCode, whereas the contract imports match by
                // HotelName.
                Hotel hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.HotelCode == item.Hotel);
                //operator kontrol
                var operatorCodes = item.Operators.Split(',');
                // The operator codes are split on commas but not trimmed, so "A, B" looks up " B".
                List<string> operatorCLean = operatorCodes.ToList();




                List<int> operatorIds = BelteTixMain.operatorList.Where(r => operatorCLean.Contains(r.OperatorCode))
                                                                       .Select(r => r.RecId)
                                                                       .ToList();
                // An error is recorded whenever the number of matched operators differs from the
                // number of codes. Both an unknown code and a code listed twice cause this, and
                // Operator is then left unset.
                if (operatorIds.Count != operatorCLean.Count)
                {
                    packetData.ErrorMessages.Add(new WebMessage()
                    {
                        Description = "operator not found"
                    });
                }
                else
                {
                    packetData.Operator = operatorIds.ListToString(',');
                }
                if (hotel == null)
                {
                    packetData.ErrorMessages.Add(new WebMessage()
                    {
                        Description = "Hotel not found"
                    });

                }

                // Problems are collected on the package instead of stopping the import. Anything
                // not found is stored with id 0.
                var gPacket = golfPckets.FirstOrDefault(r => r.Code == item.PacketCode);
                if (gPacket == null)
                {
                    packetData.ErrorMessages.Add(new WebMessage()
                    {
                        Description = "Golf Package not found (" + item.PacketCode + ")"
                    });

                }



                packetData.ID = id;
                packetData.Hotel = hotel != null ? hotel.RecId : 0;
                packetData.GolfPacketId = gPacket != null ? gPacket.RecId : 0;
                packetData.BeginSaleDate = item.MinBegin;
                packetData.EndSaleDate = item.MaxEnd;
                packetData.PacketType = 0;
                packetData.PACKETSTYLE = 0;
                packetData.IsAccommodation = item.IsAccommodation;
                // The stay dates are set to a fixed, very wide range rather than read from the
                // sheet.
                packetData.BeginStayDate = new DateTime(1900, 1, 1);
                packetData.EndStayDate = new DateTime(2099, 12, 31);

                // Each sheet row of the group becomes one priced game entry with its own game
                // dates, hole and tee time window.
                var rrr = golfPackets.Where(r => r.ID == item.ID).ToList();
                foreach (var p in rrr)
                {
                    ExcelGolfPacket golfPCK = new ExcelGolfPacket();
                    golfPCK.BeginDate = p.GameDateBegin;
                    golfPCK.EndDate = p.GameDateEnd;
                    golfPCK.Price = p.Price;
                    // Hole types are matched by Code here, whereas the contract imports match by
                    // Remark.
                    RoomType holeType = BelteTixMain.RoomTypeList.FirstOrDefault(r => r.Code == p.Hole);
                    if (holeType == null)
                    {
                        packetData.ErrorMessages.Add(new WebMessage()
                        {
                            Description = "Hole not found (" + p.Hole + ")"
                        });

                    }

                    golfPCK.Hole = holeType != null ? holeType.RecId : 0;
                    // Tee times are stored as today's date plus the hour, so only the hour part
                    // carries meaning.
                    golfPCK.TeeTimeBegin = DateTime.Today.AddHours(p.TeeTimeBegin);
                    golfPCK.TeeTimeEnd = DateTime.Today.AddHours(p.TeeTimeEnd);
                    packetData.GolfPackets.Add(golfPCK);
                }

                list.Packets.Add(packetData);
            }            


            return list;
        }
    }
}
