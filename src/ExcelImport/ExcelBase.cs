/*
 * Reads Excel workbooks through COM interop and turns the parsed rows into Contract and Packet
 * entity graphs, with every new entity marked as Added. GetExcelObject loads one worksheet's used
 * range into an object array. Derived importers implement the abstract Import and conversion
 * methods and call ToContract and ToPacket to build the entities. GetAccType parses accommodation
 * text into adult count, child count and child age ranges. CheckContractState and
 * CheckPackageState send a finished entity's key fields to BelteTixMain.rClient. Callers set
 * SheetName, SaleType and ContractAuthorityId on the instance before importing, because these
 * methods read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Excel;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library.Extensions;
using Application = Microsoft.Office.Interop.Excel.Application;
using Operator = BelteTix.Data.Operator;
using ErrorCode = BelteTix.Framework.ErrorCode;

namespace BelteTix.ExcelImport
{
    /// <summary>
    /// Holds the per-import settings and the conversion helpers; derived classes supply the
    /// sheet-specific parsing.
    /// </summary>
    public abstract class ExcelBase
    {
        /// <summary>
        /// ToContract copies this into Contract.Authority on every contract it builds.
        /// </summary>
        public int ContractAuthorityId { get; set; }
        public int EarlyBookingAuthorityId { get; set; }
        public int KickBackAuthorityId { get; set; }
        public int DayPromotionAuthorityId { get; set; }
        public int OtherPromotionAuthorityId { get; set; }

        /// <summary>
        /// Cast to short and stored as Contract.BuySale, so the value must fit in a short.
        /// </summary>
        public int SaleType { get; set; }

        /// <summary>
        /// When null or empty, GetExcelObject visits every worksheet; otherwise it reads only the
        /// sheet whose name matches exactly, with case counting.
        /// </summary>
        public string SheetName { get; set; }

        /// <summary>
        /// ImportContract, ImportKb, ImportEB and ImportSpo each take a workbook path and return an
        /// ExcelDataObject, and derived classes supply the parsing for each one.
        /// </summary>
        public abstract ExcelDataObject ImportContract(string path);
        protected abstract ExcelDataObject GetContracts(string path);
        public abstract List<Contract> GetContractEntity(ExcelDataObject contracts);

        public abstract ExcelDataObject ImportKb(string path);

        /// <summary>
        /// Works on a whole ExcelDataObject; ToPacket below builds a single Packet from one
        /// ExcelPacketData.
        /// </summary>
        public abstract List<Packet> ToPackets(ExcelDataObject packet);

        public abstract ExcelDataObject ImportEB(string path);

        public abstract ExcelDataObject ImportSpo(string path);

        /// <summary>
        /// Sizes the sheet by scanning header row 1 and key column 1 until each reaches an empty
        /// cell, then copies cell by cell into a zero-based array.
        /// </summary>
        private object GetExlData(Worksheet sayfa)
        {
            int rowCount = 1;
            int columnCount = 1;

            // The scan stops on the first empty header cell, so with A1:C1 filled columnCount ends
            // at 4 and column D is copied as well.
            while (((Range) sayfa.Cells[1, columnCount]).Value2 != null)
                columnCount++;

            // Rows are counted down column A only, so a blank A cell ends the data even if later
            // rows hold values.
            while (((Range) sayfa.Cells[rowCount, 1]).Value2 != null)
                rowCount++;

            object[,] data = new object[rowCount, columnCount];

            for (int column = 0; column < columnCount; column++)
            {
                for (int row = 0; row < rowCount; row++)
                {
                    // Excel cell indexes start at 1, so the zero-based array position is shifted
                    // by one on each axis.
                    data[row, column] = ((Range) sayfa.Cells[row + 1, column + 1]).Value2;
                }
            }

            return data;
        }

        /// <summary>
        /// Starts a new Excel instance, reads the used range of the selected sheet in one bulk
        /// call, then closes the workbook without saving and releases the COM objects.
        /// </summary>
        protected ExcelBaseObject GetExcelObject(string path)
        {
            Application app = null;
            Workbook wb = null;
            
                app = new Application();
            

            wb = app.Workbooks.Open(path);

            var result = new ExcelBaseObject();

            // When SheetName is empty every sheet passes the filter, and each sheet overwrites
            // result, so the last sheet visited wins.
            foreach (Worksheet sayfa in app.Worksheets)
            {
                if (!string.IsNullOrEmpty(SheetName) && sayfa.Name != SheetName )continue;

                Range kullanilanAralik = sayfa.UsedRange;

                // An empty used range returns the result built up to this point straight away.
                if (kullanilanAralik.Count == 0) return result;


                // Count holds the row count of the used range and ColumnCount its column count,
                // both taken from UsedRange rather than from a scan for blank cells.
                result.Count = kullanilanAralik.Rows.Count;
                result.ColumnCount = kullanilanAralik.Columns.Count;

                // A multi-cell range returns its values as a two-dimensional array whose indexes
                // start at 1, as Excel returns them.
                result.Data = (object[,]) kullanilanAralik.Value[XlRangeValueDataType.xlRangeValueDefault];
            }

            // false discards any changes, so the source file on disk is left as it was.
            wb.Close(false);
            app.Application.Quit();

            app.Quit();

            // Releasing the runtime callable wrappers drops the .NET references that keep the
            // Excel process alive.
            if (Marshal.IsComObject(wb)) Marshal.ReleaseComObject(wb);
            if (Marshal.IsComObject(app)) Marshal.ReleaseComObject(app);

            // Collecting and then waiting for finalizers cleans up any COM wrappers still pending,
            // such as the Range and Worksheet objects from the loop.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            return result;
        }

        /// <summary>
        /// Saves a new hotel room type through the remote client and returns it with its
        /// server-assigned RecId, or null when the save fails, so callers must check for null.
        /// </summary>
        protected HotelRoomType CreateHotelRoomType(int hotelId, int roomTypeId,string remark)
        {
            HotelRoomType newRoomType = new HotelRoomType()
            {
                HotelId = hotelId,
                RoomTypeId = roomTypeId,
                State = BelteTix.Data.State.Added,
                Remark = remark.ToUpper()
            };

            var result = BelteTixMain.rClient.UpdateHotelRoomType(newRoomType);

            // Only ErrorCode.Successfull counts as a save; any other error type discards the
            // object.
            if (result.ErrorType == ErrorCode.Successfull)
                newRoomType.RecId = result.RecId;
            else newRoomType = null;

            return newRoomType;
        }


        /// <summary>
        /// Builds one Added Contract per parsed row, with all its child collections, ready to be
        /// saved as a unit.
        /// </summary>
        public List<Contract> ToContract(List<ExcelData> exContracts )
        {
            var returnValue = new List<Contract>();
            // A temporary id counter shared by every contract in this call. It starts at
            // int.MinValue and rises by one after each numbered child and once after each
            // contract, so ids stay negative and distinct and children can point at contract.RecId
            // before the server assigns real keys.
            var i = int.MinValue;
            
            foreach (var exContract in exContracts)
            {
                

                #region Contract

                Contract contract = new Contract();

                // The counter is not advanced here, so the contract and its first numbered child
                // get the same starting value, one in each table.
                contract.RecId = i;
                // A null parameter falls back to false.
                contract.IsApplyForWeb = BelteTixMain.RenlatorParamater.UseDefaultSelectionForWeb ?? false;
                // These casts unbox the parsed values; an empty or differently typed cell throws
                // here.
                contract.HotelId = (int) exContract.Hotel;
                // Set to 2 again further down, and the later assignment is the one kept.
                contract.RecordSource = 1;
                contract.BuySale = (short) SaleType;
                contract.Authority = ContractAuthorityId;
                contract.CurrencyRateType = 1;
                contract.ExchangeRateType = 4;
                contract.RoundType = 0;
                contract.RecordUser = BelteTixMain.bizimUser.UserCode;
                contract.RecordDate = DateTime.Now;
                contract.RecordSource = 2; //ExelList
                contract.ChildCalc = 2; //Konuk dağılımı 
                contract.QuotaType = 1; //Daily Quota
                contract.SeasonId = (int) exContract.Season;
                contract.CurrencyId = (int) exContract.Currency;
                contract.State = State.Added;
                contract.ContractDate = (DateTime)exContract.SaleDateBegin;
                contract.ContractDateEnd = (DateTime)exContract.SaleDateEnd;
                contract.StayDateBegin = (DateTime) exContract.BeginDate;
                contract.StayDateEnd = (DateTime) exContract.EndDate;
                contract.ContractRoomTypes = new List<ContractRoomType>();
                contract.ContractOperatorLists = new List<ContractOperatorList>();
                contract.ContractOperators = new List<ContractOperator>();
                contract.Remark = exContract.Name;

                // The Operator cell holds comma-separated ids. They drive both the direct operator
                // rows and the OperatorRemark codes.
                var operators = exContract.Operator.ToString().StringToList(',');
                // Collects operators implied by the chosen markets and operator groups. They
                // become ContractOperatorList rows only, and duplicates are not removed.
                var contractOtherOperator = new List<int>();
                #region ContractRelease
                // Copies each release period together with the room types it covers.
                foreach (var exRelease in exContract.Releases)
                {
                    var release = new ContractRelease();

                    release.BeginDate = exRelease.BeginDate;
                    release.EndDate = exRelease.EndDate;
                    release.DayNumber = (byte?) exRelease.DayNumber;
                    release.ConReleaseRooms = new List<ConReleaseRoom>();
                    release.RoomRemark = "";

                    foreach (var relRoom in exRelease.Rooms)
                    {
                        var rRoom = new ConReleaseRoom();
                        rRoom.RoomTypeId = relRoom.RoomTypeId;
                        rRoom.State = State.Added;
                        release.ConReleaseRooms.Add(rRoom);
                    }
                    release.State = State.Added;
                    // The empty RoomRemark set above is replaced here by the parsed value.
                    release.RoomRemark = exRelease.RoomRemark;
                    contract.ContractReleases.Add(release);
                }
                #endregion
               
                #region ContractOperator 
                // Every directly listed operator gets both a ContractOperator row and a
                // ContractOperatorList row, each with its own counter id.
                foreach (var usedOperator in operators)
                {
                    #region ContractOperator

                    var contractOperator = new ContractOperator();
                    contractOperator.RecId = i;
                    contractOperator.State = State.Added;
                    contractOperator.ContractId = contract.RecId;
                    contractOperator.OperatorId = (int?) usedOperator;
                    contract.ContractOperators.Add(contractOperator);
                    i++;

                    #endregion

                    #region ContractOperatorList

                    var contractOperatorList = new ContractOperatorList();
                    contractOperatorList.RecId = i;
                    contractOperatorList.State = State.Added;
                    contractOperatorList.ContractId = contract.RecId;
                    contractOperatorList.OperatorId = (int?) usedOperator;
                    contract.ContractOperatorLists.Add(contractOperatorList);
                    i++;
                    #endregion
                }

                // The codes follow the order of BelteTixMain.operatorList, not the order in the
                // cell. Ids missing from that list still get rows but are left out of the remark.
                var userdOperatorList = BelteTixMain.operatorList
                    .Where(r => operators.Contains(r.RecId)).Select(r => r.OperatorCode).ToList();
                contract.OperatorRemark = userdOperatorList.ListToString(',');
                #endregion

                #region ContractMarket
                // Each market id becomes a ContractMarket row, and every operator whose MarketId
                // is one of these markets is added to contractOtherOperator.
                var markets = exContract.Market.ToString().StringToList(',');
                if (markets.Any())
                {
                    foreach (var usedMarket in markets)
                    {
                        #region ContractOperator

                        var contractMarket = new ContractMarket();
                        contractMarket.RecId = i;
                        contractMarket.State = State.Added;
                        contractMarket.ContractId = contract.RecId;
                        contractMarket.MarketId = (int?) usedMarket;
                        contract.ContractMarkets.Add(contractMarket);
                        i++;

                        #endregion
                    }

                    var userdmarketList = BelteTixMain.MarketList
                        .Where(r => markets.Contains(r.RecId)).Select(r => r.Code).ToList();
                    contract.MarketRemark = userdmarketList.ListToString(',');

                    // An operator with no MarketId is compared as 0, so a market id of 0 in the
                    // cell would pull in every such operator.
                    var contractMarkOp = BelteTixMain.operatorList.Where(r => markets.Contains(r.MarketId ?? 0))
                        .Select(r => r.RecId).ToList();
                    if (contractMarkOp.Any())
                    {
                        contractOtherOperator.AddRange(contractMarkOp);
                    }

                }
                #endregion
                #region ContractOperatorGroup
                // Each operator group id becomes a ContractOperatorGroup row. Its codes come from
                // OperatorPriceGroupList, and its member operators are found through
                // OperatorGroupId.
                var groups = exContract.OperatorGroup.ToString().StringToList(',');
                if (groups.Any())
                {
                    foreach (var operatorGroup in groups)
                    {
                        #region ContractOperatorGroup

                        var contractOperatorGroup = new ContractOperatorGroup();
                        contractOperatorGroup.RecId = i;
                        contractOperatorGroup.State = State.Added;
                        contractOperatorGroup.ContractId = contract.RecId;
                        contractOperatorGroup.OperatorGroupId = (int?) operatorGroup;
                        contract.ContractOperatorGroups.Add(contractOperatorGroup);
                        i++;

                        #endregion
                    }

                    var userdOperatorgroup = BelteTixMain.OperatorPriceGroupList
                        .Where(r => groups.Contains(r.RecId)).Select(r => r.Code).ToList();
                    contract.GroupRemark = userdOperatorgroup.ListToString(',');

                    var contractGrOp = BelteTixMain.operatorList
                        .Where(r => groups.Contains(r.OperatorGroupId ?? 0))
                        .Select(r => r.RecId).ToList();
                    if (contractGrOp.Any())
                    {
                        contractOtherOperator.AddRange(contractGrOp);
                    }
                }

                #endregion
                // ContractOperatorLists ends up as the direct operators followed by the market and
                // group operators, while ContractOperators keeps the direct ones only.
                if (contractOtherOperator.Any())
                {
                    foreach (var oth in contractOtherOperator)
                    {
                        var contractOperatorList = new ContractOperatorList();
                        contractOperatorList.RecId = i;
                        contractOperatorList.State = State.Added;
                        contractOperatorList.ContractId = contract.RecId;
                        contractOperatorList.OperatorId = (int?) oth;
                        contract.ContractOperatorLists.Add(contractOperatorList);
                        i++;
                    }
                }

                // A board cell yields a single BoardCost flagged as the main board.
                if (exContract.Board != null)
                {
                    BoardCost bc = new BoardCost();
                    bc.BoardId = (int?) exContract.Board;
                    bc.State = State.Added;
                    bc.MainBoard = true;
                    bc.ContractId = contract.RecId;
                    contract.BoardCosts.Add(bc);
                    // The board id must exist in BoardList, because Code is read straight from the
                    // match.
                    contract.BoardRemark = BelteTixMain.BoardList.FirstOrDefault(r => r.RecId == (int) exContract.Board).Code;
                }

                // Every quota copies the contract's remarks and operator rows as they stand now,
                // so the operator, market and group steps above must run first.
                if (exContract.Quotas != null)
                {
                    foreach (var it in exContract.Quotas)
                    {
                        #region ContractQuota

                        var contractQuota = new ContractQuota();
                        contractQuota.MarketRemark = contract.MarketRemark;
                        contractQuota.OperatorRemark = contract.OperatorRemark;
                        contractQuota.GroupRemark = contract.GroupRemark;
                        contractQuota.RoomRemark = string.Empty;
                        contractQuota.State = State.Added;
                        contractQuota.QuotaType = 1;
                        contractQuota.Quota = it.Quota;
                        contractQuota.BeginDate = it.BeginDate;
                        contractQuota.EndDate = it.EndDate;
                        contractQuota.ContractId = contract.RecId;
                        contractQuota.ContQuotaAccs = new List<ContQuotaAcc>();
                        contractQuota.ContQuotaMarkets = new List<ContQuotaMarket>();
                        contractQuota.ContQuotaOperatorLists = new List<ContQuotaOperatorList>();
                        contractQuota.ContQuotaOperators = new List<ContQuotaOperator>();
                        contractQuota.ContQuotaOpGroups = new List<ContQuotaOpGroup>();
                        contractQuota.ContQuotaRooms = new List<ContQuotaRoom>();

                        #region ContractQuataOperatorıst
                        // Uses ContractOperatorLists, which includes market and group operators,
                        // while the next loop copies only the direct ContractOperators.
                        foreach (var contractOp in contract.ContractOperatorLists)
                        {
                            var conQuotaOpList = new ContQuotaOperatorList();
                            conQuotaOpList.OperatorId = contractOp.OperatorId;
                            conQuotaOpList.State = State.Added;
                            contractQuota.ContQuotaOperatorLists.Add(conQuotaOpList);

                        }

                        #endregion
                        #region ContractQuataOperator
                        foreach (var contractOp in contract.ContractOperators)
                        {
                            var conQuotaOp = new ContQuotaOperator();
                            conQuotaOp.OperatorId = contractOp.OperatorId;
                            conQuotaOp.State = State.Added;
                            contractQuota.ContQuotaOperators.Add(conQuotaOp);
                        }
                        #endregion

                        // Only the first contract room whose HotelRoomTypeId appears in the
                        // quota's Rooms is attached, even when the quota lists several.
                        var currantRoom =
                            exContract.Rooms.FirstOrDefault(r => it.Rooms.Contains(r.HotelRoomTypeId));

                        if (currantRoom != null)
                        {
                            #region ContractQuotaRooms
                            var cqRoom = new ContQuotaRoom();
                            cqRoom.RoomTypeId = currantRoom.HotelRoomTypeId;
                            cqRoom.State = State.Added;
                            contractQuota.ContQuotaRooms.Add(cqRoom);
                            #endregion

                            #region ContractAccQuotas

                            // Only adult-only accommodations, those with no children, feed the
                            // quota's adult rows and RoomRemark.
                            var currentAcms =
                                currantRoom.Accommodations.Where(r => r.Child == 0).ToList();

                            foreach (var a in currentAcms)
                            {
                                #region ContQuotaAcc

                                // Appends RoomName+label for each adult count, with a trailing
                                // comma. A room named DBL with one- and two-adult rows gives
                                // "DBL+<label1>,DBL+<label2>,", and a missing label leaves
                                // "DBL+,".
                                contractQuota.RoomRemark += currantRoom.RoomName?.ToString() + "+" +
                                                            BelteTixMain.AdultTypeList
                                                                .Where(r => r.Adults == a.Adult)
                                                                .Select(r => r.Remark).FirstOrDefault() + ",";

                                var conQuotaAcc = new ContQuotaAcc();
                                conQuotaAcc.State = State.Added;
                                conQuotaAcc.Adult = a.Adult;
                                contractQuota.ContQuotaAccs.Add(conQuotaAcc);
                                #endregion
                            }

                            #endregion
                        }

                        contract.ContractQuotas.Add(contractQuota);
                        #endregion

                    }
                }
                // Rooms, periods and accommodations keep the RecIds from the parsed data rather
                // than counter ids, so a room price can find its period by id.
                foreach (var roomdata in exContract.Rooms)
                {
                    #region ContractRoomType

                    var ctRoom = new ContractRoomType();

                    ctRoom.RecId = roomdata.RecId;

                    // These capacity and stay values are fixed for every room and are not read
                    // from the sheet.
                    ctRoom.StayDay = 1;
                    ctRoom.BuySale = 0;
                    ctRoom.MaxAdult = 5;
                    ctRoom.MaxChildren = 3;
                    ctRoom.MaxGuest = 5;
                    ctRoom.ContractId = contract.RecId;
                    ctRoom.MinPaidAdult = 1;
                    ctRoom.HotelRoomTypeId = roomdata.HotelRoomTypeId;
                    ctRoom.State = State.Added;
                    ctRoom.HotelId = roomdata.HotelID;


                    #region ContractPeriod

                    ctRoom.ContractPeriods = new List<ContractPeriod>();


                    foreach (var periodData in roomdata.Periods)
                    {

                        var ctPeriod = new ContractPeriod();

                        ctPeriod.RecId = periodData.RecId;
                        ctPeriod.AccommodationType = (byte?) periodData.AccommodationType;
                        // Links the period to its room through the room's parsed RecId.
                        ctPeriod.ContractRoomTypeId = ctRoom.RecId;
                        ctPeriod.BeginDate = periodData.BeginDate;
                        ctPeriod.EndDate = periodData.EndDate;
                        ctPeriod.BasicRoomPrice = (double?) periodData.BasicRoomPrice;
                        ctPeriod.BackRate = periodData.RackRate;
                        ctPeriod.State = State.Added;
                        ctRoom.ContractPeriods.Add(ctPeriod);

                    }

                    #endregion

                    #region AccommodationType


                    ctRoom.AccommodationTypes = new List<AccommodationType>();

                    foreach (var acc in roomdata.Accommodations)
                    {

                        var newaccType = new AccommodationType();
                        newaccType.RecId = acc.RecId;
                        newaccType.State = State.Added;
                        newaccType.Adult = acc.Adult;
                        newaccType.Multiplier =  acc.Multiplier  ;
                        newaccType.Value = 0;
                        newaccType.ContractRoomTypeId = ctRoom.RecId;
                        newaccType.Child = acc.Child;
                        newaccType.ContractRoomPrices = new List<ContractRoomPrice>();

                        // Copies the age range of each child slot by reflection. With Child = 2 it
                        // reads and writes Child1Begin, Child1End, Child2Begin and Child2End.
                        for (int d = 0; d < acc.Child; d++)
                        {
                            int a = 0;
                            int b = 0;

                            // Both types must declare ChildNBegin and ChildNEnd for every slot up
                            // to Child. Otherwise GetProperty returns null and the next call
                            // throws.
                            var pc = acc.GetType().GetProperty(string.Format("Child{0}Begin", d + 1));
                            var pd = acc.GetType().GetProperty(string.Format("Child{0}End", d + 1));

                            // A null age becomes 0. A non-null value must be a boxed int, or the
                            // unboxing cast throws.
                            a = (int) (pc.GetValue(acc, null) ?? 0);
                            b = (int) (pd.GetValue(acc, null) ?? 0);


                            PropertyInfo pi = newaccType.GetType()
                                .GetProperty(string.Format("Child{0}Begin", d + 1));
                            PropertyInfo pd1 = newaccType.GetType()
                                .GetProperty(string.Format("Child{0}End", d + 1));



                            // Convert.ToByte throws OverflowException for ages below 0 or above
                            // 255.
                            pi.SetValue(newaccType, Convert.ToByte(a), null);
                            pd1.SetValue(newaccType, Convert.ToByte(b), null);
                        }

                        //Rooom Price
                        if (acc.RoomPrices.Any())
                        {
                            foreach (var roomPriceData in acc.RoomPrices)
                            {

                                // Each price's ContractPeriodId must match a period of this same
                                // room, because period.RecId is read without a null check.
                                var period = ctRoom.ContractPeriods.FirstOrDefault(r => r.RecId==roomPriceData.ContractPeriodId);
                                    

                                var newRoomPrice = new ContractRoomPrice();
                                // Unlike periods and accommodations, room prices take counter ids.
                                newRoomPrice.RecId = i;
                                newRoomPrice.AccommodationTypeId = newaccType.RecId;
                                newRoomPrice.Multiplier = roomPriceData.Multiplier;
                                newRoomPrice.ContractPeriodId = period.RecId;
                                newRoomPrice.RoomPrice = roomPriceData.RoomPrice;
                                newRoomPrice.State = State.Added;
                                newRoomPrice.Value = 0;
                                newaccType.ContractRoomPrices.Add(newRoomPrice);

                                i++;
                            }

                        }

                        ctRoom.AccommodationTypes.Add(newaccType);

                    }

                    #endregion
                    #endregion

                    contract.ContractRoomTypes.Add(ctRoom);
                }

                // Advancing after each contract keeps the next contract's RecId apart from the
                // last id handed out here.
                i++;
                returnValue.Add(contract);

                #endregion
            }

            return returnValue;

           
        }

        /// <summary>
        /// Builds one Added Packet with its child rows, or returns null when the parsed packet
        /// carries any error messages, so callers must skip nulls.
        /// </summary>
        public Packet ToPacket(ExcelPacketData exPacket)
        {
            // The counter is local, so every call restarts at int.MinValue and packets built by
            // separate calls share temporary ids.
            var i = (int)int.MinValue;
            if (exPacket.ErrorMessages.Any())
            {
                return null;
            }
            else
            {



                #region Package

                Packet package = new Packet();

                package.IsApplyForWeb = BelteTixMain.RenlatorParamater.UseDefaultSelectionForWeb ?? false;

                package.RecId = i;
                package.HotelId = (int) exPacket.Hotel;

                package.RecordSource = 1;
                package.QuotaType = 1; //Daily Quota
                package.BuySale = (short) 0;

                package.RoundType = 0;
                package.QuotaType = 1;
                package.PacketType = (short) exPacket.PacketType;
                package.RecordUser = BelteTixMain.bizimUser.UserCode;
                package.RecordDate = DateTime.Now;
                package.RecordSource = 2; //Excel List
                package.PacketPercent = exPacket.Discount;
                package.Extra = (byte) exPacket.IsExtra;
                // Types 4 and 1 both copy EBFLAG and KBFLAG into Code1 and Code2. Type 4 also
                // takes the discount as RoomPaxPercent.
                if (exPacket.PacketType == 4)
                {
                    package.RoomPaxPercent = exPacket.Discount;
                    package.Code1 = exPacket.EBFLAG.ToString();
                    package.Code2 = exPacket.KBFLAG.ToString();
                }

                if (exPacket.PacketType == 1)
                {
                    package.Code1 = exPacket.EBFLAG.ToString();
                    package.Code2 = exPacket.KBFLAG.ToString();
                }

                package.Monday = 1;
                package.Thursday = 1;
                package.Sunday = 1;
                package.Wednesday = 1;
                package.Saturday = 1;
                package.Friday = 1;
                package.Tuesday = 1;
                package.ContractId = exPacket.ContractId;
                package.Code3 = exPacket.ID.ToString();
                package.RoomPaxPrice = 0;
                package.AddDiscount = (short) exPacket.AddDiscount;
                // A null Currency leaves CurrencyId unset.
                if (exPacket.Currency != null) package.CurrencyId = (int?) exPacket.Currency;

                package.State = State.Added;
                package.CalcType = (short) exPacket.CalcType;
                package.SalesDateBegin = (DateTime) exPacket.BeginSaleDate;
                package.SalesDateEnd = (DateTime) exPacket.EndSaleDate;

                // Style 9 sets fixed day, option and rolling values and a far-off latest
                // check-out. Its RoomPaxPercent replaces the one type 4 set above.
                if (exPacket.PacketStyle == 9)
                {
                    package.DayType = 0;
                    package.MaxCheckOutDate = new DateTime(2099, 12, 31);
                    package.OptionDay = 0;
                    package.rollingDay = 0;
                    package.RoomPaxPercent = exPacket.RoomPaxPercent;
                }

                // IsAccommodation decides whether the sheet dates become the stay window or the
                // check-in window. The other window is given a fixed wide span, so
                // CheckPackageState always finds both windows filled.
                if (exPacket.IsAccommodation)
                {
                    package.StayDateBegin = exPacket.BeginCheckinDate;
                    package.StayDateEnd = exPacket.EndCheckinDate;
                    package.CheckinDateBegin = new DateTime(1900, 1, 1);
                    package.CheckinDateEnd = new DateTime(2099, 12, 31);
                }
                else
                {
                    package.CheckinDateBegin = exPacket.BeginCheckinDate;
                    package.CheckinDateEnd = exPacket.EndCheckinDate;
                    package.StayDateBegin = new DateTime(1900, 1, 1);
                    package.StayDateEnd = new DateTime(2099, 12, 31);
                }

                package.SaveDate = DateTime.Today;
                package.PacketRoomTypes = new List<PacketRoomType>();
                package.PacketOperatorLists = new List<PacketOperatorList>();
                package.PacketOperators = new List<PacketOperator>();
                package.PacketAccAdultPrices= new List<PacketAccAdultPrice>();
                package.PacketChilds = new List<PacketChild>();
                package.PacketName = exPacket.Description;
                package.Selected = (byte) exPacket.Selected;
                package.Authority = exPacket.AuthorityId;
                package.WithChild = 0;
                package.CalcStyle = 0;
                // Defaults AddDiscount to 0 when it has no value.
                if (!package.AddDiscount.HasValue) package.AddDiscount = 0;
                package.RoomPax = (short) exPacket.RoomPax;
            package.CalcStyle = 0;
                package.AdultAge = exPacket.AdultAge;
                package.AdultAgeEnd = exPacket.AdultAgeEnd;
                package.PacketStyle = (byte) exPacket.PacketStyle;
                package.GrossTotal = 0;
                package.BoardSelect = 0;
                package.WithContract = 0;
                // Amount is not read from the sheet. It defaults to 0 and is passed on by
                // CheckPackageState.
                if (!package.Amount.HasValue) package.Amount = 0;
            package.StayDaysBegin = exPacket.StayDaysBegin;
                package.StayDaysEnd = exPacket.StayDaysEnd;

                package.RoomPaxPrice = exPacket.RoomPaxPrice;



                // A payment date only counts when it is later than the fixed minimum date;
                // otherwise PayDate and PayPercent stay unset.
                if (exPacket.PaymentDate > Convert.ToDateTime("1900-01-01"))
                {
                    package.PayDate = exPacket.PaymentDate;
                    package.PayPercent = exPacket.PaymentRate;
                }
                
                #region PackageOperator

                // Direct operator ids from the comma-separated cell; they are turned into rows
                // after the group and market operators.
                var operators = exPacket.Operator.ToString().StringToList(',');

                // Despite its name, this collects operator ids implied by both the chosen groups
                // and the chosen markets.
                var operatorGroups = new List<int>();

                // Each operator group id becomes a PacketOperatorGroup row. GroupRemark gets the
                // groups' codes, and the group's operators are added to operatorGroups.
                var groups = exPacket.OperatorGroup.ToString().StringToList(',');
                if (groups.Any())
                {
                    foreach (var operatorGroup in groups)
                    {
                        #region PackageOperator

                        var postOragroup = new PacketOperatorGroup();
                        postOragroup.RecId = i;
                        postOragroup.State = State.Added;
                        postOragroup.PacketId = (package.RecId);
                        postOragroup.OperatorGroupId = (int?) operatorGroup;
                        package.PacketOperatorGroups.Add(postOragroup);
                        i++;
                        #endregion
                    }
                    var userdOperatorgroup = BelteTixMain.OperatorPriceGroupList
                        .Where(r => groups.Contains(r.RecId)).Select(r => r.Code).ToList();
                    package.GroupRemark = userdOperatorgroup.ListToString(',');

                    var packOp = BelteTixMain.operatorList
                        .Where(r => groups.Contains(r.OperatorGroupId ?? 0))
                        .Select(r => r.RecId).ToList();
                    if (packOp.Any())
                    {
                        operatorGroups.AddRange(packOp);
                    }
                }

                // The loop variable here holds market ids. Operators with no MarketId are compared
                // as 0.
                var markets = exPacket.Market.ToString().StringToList(',');
                if (markets.Any())
                {
                    foreach (var operatorGroup in markets)
                    {
                        #region PackageOperator

                        var packMarket = new PacketMarket();
                        packMarket.RecId = i;
                        packMarket.State = State.Added;
                        packMarket.PacketId = package.RecId;
                        packMarket.MarketId = (int?) operatorGroup;
                        package.PacketMarkets.Add(packMarket);
                        i++;
                        #endregion
                    }
                    var userdMarketlist = BelteTixMain.MarketList
                        .Where(r => markets.Contains(r.RecId)).Select(r => r.Code).ToList();
                    package.MarketRemark = userdMarketlist.ListToString(',');

                    var packOp = BelteTixMain.operatorList
                        .Where(r => markets.Contains(r.MarketId ?? 0))
                        .Select(r => r.RecId).ToList();
                    if (packOp.Any())
                    {
                        operatorGroups.AddRange(packOp);
                    }
                }

                // Implied operators become PacketOperatorList rows only, placed before the direct
                // ones and not deduplicated.
                if (operatorGroups.Any())
                {
                    foreach (var op in operatorGroups)
                    {
                        var contractOperatorList = new PacketOperatorList();
                        contractOperatorList.RecId = i;
                        contractOperatorList.State = State.Added;
                        contractOperatorList.PacketId = package.RecId;
                        contractOperatorList.OperatorId = op;
                        package.PacketOperatorLists.Add(contractOperatorList);
                        i++;
                    }
                }

                // Every direct operator gets both a PacketOperator row and a PacketOperatorList
                // row.
                foreach (var usedOperator in operators)
                {
                    #region PackageOperator

                    var packOperator = new PacketOperator();
                    packOperator.RecId = i;
                    packOperator.State = State.Added;
                    packOperator.PacketId = package.RecId;
                    packOperator.OperatorId = (int?) usedOperator;
                    package.PacketOperators.Add(packOperator);
                    i++;

                    #endregion

                    var contractOperatorList = new PacketOperatorList();
                    contractOperatorList.RecId = i;
                    contractOperatorList.State = State.Added;
                    contractOperatorList.PacketId = package.RecId;
                    contractOperatorList.OperatorId = (int?) usedOperator;
                    package.PacketOperatorLists.Add(contractOperatorList);
                    i++;
                }

                // Codes follow operatorList order, and ids missing from that list are left out of
                // the remark.
                var userdOperatorList = BelteTixMain.operatorList
                    .Where(r => operators.Contains(r.RecId)).Select(r => r.OperatorCode).ToList();
                package.OperatorRemark = userdOperatorList.ListToString(',');

                #endregion

                #region PacketBoardCost

                // Each parsed board id is stored as BoardCostId on its own PacketBoardCost row.
                foreach (var usedBoard in exPacket.Boards)
                {
                    #region PackageBoardCost

                    var packboard = new PacketBoardCost();
                    packboard.RecId = i;
                    packboard.State = State.Added;
                    packboard.PacketId = package.RecId;
                    packboard.BoardCostId = usedBoard;
                    package.PacketBoardCosts.Add(packboard);
                    i++;

                    #endregion
                }

                #endregion



                #region PackeetAdultPrice

                // Every adult price row is stored with Adult set to 0; only its price is carried
                // over.
                exPacket.AdultPrices.ForEach(r =>
                {
                    package.PacketAccAdultPrices.Add(new PacketAccAdultPrice()
                    {
                        State = State.Added,
                        Adult = 0,
                        Price = r.Price
                    });
                });

                #endregion

                // The single parsed price is written to Price and to each of Child1 through
                // Child6, with the age bounds cast to short.
                exPacket.ChildPrices.ForEach(r =>
                {
                    package.PacketChilds.Add(new PacketChild()
                    {
                        State = State.Added,
                        ChildAgeBegin = (short) r.BeginAge,
                        ChildAgeEnd = (short) r.EndAge,
                        Price = r.Price,
                        Child1 = r.Price,
                        Child2 = r.Price,
                        Child3 = r.Price,
                        Child4 = r.Price,
                        Child5 = r.Price,
                        Child6 = r.Price,
                    });
                });

                //Free Days
                exPacket.FreeDays.ForEach(r =>
                {
                    package.PacketFreeDays.Add(new PacketFreeDay()
                    {

                        State = State.Added,
                        BeginDay = (short) r.BeginDay,
                        EndDay = (short) r.EndDay,
                        FreeDay = (short) r.FreeDay,
                    });
                });
                #region GolfPacketPeriod

                // Golf periods take counter ids, and the parsed Hole value is stored as
                // GameTypeId.
                foreach (var gp in exPacket.GolfPackets)
                {
                    var newGp = new GolfPacketPeriod();
                    newGp.RecId = i;
                    newGp.GameDateBegin = gp.BeginDate;
                    newGp.GameDateEnd = gp.EndDate;
                    newGp.Price = gp.Price;
                    newGp.State = State.Added;
                    newGp.GameTypeId = gp.Hole;
                    newGp.TeeTimeBegin = gp.TeeTimeBegin;
                    newGp.TeeTimeEnd = gp.TeeTimeEnd;
                    package.GolfPacketPeriods.Add(newGp);
                    i++;
                }

                #endregion

                #region PacketRoomType

                // Each parsed room id becomes a PacketRoomType that points at the packet's
                // temporary RecId.
                foreach (var usedroom in exPacket.Rooms)
                {
                    #region PackageRoomType

                    var newRoomType = new PacketRoomType();
                    newRoomType.RecId = i;
                    newRoomType.PacketId = package.RecId;
                    newRoomType.HotelRoomTypeId = usedroom;

                    newRoomType.State = State.Added;
                    package.PacketRoomTypes.Add(newRoomType);
                    i++;

                    #endregion
                }

                #endregion

                return package;

                #endregion
            }
        }

        /// <summary>
        /// Parses accommodation text into an adult count, a child count and child age ranges by
        /// running one regex and reading its matches in order.
        /// </summary>
        protected AccomodationbyExcel GetAccType(string acc)
        {
            // Aggregate throws on an empty sequence, so AdultTypeList and FamAdultTypeList must
            // each hold at least one entry. Their remarks go into the regex unescaped.
            string pattern = BelteTixMain.AdultTypeList.Select(r => r.Remark).Aggregate((f, l) => f + "|" + l );
            // Two labels map to 3 adults. When a label appears in more than one list, the later
            // checks below decide the count.
            var simpleTypes = new List<AdultType>() { new AdultType(1, "SINGLE"), new AdultType(2, "DOUBLE"), new AdultType(3, "TRIPLE"), new AdultType(3, "EXTRA BED"), };

           


            string pattern2 = BelteTixMain.FamAdultTypeList.Select(r => r.Remark).Aggregate((f, l) => f + "|" + l);
            string pattern3 = simpleTypes.Select(r => r.Remark).Aggregate((f, l) => f + "|" + l);

            var advanceTypes = new List<AdultType>() { new AdultType(4, "QUAD"), new AdultType(1, "1 PAX"), new AdultType(2, "2 PAX"), new AdultType(3, "3 PAX"), new AdultType(4, "4 PAX"), new AdultType(5, "5 PAX"), new AdultType(6, "6 PAX"), new AdultType(7, "7 PAX"), new AdultType(8, "8 PAX"), new AdultType(9, "9 PAX"), new AdultType(10, "10 PAX") };
            // Adds spellings with no space before PAX and with AD for 1 to 10 adults.
            for (short n = 1; n < 11; n++)
            {
                advanceTypes.Add(new AdultType(n, $"{n}PAX"));
                advanceTypes.Add(new AdultType(n, $"{n} AD"));
            }


            // Both extra-bed spellings are rewritten to "3 PAX" so that the advanceTypes label
            // matches them.
            if (acc.Contains("DBL+EXT BED"))
            {
                acc = acc.Replace("DBL+EXT BED", "3 PAX");
            }

            if (acc.Contains("DBL+EXT.BED"))
            {
                acc = acc.Replace("DBL+EXT.BED", "3 PAX");
            }

            string pattern4 = advanceTypes.Select(r => r.Remark).Aggregate((f, l) => f + "|" + l);
            // There are three alternatives: an adult label; a child count 0–6 followed by CHD, "
            // chd " or "(" with one optional character between; and an age range from 0–19 to 0–19
            // joined by a hyphen with optional spaces.
            string actPattern = $"({pattern}|{pattern2}|{pattern4}|{pattern3})|[0-6]((.? chd )|(.?CHD)|(.?\\())|(0|1)?[0-9](( -)|(-)|(- )|( - ))(0|1)?[0-9]";
            var returnValue = new AccomodationbyExcel();
            Regex regexAdults = new Regex(actPattern);
            MatchCollection matches = regexAdults.Matches(acc);
            // Text with no match returns an empty AccomodationbyExcel.
            if (matches.Count == 0)
                return returnValue;
            // Matches are read by position: the first gives adults, the second gives the child
            // count, and any later ones give age ranges.
            int i = 1;

            // For "2 PAX + 1 CHD 2-12", assuming the lookup lists add no competing label, the
            // matches are "2 PAX", "1 CHD" and "2-12", giving Adult 2, Child 1 and one range from
            // 2 to 12.
            foreach (Match m in matches)
            {
                if (i == 1)
                {
                    var adultType = m.Value;

                    // The four lookups run in sequence, and each hit overwrites Adult. A first
                    // match that is not a label in any list leaves Adult at its default.
                    if (BelteTixMain.AdultTypeList.Any(r => r.Remark == adultType.Trim()))
                        returnValue.Adult = BelteTixMain.AdultTypeList
                            .Where(r => r.Remark == adultType.Trim())
                            .Select(r => (byte) r.Adults).FirstOrDefault();

                    if (BelteTixMain.FamAdultTypeList.Any(r => r.Remark == adultType.Trim()))
                        returnValue.Adult = BelteTixMain.FamAdultTypeList
                            .Where(r => r.Remark == adultType.Trim())
                            .Select(r => (byte) r.Adults).FirstOrDefault();

                    if (advanceTypes.Any(r => r.Remark == adultType.Trim()))
                        returnValue.Adult = advanceTypes
                            .Where(r => r.Remark == adultType.Trim())
                            .Select(r => (byte) r.Adults).FirstOrDefault();
                    if (simpleTypes.Any(r => r.Remark == adultType.Trim()))
                        returnValue.Adult = simpleTypes
                            .Where(r => r.Remark == adultType.Trim())
                            .Select(r => (byte) r.Adults).FirstOrDefault();



                }

                if (i == 2)
                {
                    // Takes only the first character. If the second match is an age range such as
                    // "2-12", its first digit becomes the child count.
                    string guestChildgroupCode = m.Value.Trim().Substring(0, 1);
                    returnValue.Child = Convert.ToByte(guestChildgroupCode);
                }

                if (i > 2)
                {
                    var childInfo = new FilterChildAgeInfo();

                    // Age matches always contain a hyphen, so both parts exist. Each part is at
                    // most two digits and fits in a byte.
                    var collection = m.Value.Split('-');
                    if (collection.Length > 0)
                    {
                        // Ranges are numbered from 1 in the order they appear in the text.
                        childInfo.RecId =  returnValue.ChildInfo.Count() + 1;
                        childInfo.BeginAge = Convert.ToByte(collection[0].Trim());
                        childInfo.EndAge = Convert.ToByte(collection[1].Trim());
                        returnValue.ChildInfo.Add(childInfo);
                    }
                    
                }
                i++;
            }

            return returnValue;

        }

        /// <summary>
        /// Exact label strings, including several case and punctuation variants of the release
        /// heading.
        /// </summary>
        protected string[] ForbidenItem =
        {
            "EARLY BOOKING DISCOUNT", "TURBO BONUS", "DAY PROMOTION", "SENIOR DISCOUNT", "LONG STAY DISCOUNT", "KICK BACK",
            "RELEASE", "Release", "Release:", "ÖZEL MADDELER :", "RELEASE:", "release", "Group Promotion ;", "Free Of Charge ;"
        };

        /// <summary>
        /// Exact label strings; two entries differ only by a trailing space.
        /// </summary>
        protected string[] PackageItem =
        {
            "EARLY BOOKING DISCOUNT", "TURBO BONUS", "DAY PROMOTION", "SENIOR DISCOUNT", "LONG STAY DISCOUNT", "KICK BACK",
            "EXTRA", "HONEYMOON DISCOUNT", "Early Booking ;","Turbo Early Booking ;", "Day Promotion ;", "Honeymoon Promotion ;", 
            "Age Promotion ;" ,"Long Stay Promotion ;", "KICKBACK", "HOTEL EXTRA", "Turbo EB Promotion;", "Turbo EB Promotion; "
        };

        /// <summary>
        /// Sends the contract's key fields to the server check. The .Value reads throw if any board
        /// id, operator id, hotel, sale type, season, contract date or currency is unset, and
        /// ToContract sets all of them.
        /// </summary>
        protected returnMessage CheckContractState(Contract contract)
        {
            var boards = contract.BoardCosts.Select(r => r.BoardId.Value).ToList();
            // Operator ids come from ContractOperatorLists, so market and group operators are
            // checked along with the direct ones.
            var ops = contract.ContractOperatorLists.Select(r => r.OperatorId.Value).ToList();

            var result = BelteTixMain.rClient.CheckContractState(contract.RecId, contract.HotelId.Value, boards,
                contract.BuySale.Value, ops, contract.SeasonId.Value, contract.ContractDate.Value,
                contract.ContractDateEnd.Value, contract.CurrencyId.Value);
            return result;
        }

        /// <summary>
        /// Sends the packet's key fields and date windows to the server check. Missing room ids,
        /// stay days, style, percent and amount become 0, but operator ids, hotel, sale type, type
        /// and every date must be set.
        /// </summary>
        protected returnMessage CheckPackageState(Packet package)
        {
            // A room row with no HotelRoomTypeId is sent as room 0.
            var rooms = package.PacketRoomTypes.Select(r => r.HotelRoomTypeId.GetValueOrDefault(0)).ToList();
            var ops = package.PacketOperatorLists.Select(r => r.OperatorId.Value).ToList();

            // ToPacket fills the sale, stay and check-in windows on both IsAccommodation branches,
            // so these .Value reads succeed for packets it builds.
            var dateInfoSale = new FilterDateInfo();
            dateInfoSale.BeginDate = package.SalesDateBegin.Value;
            dateInfoSale.EndDate = package.SalesDateEnd.Value;

            var dateInfoStay = new FilterDateInfo();
            dateInfoStay.BeginDate = package.StayDateBegin.Value;
            dateInfoStay.EndDate = package.StayDateEnd.Value;

            var dateInfoCheckin = new FilterDateInfo();
            dateInfoCheckin.BeginDate = package.CheckinDateBegin.Value;
            dateInfoCheckin.EndDate = package.CheckinDateEnd.Value;

            var stayDayInfo = new FilterDayInfo();
            stayDayInfo.BeginDay = package.StayDaysBegin ?? 0;
            stayDayInfo.EndDay = package.StayDaysEnd ?? 0;

            var result = BelteTixMain.rClient.CheckPacketState(package.RecId, package.HotelId.Value,
                package.BuySale.Value, ops, dateInfoSale, dateInfoStay, dateInfoCheckin,
                package.PacketType.Value, package.PacketStyle.GetValueOrDefault(), rooms, stayDayInfo,
                package.PacketPercent.GetValueOrDefault(),
                package.Amount.GetValueOrDefault());
            return result;
        }
    }
}
