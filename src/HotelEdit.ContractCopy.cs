/*
 * Copies the contract focused in gridView14 into a new contract, using the options chosen in a
 * CopyContractPrices dialog, and sends it to the server through ImportContract. The source
 * contract and its room types are loaded first. A header is then built with empty child lists and
 * filled with operators, operator groups, markets, board costs and room types, and each copied
 * room's periods and accommodation prices are repriced by percent or amount with the chosen
 * rounding. New rows get placeholder ids from a counter that rises from int.MinValue, so children
 * can point at parents before the server assigns real ids. The wait form is opened after the
 * dialog is accepted and closed after the contract list is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class HotelEdit : XtraForm
    {
        /// <summary>
        /// Runs the whole copy in one pass. It returns early with no server changes when no row is
        /// focused or the dialog is not confirmed with OK. The dialog's properties are read after
        /// ShowDialog, so every option used below comes from the user's last choices in it.
        /// </summary>
        private void btnCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyContractPrices contractpricecopy = new CopyContractPrices();
            BuyContractInfo row = (BuyContractInfo)gridView14.GetFocusedRow();
              
          
            if (row == null)
                return;
       
            // The room types are fetched in a second call and attached to the contract, because
            // the loop near the end walks cont.ContractRoomTypes and their periods and
            // accommodation types.
            Contract cont = BelteTixMain.rClient.GetContract(row.RecId);
            cont.ContractRoomTypes = BelteTixMain.rClient.GetContractRoomType(cont.RecId);
            // The dialog is seeded with the source hotel and contract. Its HotelId is read back
            // later as otel, and a different value sends the copy to another hotel.
            contractpricecopy.HotelId = cont.HotelId.Value;
            contractpricecopy.cont = cont;
            contractpricecopy.ProductType = ProductType.Hotel;
            if (contractpricecopy.ShowDialog() != DialogResult.OK)
                return;

            // The wait form is shown only when it is not already visible, and it is closed at the
            // end only if it is still visible.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            List<BelteTix.Data.HotelRoomType> roomlist = new List<BelteTix.Data.HotelRoomType>();
            List<BelteTix.Data.HotelRoomType> outroomlist = new List<BelteTix.Data.HotelRoomType>();
            byte priceMarkup = contractpricecopy.PriceMarkup;
            bool spec = contractpricecopy.ApplySpecialPrice;
            byte ıssale = contractpricecopy.BuySale;

            // The source board costs are captured before cpx replaces its own BoardCosts with an
            // empty list below.
            List<BoardCost> baskosts = cont.BoardCosts.ToList();

            // MapTo fills cpx from the source contract. The lines that follow reset its RecId to 0
            // and replace every child collection with a new empty list, so the copy holds only
            // what this method adds.
            Contract cpx = new Contract();
            cont.MapTo(cpx);
            int otel = contractpricecopy.HotelId;
            // roomlist holds the source hotel's room types. It is used to find the RoomTypeId
            // behind each copied room when the copy targets another hotel.
            roomlist = BelteTixMain.rClient.GetHotelRoomTypelist(cont.HotelId.Value);
            bool isbuycontract = false;
            bool IsWithoudPrice = contractpricecopy.IsWithoudPrice;
            // The copy moves to the dialog's hotel in two cases: the hotel differs and ıssale is
            // 0, or the hotel differs and AllowSaleContract is set. In both cases the target
            // hotel's room types are loaded into outroomlist and room ids are remapped later.
            if (otel != cont.HotelId.GetValueOrDefault())
            {
                if (ıssale == 0)
                {
                    outroomlist = BelteTixMain.rClient.GetHotelRoomTypelist(otel);
                    cpx.HotelId = otel;
                    isbuycontract = true;
                }
            }
            if (BelteTixMain.RenlatorParamater.AllowSaleContract.GetValueOrDefault() && otel != cont.HotelId.GetValueOrDefault())
            {
                outroomlist = BelteTixMain.rClient.GetHotelRoomTypelist(otel);
                cpx.HotelId = otel;
                isbuycontract = true;
            }
            int roundtype = contractpricecopy.RoundType;
            cpx.State = State.Modified;
            cpx.RecId = 0;
            cpx.ContractOperatorLists = new List<ContractOperatorList>();
            cpx.Packets = new List<BelteTix.Data.Packet>();
            cpx.PacketsOrders = new List<BelteTix.Data.PacketsOrder>();
            cpx.PacketsCombinations = new List<BelteTix.Data.PacketsCombination>();
            cpx.ContractQuotas = new List<BelteTix.Data.ContractQuota>();
            cpx.ContractMarkets = new List<BelteTix.Data.ContractMarket>();
            cpx.ContractOperators = new List<BelteTix.Data.ContractOperator>();
            cpx.ContractReleases = new List<BelteTix.Data.ContractRelease>();
            cpx.ContractOperatorGroups = new List<BelteTix.Data.ContractOperatorGroup>();
            cpx.ContractDocuments = new List<BelteTix.Data.ContractDocument>();
            cpx.ContractCatalogs = new List<BelteTix.Data.ContractCatalog>();
            cpx.BoardCosts = new List<BelteTix.Data.BoardCost>();
            cpx.OperatorRemark = contractpricecopy.OperatorRemark;
            cpx.MarketRemark = contractpricecopy.MarketRemark;
            cpx.GroupRemark = contractpricecopy.GroupRemark;
            cpx.RoundType = (byte)roundtype;
            cpx.StayDateBegin = contractpricecopy.StayDateBegin;
            cpx.StayDateEnd = contractpricecopy.StayDateEnd;
            cpx.ContractDate = contractpricecopy.SalesDateBegin;
            cpx.ContractDateEnd = contractpricecopy.SalesDateEnd;

            cpx.OperatorRemark = string.Empty;
            cpx.QuotaType = (byte)contractpricecopy.QuotaType;
            // A QuotaType of 0 or null from the dialog falls back to the source contract's quota
            // type.
            if ((cpx.QuotaType ?? 0) == 0)
                cpx.QuotaType = cont.QuotaType;

            List<int> operatorler = contractpricecopy.GetOperatorList;
  
            StringBuilder sbOp = new StringBuilder();
            List<int> oprlist = new List<int>();
            List<int> secilenlerGr = new List<int>();
            List<int> oprlist2 = new List<int>();
            // Each selected operator id becomes a ContractOperator, even when the same id appears
            // twice. oprlist keeps each id only once and later becomes ContractOperatorLists. Only
            // the first occurrence of an id adds its operator code to the remark.
            for (int mrk = 0; mrk < operatorler.Count; mrk++)
            {
              ContractOperator oprtemp = new ContractOperator
              {
                RecId = 0,
                State = BelteTix.Data.State.Modified,
                OperatorId = operatorler[mrk]
              };
           
              cpx.ContractOperators.Add(oprtemp);
              if (!oprlist.Any(x=>x==operatorler[mrk]))
              {
                  oprlist.Add(operatorler[mrk]);
                  // The operator code is looked up in the cached operatorList by RecId. Empty
                  // codes are left out of the comma-separated remark.
                  string operasyon = BelteTixMain.operatorList.Where(x => x.RecId == operatorler[mrk]).FirstOrDefault().OperatorCode;
                  if (!string.IsNullOrEmpty(operasyon))
                      sbOp.Append(operasyon + ",");
              }
         
            }

            if (sbOp.Length > 0)
            {
                // The trailing comma is trimmed, so codes "A," and "B," give the remark "A,B".
                cpx.OperatorRemark = sbOp.ToString().TrimEnd(new char[] { ',' });
            }


            List<int> operatorlerGr = contractpricecopy.GetOperatorListGrp;
            // The same StringBuilder is cleared and reused for the group remark, then for the
            // market remark, so each remark holds only its own codes.
            sbOp.Clear();
            for (int mrk = 0; mrk < operatorlerGr.Count; mrk++)
            {
                ContractOperatorGroup grptemp = new ContractOperatorGroup
                {
                    RecId = 0,
                    State = BelteTix.Data.State.Modified,
                    OperatorGroupId = operatorlerGr[mrk]
                };
          
                cpx.ContractOperatorGroups.Add(grptemp);
                string operasyongrp = BelteTixMain.OperatorPriceGroupList.Where(x => x.RecId == operatorlerGr[mrk]).FirstOrDefault().Code;
                if (!string.IsNullOrEmpty(operasyongrp))
                    sbOp.Append(operasyongrp + ",");
               
            }
            // Every operator whose OperatorGroupId is among the chosen groups is added to oprlist
            // unless it is already there. An operator with no group counts as group 0.
            if (operatorlerGr != null)
            {
                secilenlerGr.AddRange(operatorlerGr);
                oprlist2 = BelteTixMain.operatorList.Where(x => secilenlerGr.Contains(x.OperatorGroupId.GetValueOrDefault())).Select(x => x.RecId).ToList();
                foreach (int item in oprlist2)
                {
                    if (!oprlist.Any(x => x == item))
                    {
                        oprlist.Add(item);
                    }
                }
        
            }
            if (sbOp.Length > 0)
            {
                cpx.GroupRemark = sbOp.ToString().TrimEnd(new char[] { ',' });
            }

            sbOp.Clear();
            List<int> marketIdler = contractpricecopy.GetMarketList;
            List<int> secilenler = new List<int>();
            // Operators whose MarketId is among the chosen markets are merged into oprlist the
            // same way. So oprlist ends up as the union of the direct picks, the group members and
            // the market members, with no repeats.
            if (marketIdler != null)
            {
                secilenler.AddRange(marketIdler);
                oprlist2 = BelteTixMain.operatorList.Where(x => secilenler.Contains(x.MarketId.GetValueOrDefault())).Select(x => x.RecId).ToList();
                foreach (int item in oprlist2)
                {
                    if (!oprlist.Any(x => x == item))
                    {
                        oprlist.Add(item);
                    }
                }

            }

            // Each chosen market becomes a ContractMarket with its Market reference set to null
            // and only MarketId filled. Its code is appended even when empty, unlike the operator
            // and group codes.
            for (int mrk = 0; mrk < marketIdler.Count; mrk++)
            {
                ContractMarket grptemp = new ContractMarket
                {
                    RecId = 0,
                    State = BelteTix.Data.State.Modified,
                    Market = null,
                    MarketId = marketIdler[mrk]
                                    
                };
            
                cpx.ContractMarkets.Add(grptemp);
              
                string marketcode = BelteTixMain.MarketList.Where(x => x.RecId == marketIdler[mrk]).FirstOrDefault().Code;
                sbOp.Append(marketcode + ",");
            }
            if (sbOp.Length > 0)
            {
                cpx.MarketRemark = sbOp.ToString().TrimEnd(new char[] { ',' });
            }
           

            // One ContractOperatorList row is built for each distinct operator id gathered above.
            // ContractId is set to the source contract's RecId.
            foreach (int item in oprlist)
            {
                ContractOperatorList op = new ContractOperatorList();
                op.OperatorId = item;
                op.ContractId = cont.RecId;
                op.State = State.Modified;
                cpx.ContractOperatorLists.Add(op);
            }

            // Only BoardId and MainBoard are carried over for each board cost; no other field of
            // the source board cost is copied.
            foreach (BoardCost bc in baskosts)
            {
                BoardCost bc2 = new BoardCost();
                bc2.State = State.Modified;
                bc2.BoardId = bc.BoardId;
                bc2.MainBoard = bc.MainBoard;
                cpx.BoardCosts.Add(bc2);
            }

            cpx.ContractRoomTypes = new List<BelteTix.Data.ContractRoomType>();
            List<int> roomList = new List<int>();
            List<ContractRoomView> contractRooms = new List<ContractRoomView>();
            // The placeholder id counter starts at int.MinValue and rises by one after each
            // period, accommodation type and room it numbers. Parents and children can then be
            // linked in memory before the import.
            int indexof = int.MinValue;
            // Each row of the dialog's room grid gives a ContractRoomTypeId to copy and its price
            // changes. A cell whose text is empty counts as 0; any other value is cast straight to
            // double.
            foreach (DataRow item in contractpricecopy.ReturnRoomDetailByRow)
            {
                roomList.Add((int)item["ContractRoomTypeId"]);
                // In period mode the row is split into one ContractRoomView per column index, from
                // 1 up to PeriodCount minus 1. Each view reads the ColPeriodPercentN,
                // ColPeriodAdultN and ColPeriodChildN columns for its index N.
                if (contractpricecopy.PeriodPrice)
                {
                    for (int ind = 1; ind < contractpricecopy.PeriodCount; ind++)
                    {

                        ContractRoomView roomView = new ContractRoomView();
                        roomView.Percent = item["ColPeriodPercent"+ind.ToString()].ToString() == string.Empty ? 0d : (double)item["ColPeriodPercent"+ind.ToString()];
                        roomView.Amount = item["ColPeriodAdult"+ind.ToString()].ToString() == string.Empty ? 0d : (double)item["ColPeriodAdult"+ind.ToString()];
                        roomView.ChildAmount = item["ColPeriodChild"+ind.ToString()].ToString() == string.Empty ? 0d : (double)item["ColPeriodChild"+ind.ToString()];
                        roomView.Colindex = ind;
                        roomView.ContractRoomTypeId = (int)item["ContractRoomTypeId"];
                        roomView.hotelRoomTypeId = (int)item["hotelRoomTypeId"];
                        roomView.RoomTypeId = (int)item["RoomTypeId"];
                        contractRooms.Add(roomView);
                    }
                }
                else
                {
                    // Without period prices only column 1 is read, and that single entry applies
                    // to every period of the room.
                    ContractRoomView roomView = new ContractRoomView();
                    roomView.Percent = item["ColPeriodPercent1"].ToString() == string.Empty ? 0d : (double)item["ColPeriodPercent1"];
                    roomView.Amount = item["ColPeriodAdult1"].ToString() == string.Empty ? 0d : (double)item["ColPeriodAdult1"];
                    roomView.ChildAmount = item["ColPeriodChild1"].ToString() == string.Empty ? 0d : (double)item["ColPeriodChild1"];
                    roomView.Colindex = 1;
                    roomView.ContractRoomTypeId = (int)item["ContractRoomTypeId"];
                    roomView.hotelRoomTypeId = (int)item["hotelRoomTypeId"];
                    roomView.RoomTypeId = (int)item["RoomTypeId"];
                    contractRooms.Add(roomView);
                }
            }
            // Only source room types whose RecId was listed in the grid are copied. The rest of
            // the source contract's room types are left out.
            foreach (var room in cont.ContractRoomTypes.Where(x => roomList.Contains(x.RecId)).ToList())
            {
                ContractRoomType newRoom = new ContractRoomType();
                newRoom.MaxAdult = room.MaxAdult;
                newRoom.MaxChildren = room.MaxChildren;
                newRoom.MaxGuest = room.MaxGuest;
                newRoom.MinPaidAdult = room.MinPaidAdult;
                newRoom.State = State.Modified;
                // The new room's RecId is a placeholder from the counter. Its periods and
                // accommodation types store it as ContractRoomTypeId.
                newRoom.RecId = indexof;
                newRoom.AccommodationTypes = new List<BelteTix.Data.AccommodationType>();
                newRoom.ContractPeriods = new List<BelteTix.Data.ContractPeriod>();
                newRoom.HotelRoomTypeId = room.HotelRoomTypeId;
                newRoom.BuySale = (short)ıssale;
                newRoom.StayDay = room.StayDay;
              

                // For a copy to another hotel, the source room's RoomTypeId is matched against the
                // target hotel's room types. When the target has none, a room type with zero
                // capacity limits is created on the server and added to outroomlist, so later
                // rooms of the same type reuse it. If that call returns an error, the room is
                // skipped and not added to the copy.
                if (isbuycontract)
                {
                    var roomid = roomlist.Where(x => x.RecId == room.HotelRoomTypeId).FirstOrDefault();
                    var outroom = outroomlist.Where(x => x.RoomTypeId == roomid.RoomTypeId).FirstOrDefault();
                    if (outroom == null)
                    {
                        BelteTix.Data.HotelRoomType htroom = new BelteTix.Data.HotelRoomType();
                        htroom.State = BelteTix.Data.State.Modified;
                        htroom.RoomTypeId = roomid.RoomTypeId;
                        htroom.HotelId = otel;
                        htroom.MaxAdult = 0;
                        htroom.MaxChildren = 0;
                        htroom.MaxGuest = 0;
                        htroom.MinPaidAdult = 0;
                        htroom.Remark = roomid.Remark;
                        returnMessage rm = BelteTixMain.rClient.UpdateHotelRoomType(htroom);
                        if (rm.ErrorType == 0)
                        {
                            htroom.RecId = rm.RecId;
                            newRoom.HotelRoomTypeId = htroom.RecId;
                            outroomlist.Add(htroom);
                        }
                        else
                            continue;
                    }
                    else
                    {
                        newRoom.HotelRoomTypeId = outroom.RecId;
                    }
                }

                // In single-price mode the percent and amount are set once per room here. A zero
                // Percent or Amount in the view leaves that value at 0.
                double prc1 = 0;
                double prc = 0;
                double prcotherchild = 0;
                if (!contractpricecopy.PeriodPrice)
                {
                    var conpricecontractemptyandbasic = contractRooms.FindIndex(x=>x.ContractRoomTypeId == room.RecId);
                    if (conpricecontractemptyandbasic > -1)
                    {
                        if (contractRooms[conpricecontractemptyandbasic].Percent != 0)
                        {
                            prc1 = contractRooms[conpricecontractemptyandbasic].Percent;

                        }
                        if (contractRooms[conpricecontractemptyandbasic].Amount != 0)
                        {
                            prc = contractRooms[conpricecontractemptyandbasic].Amount;
                            prcotherchild = contractRooms[conpricecontractemptyandbasic].ChildAmount;
                        }
                    }
                }
                double? beforemarkup = new double?(0);
                int say = 1;
                // say counts the room's periods from 1 in their stored order. It is matched
                // against the grid column index, so the first period takes column 1, the second
                // column 2, and so on.
                foreach (BelteTix.Data.ContractPeriod cp in room.ContractPeriods)
                {

                    BelteTix.Data.ContractPeriod newPeriod = new BelteTix.Data.ContractPeriod();
                    newPeriod.BeginDate = cp.BeginDate;
                    newPeriod.EndDate = cp.EndDate;
                    newPeriod.RecId = indexof;
                    newPeriod.State = BelteTix.Data.State.Modified;
                    newPeriod.AccommodationType = cp.AccommodationType;
                    newPeriod.BasicRoomPrice = cp.BasicRoomPrice;
                    if (contractpricecopy.PeriodPrice)
                    {
                        // In period mode a zero Percent or Amount in the matching view does not
                        // reset prc1 or prc. The earlier value stays in force, including one set
                        // for a previous period.
                        var conprice = contractRooms.FindIndex(x => x.ContractRoomTypeId == room.RecId && x.Colindex == say);

                        if (conprice > -1)
                        {
                            if (contractRooms[conprice].Percent != 0)
                            {
                                prc1 = contractRooms[conprice].Percent;

                            }
                            if (contractRooms[conprice].Amount != 0)
                            {
                                prc = contractRooms[conprice].Amount;
                                prcotherchild = contractRooms[conprice].ChildAmount;
                            }
                        }
                    }
                    // The percent is applied before the amount, and each step is rounded by
                    // roundtype: 0 leaves the value as is, 1 takes the ceiling, 2 the floor, and 3
                    // rounds half away from zero. For example, a base of 95 with 7 percent gives
                    // 101.65, which is 101.65, 102, 101 or 102 for types 0 to 3.
                    if (prc1 != 0)
                    {
                        if (roundtype == 0)
                            beforemarkup = (double)newPeriod.BasicRoomPrice + (newPeriod.BasicRoomPrice * prc1 / 100);
                        if (roundtype == 1)
                            beforemarkup = Math.Ceiling((double)newPeriod.BasicRoomPrice + (((double)newPeriod.BasicRoomPrice * prc1) / 100d));
                        if (roundtype == 2)
                            beforemarkup = Math.Floor((double)newPeriod.BasicRoomPrice + (((double)newPeriod.BasicRoomPrice * prc1) / 100d));
                        if (roundtype == 3)
                            beforemarkup = Math.Round((double)newPeriod.BasicRoomPrice + (((double)newPeriod.BasicRoomPrice * prc1) / 100d), MidpointRounding.AwayFromZero);
                        newPeriod.BasicRoomPrice = beforemarkup;
                    }
                    // The amount is added to the already marked-up base. For example, 110 after a
                    // 10 percent rise plus an amount of 5 gives 115.
                    if (prc != 0)
                    {
                        if (roundtype == 0)
                            beforemarkup = newPeriod.BasicRoomPrice + prc;
                        if (roundtype == 1)
                            beforemarkup = Math.Ceiling((double)newPeriod.BasicRoomPrice + prc);
                        if (roundtype == 2)
                            beforemarkup = Math.Floor((double)newPeriod.BasicRoomPrice + prc);
                        if (roundtype == 3)
                            beforemarkup = Math.Round((double)newPeriod.BasicRoomPrice + prc, MidpointRounding.AwayFromZero);
                        newPeriod.BasicRoomPrice = beforemarkup;
                    }
                    // Without-price copies keep the periods and dates but set every base price to
                    // 0. Price rows are also skipped below.
                    if (IsWithoudPrice)
                    {
                        newPeriod.BasicRoomPrice = 0;
                    }
                    // Each period is linked to its new room through the room's placeholder id and
                    // starts with an empty price list.
                    newPeriod.ContractRoomTypeId = newRoom.RecId;
                    newPeriod.ContractRoomPrices = new List<BelteTix.Data.ContractRoomPrice>();
                    newRoom.ContractPeriods.Add(newPeriod);
                    indexof++;
                    say++;

                }
                // Accommodation types are copied field by field, including the child age ranges
                // and child percents. Each one gets its own placeholder id, which its copied
                // prices use as AccommodationTypeId.
                foreach (BelteTix.Data.AccommodationType acc in room.AccommodationTypes)
                {
                    BelteTix.Data.AccommodationType newAcc = new BelteTix.Data.AccommodationType();
                    newAcc.Adult = acc.Adult;
                    newAcc.Child = acc.Child;
                    newAcc.Child1Begin = acc.Child1Begin;
                    newAcc.Child1End = acc.Child1End;
                    newAcc.Child2Begin = acc.Child2Begin;
                    newAcc.Child2End = acc.Child2End;
                    newAcc.Child3Begin = acc.Child3Begin;
                    newAcc.Child3End = acc.Child3End;
                    newAcc.Child4Begin = acc.Child4Begin;
                    newAcc.Child4End = acc.Child4End;
                    newAcc.Child5Begin = acc.Child5Begin;
                    newAcc.Child5End = acc.Child5End;
                    newAcc.Child6Begin = acc.Child6Begin;
                    newAcc.Child6End = acc.Child6End;
                    newAcc.ChildInfo = acc.ChildInfo;
                    newAcc.Value = acc.Value;
                    newAcc.Multiplier = acc.Multiplier;
                    newAcc.Child1Percent = acc.Child1Percent;
                    newAcc.Child2Percent = acc.Child2Percent;
                    newAcc.Child3Percent = acc.Child3Percent;
                    newAcc.Child4Percent = acc.Child4Percent;
                    newAcc.Child5Percent = acc.Child5Percent;
                    newAcc.Child6Percent = acc.Child6Percent;
                    newAcc.State = State.Modified;
                    newAcc.RecId = indexof;
                    newAcc.ContractRoomPrices = new List<BelteTix.Data.ContractRoomPrice>();
                    newAcc.ContractRoomTypeId = newRoom.RecId;
                    // Price rows are copied only when special prices were chosen and the copy is
                    // not without price.
                    if (spec && !IsWithoudPrice)
                    {
                        foreach (BelteTix.Data.ContractRoomPrice rp in acc.ContractRoomPrices)
                        {
                            // cp is the source period that the price row points to. index is that
                            // period's position in the room's list, so index+1 matches the grid
                            // column number used for the periods above.
                            BelteTix.Data.ContractPeriod cp = room.ContractPeriods.Where(x => x.RecId == rp.ContractPeriodId).FirstOrDefault();
                            BelteTix.Data.ContractRoomPrice crpnew = new BelteTix.Data.ContractRoomPrice();

                            int index = room.ContractPeriods.FindIndex(x => x.RecId == rp.ContractPeriodId);
                            if (contractpricecopy.PeriodPrice)
                            {
                                int conpricecontract = contractRooms.FindIndex(x=>x.ContractRoomTypeId == room.RecId && x.Colindex == index+1);

                                if (conpricecontract > -1)
                                {
                                    if (contractRooms[conpricecontract].Percent != 0)
                                    {
                                        prc1 = contractRooms[conpricecontract].Percent;

                                    }
                                    if (contractRooms[conpricecontract].Amount != 0)
                                    {
                                        prc = contractRooms[conpricecontract].Amount;
                                        prcotherchild = contractRooms[conpricecontract].ChildAmount;
                                    }
                                }
                            }

                            // The copied period is found by matching begin and end dates, because
                            // the new periods carry placeholder ids rather than the source ids.
                            // This is why periods must be built before the accommodation loop
                            // runs.
                            BelteTix.Data.ContractPeriod cpy = newRoom.ContractPeriods.Where(x => x.BeginDate == cp.BeginDate && x.EndDate == cp.EndDate).FirstOrDefault();
                            if (cpy != null)
                                crpnew.ContractPeriodId = cpy.RecId;
                            crpnew.AccommodationTypeId = newAcc.RecId;
                            crpnew.Value = rp.Value;
                            // The multiplier is the price row's ratio to its period base, rounded
                            // to two places. For example, 180 against a base of 100 gives 1.8. If
                            // either value is not positive, the multiplier is 1.
                            if (rp.RoomPrice > 0 && cp.BasicRoomPrice > 0)
                            {
                                crpnew.Multiplier = Math.Round((double)rp.RoomPrice / (double)cp.BasicRoomPrice, 2);

                            }
                            else
                                crpnew.Multiplier = 1;


                            crpnew.RoomPrice = rp.RoomPrice;
                            // beforemarkup is reset for each price row, so no value from a period
                            // or an earlier row carries into this calculation.
                            beforemarkup = new double?(0);
                            // When priceMarkup is 1 the source room price is repriced directly.
                            // The percent is taken of the source price rp.RoomPrice, and the
                            // result is rounded by roundtype.
                            if (priceMarkup == 1)
                            {
                                if (prc1 != 0)
                                {
                                    if (roundtype == 0)
                                        beforemarkup = (double)crpnew.RoomPrice + ((rp.RoomPrice * prc1) / 100);
                                    if (roundtype == 1)
                                        beforemarkup = Math.Ceiling((double)crpnew.RoomPrice + (((double)rp.RoomPrice * prc1) / 100d));
                                    if (roundtype == 2)
                                        beforemarkup = Math.Floor((double)crpnew.RoomPrice + (((double)rp.RoomPrice * prc1) / 100d));
                                    if (roundtype == 3)
                                        beforemarkup = Math.Round((double)crpnew.RoomPrice + (((double)rp.RoomPrice * prc1) / 100d), MidpointRounding.AwayFromZero);
                                    crpnew.RoomPrice = beforemarkup;
                                }
                                // The amount is scaled by occupancy: Adult times prc plus Child
                                // times the child amount. For example, 2 adults at 5 and 1 child
                                // at 3 add 13 to the price.
                                if (prc != 0)
                                {
                                    if (roundtype == 0)
                                        beforemarkup = (double)crpnew.RoomPrice + ((double?)newAcc.Adult * prc) + prcotherchild * newAcc.Child.GetValueOrDefault();
                                    if (roundtype == 1)
                                        beforemarkup = Math.Ceiling((double)crpnew.RoomPrice + Convert.ToDouble((double?)newAcc.Adult * prc + prcotherchild * newAcc.Child.GetValueOrDefault()));
                                    if (roundtype == 2)
                                        beforemarkup = Math.Floor((double)crpnew.RoomPrice + Convert.ToDouble((double?)newAcc.Adult * prc + prcotherchild * newAcc.Child.GetValueOrDefault()));
                                    if (roundtype == 3)
                                        beforemarkup = Math.Round((double)crpnew.RoomPrice + Convert.ToDouble((double?)newAcc.Adult * prc + prcotherchild * newAcc.Child.GetValueOrDefault()), MidpointRounding.AwayFromZero);
                                    crpnew.RoomPrice = beforemarkup;

                                }
                                if (prc1 == 0 && prc == 0 && prcotherchild > 0)
                                {
                                    crpnew.RoomPrice = crpnew.RoomPrice + prcotherchild * newAcc.Child.GetValueOrDefault();

                                }

                            }
                            // When priceMarkup is 0, the price keeps its ratio to the period base.
                            // The source ratio, rounded to two places, is multiplied by the new
                            // period's base, so 180 over 100 with a new base of 110 gives 198.
                            // Type 3 here uses Math.Round with its default midpoint rule, and
                            // nothing is set when the source base is not above 0.
                            if (priceMarkup == 0)
                            {
                                beforemarkup = new double?(0);
                                double? p2 = cp.BasicRoomPrice;
                                double sample = (double)p2.Value;
                                if (sample > 0)
                                {
                                    double doub = (double)rp.RoomPrice / sample;
                                    doub = Math.Round((double)doub, 2);
                                    double? cp2doub = cpy.BasicRoomPrice;
                                    beforemarkup = new double?(doub * (double)cp2doub.Value);

                                    if (roundtype == 0)
                                        crpnew.RoomPrice = beforemarkup;
                                    if (roundtype == 1)
                                        crpnew.RoomPrice = Math.Ceiling((double)beforemarkup);
                                    if (roundtype == 2)
                                        crpnew.RoomPrice = Math.Floor((double)beforemarkup);

                                    if (roundtype == 3)
                                        crpnew.RoomPrice = Math.Round((double)beforemarkup);
                                }

                            }
                            crpnew.State = State.Modified;
                            newAcc.ContractRoomPrices.Add(crpnew);
                        }

                    }
                    // The accommodation type is added even when no price rows were copied for it.
                    // The counter then moves on so the next accommodation type gets a new id.
                    newRoom.AccommodationTypes.Add(newAcc);
                    indexof++;
                }
                cpx.ContractRoomTypes.Add(newRoom);
                indexof++;

            }
            // The copy takes ıssale as its BuySale. When ıssale is 1 it also records the source
            // contract as BuyContractId.
            cpx.BuySale = (short)ıssale;
            if (ıssale == 1)
                cpx.BuyContractId = cont.RecId;
            // The whole graph is sent in a single ImportContract call. A nonzero ErrorType shows
            // the server message. The contract list is refreshed either way before the wait form
            // closes.
            returnMessage rm2 = BelteTixMain.rClient.ImportContract(cpx);
            if (rm2.ErrorType != 0)
            {
                XtraMessageBox.Show(rm2.Message);
            }
            RefreshContracts();
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }
    }
}
