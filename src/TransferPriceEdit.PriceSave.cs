/*
 * Saves the transfer price edited on this form on a bar button click. Checked rows of the market,
 * operator, group, excluded-operator, arrival and departure grids become child rows of oTransfer
 * flagged New, Update or Deleted, and also become code remarks. A single id list of operators
 * reached through markets, groups or direct choice decides which operator list rows survive. End
 * dates are moved to the end of their day, the server checks for an existing price, and then the
 * whole graph is saved. When checkEdit1 is ticked and the record is new, a mirrored record with
 * directions swapped is saved. On success the open TransferPriceList is refreshed and the form
 * closes.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TransferPriceEdit : XtraForm
    {
        /// <summary>
        /// The whole save runs in one pass, and the order matters. Child collections are reconciled
        /// first and remarks and states settled. Then a RecId of 0 forces New and dates are padded.
        /// Only after all that do the server calls run, with the progress worker running alongside
        /// them.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Pushes any edit still pending in the bound controls into the data source. Without
            // it, a value still being typed into a focused field could be missing from what is
            // saved.
            TransferSource.EndEdit();
            // Detaching the handler keeps the many property assignments below from raising into
            // oTransfer_PropertyChanged.
            oTransfer.PropertyChanged -= new PropertyChangedEventHandler(oTransfer_PropertyChanged);
            // A form opened for a new record starts as New. Later steps may set Update, but the
            // RecId check near the end puts a never-saved record back to New.
            if (islem == islemTipi.Yeni)
            {
                oTransfer.State = State.New;
            }

            // dt collects every operator id the price reaches through markets, direct operators
            // and groups. Excluded operators are taken out of it later, and it then decides which
            // TransferPriceOperatorLists rows stay. secilenler holds the checked ids of the grid
            // being processed and is reused for the arrival and departure passes.
            List<int> dt = new List<int>();
            List<int> secilenler = new List<int>();

            StringBuilder sb = new StringBuilder();
            // Only rows with Check set count. Their codes are joined in grid order with a trailing
            // comma that TrimEnd strips. For example, checked codes A and B give "A,B," and then
            // "A,B".
            var request = marketView.Where(r => r.Check).ToList();
            foreach (var item in request)
            {
                if (item != null)
                {
                    secilenler.Add(item.RecId);
                    sb.Append(item.Code);
                    sb.Append(',');
                }
            }
            if (sb.Length > 0)
            {
                // State turns to Update only when the joined codes differ from the stored remark.
                // With nothing checked, the remark is emptied, and a record that already has a
                // RecId is marked Update even if its remark was already empty.
                if (oTransfer.MarketRemark != sb.ToString().TrimEnd(','))
                    oTransfer.State = State.Update;
                oTransfer.MarketRemark = (sb.ToString().TrimEnd(','));
            }
            else
            {
                oTransfer.MarketRemark = string.Empty;
                if(oTransfer.RecId>0)
                    oTransfer.State = State.Update;
            }

            // Existing market rows whose MarketId is no longer checked are flagged Deleted so the
            // server can remove them. They stay in the collection for now.
            foreach (var item in oTransfer.TransferPriceMarkets)
            {
                if (!secilenler.Contains(Convert.ToInt32(item.MarketId)))
                {
                    item.State = State.Deleted;

                }
            }

            // Rows flagged Deleted that have RecId 0 were never saved, so they are dropped instead
            // of being sent. ToList takes a snapshot because removing from a List while it is
            // being enumerated throws.
            foreach (TransferPriceMarket removeItem in oTransfer.TransferPriceMarkets.ToList())
            {
                if (removeItem.State == State.Deleted && removeItem.RecId == 0)
                {
                    oTransfer.TransferPriceMarkets.Remove(removeItem);
                }
            }

            // For each checked market, a link row is added if none exists. Every operator in
            // BelteTixMain.operatorList whose MarketId matches is pushed into dt and given a
            // TransferPriceOperatorLists row. The FirstOrDefault lookup keeps one list row per
            // operator even when the operator is also reached directly or through a group.
            foreach (var marketId in secilenler)
            {
                var oSira = oTransfer.TransferPriceMarkets.Where(cl => cl.MarketId == marketId).FirstOrDefault();
                if (oSira == null)
                {
                    TransferPriceMarket newItem = new TransferPriceMarket();
                    newItem.MarketId = marketId;
                    newItem.State = State.New;
                    oTransfer.TransferPriceMarkets.Add(newItem);
                }
                var opSecilen = BelteTixMain.operatorList.Where(r => r.MarketId == marketId).Select(r => r.RecId).ToList();
                foreach (var id in opSecilen)
                {
                    dt.Add(id);
                    var operatorItem = oTransfer.TransferPriceOperatorLists.Where(r => r.OperatorId == id).FirstOrDefault();
                    if (operatorItem == null)
                    {
                        TransferPriceOperatorList newOperatorItem = new TransferPriceOperatorList();
                        newOperatorItem.OperatorId = id;
                        // TransferPriceID takes oTransfer.RecId, which is 0 for a record not yet
                        // saved.
                        newOperatorItem.TransferPriceID = oTransfer.RecId;
                        newOperatorItem.State = State.New;
                        oTransfer.TransferPriceOperatorLists.Add(newOperatorItem);
                    }
                }
            }


            // Operators checked directly in oView follow the same pattern. Their codes go to
            // OperatorRemark, unchecked TransferPriceOperators rows are flagged Deleted, unsaved
            // deleted ones are dropped, and missing ones are added.
            List<int> opList = new List<int>();

            StringBuilder operatorSb = new StringBuilder();
            var operatorRequest = oView.Where(r => r.Check).ToList();
            foreach (var item in operatorRequest)
            {
                if (item != null)
                {
                    opList.Add(item.RecId);
                    operatorSb.Append(item.Code);
                    operatorSb.Append(',');
                }
            }
            if (operatorSb.Length > 0)
            {
                if (oTransfer.OperatorRemark != operatorSb.ToString().TrimEnd(','))
                    oTransfer.State = State.Update;
                oTransfer.OperatorRemark = (operatorSb.ToString().TrimEnd(','));
            }
            else
            {
                oTransfer.OperatorRemark = string.Empty;
                if (oTransfer.RecId > 0)
                    oTransfer.State = State.Update;
            }
            foreach (var item in oTransfer.TransferPriceOperators)
            {
                if (!opList.Contains(Convert.ToInt32(item.OperatorId)))
                {
                    item.State = State.Deleted;
                }
            }


            // Unsaved operator rows are dropped for the same reason as market rows, and ToList
            // again guards the enumeration.
            foreach (TransferPriceOperator removeItem in oTransfer.TransferPriceOperators.ToList())
            {
                if (removeItem.State == State.Deleted && removeItem.RecId == 0)
                {
                    oTransfer.TransferPriceOperators.Remove(removeItem);
                }
            }
            foreach (var opId in opList)
            {
                var oSira = oTransfer.TransferPriceOperators.Where(cl => cl.OperatorId == opId).FirstOrDefault();
                if (oSira == null)
                {
                    TransferPriceOperator newItem = new TransferPriceOperator();
                    newItem.OperatorId = opId;
                    newItem.TransferPriceID = oTransfer.RecId;
                    newItem.State = State.New;
                    oTransfer.TransferPriceOperators.Add(newItem);
                }
                // Directly chosen operators also go into dt, so they keep their
                // TransferPriceOperatorLists row even when no checked market or group covers them.
                dt.Add(opId);
                var newOperatorItem = oTransfer.TransferPriceOperatorLists.Where(r => r.OperatorId == opId).FirstOrDefault();
                if (newOperatorItem == null)
                {
                    TransferPriceOperatorList newOperatorItem2 = new TransferPriceOperatorList();
                    newOperatorItem2.OperatorId = opId;
                    newOperatorItem2.TransferPriceID = oTransfer.RecId;
                    newOperatorItem2.State = State.New;
                    oTransfer.TransferPriceOperatorLists.Add(newOperatorItem2);
                }
            }


            // Operator groups checked in operatorGroupView go through the same steps, writing
            // GroupRemark and TransferPriceOperatorGroups.
            List<int> opListg = new List<int>();

            StringBuilder operatorSbg = new StringBuilder();
            var operatorRequestg = operatorGroupView.Where(r => r.Check).ToList();
            foreach (var item in operatorRequestg)
            {
                if (item != null)
                {
                    opListg.Add(item.RecId);
                    operatorSbg.Append(item.Code);
                    operatorSbg.Append(',');
                }
            }
            if (operatorSbg.Length > 0)
            {
                if (oTransfer.GroupRemark != operatorSbg.ToString().TrimEnd(','))
                    oTransfer.State = State.Update;
                oTransfer.GroupRemark = (operatorSbg.ToString().TrimEnd(','));
            }
            else
            {
                oTransfer.GroupRemark = string.Empty;
                if (oTransfer.RecId > 0)
                    oTransfer.State = State.Update;
            }
            foreach (var item in oTransfer.TransferPriceOperatorGroups)
            {
                if (!opListg.Contains(Convert.ToInt32(item.GroupId)))
                {
                    item.State = State.Deleted;
                }
            }


            foreach (TransferPriceOperatorGroup removeItem in oTransfer.TransferPriceOperatorGroups.ToList())
            {
                if (removeItem.State == State.Deleted && removeItem.RecId == 0)
                {
                    oTransfer.TransferPriceOperatorGroups.Remove(removeItem);
                }
            }
            foreach (var opId in opListg)
            {
                var oSira = oTransfer.TransferPriceOperatorGroups.Where(cl => cl.GroupId == opId).FirstOrDefault();
                if (oSira == null)
                {
                    TransferPriceOperatorGroup newItem = new TransferPriceOperatorGroup();
                    newItem.GroupId = opId;
                    newItem.TransferPriceID = oTransfer.RecId;
                    newItem.State = State.New;
                    oTransfer.TransferPriceOperatorGroups.Add(newItem);
                }
                // Every operator whose OperatorGroupId is the checked group joins dt and gets a
                // list row, so a group expands into its operators just as a market does.
                var opSecilenler = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == opId).Select(r => r.RecId).ToList();
                foreach (var id in opSecilenler)
                {
                    dt.Add(id);
                    var oSint = oTransfer.TransferPriceOperatorLists.Where(r => r.OperatorId == id).FirstOrDefault();
                    if (oSint == null)
                    {
                        TransferPriceOperatorList newOperatorItem = new TransferPriceOperatorList();
                        newOperatorItem.OperatorId = id;
                        newOperatorItem.TransferPriceID = oTransfer.RecId;
                        newOperatorItem.State = State.New;
                        oTransfer.TransferPriceOperatorLists.Add(newOperatorItem);
                    }
                }
            }


            // Checked rows of haricView become TransferPriceOperatorDifs rows and are taken out of
            // dt. RemoveAll drops every copy, since an id may have been added once per market,
            // group and direct choice. Example: a market gives operators 5 and 6, operator 7 is
            // checked directly, and 6 is checked here. dt goes from 5, 6, 7 to 5, 7, and the list
            // row for 6 is flagged Deleted below, then dropped if it was only just added.
            List<int> hariciOperatorList = new List<int>();
            var hariciRequest = haricView.Where(r => r.Check).ToList();
            foreach (var oSira in hariciRequest)
            {
                if (oSira != null)
                {
                    hariciOperatorList.Add(oSira.RecId);
                    if (dt.Contains(oSira.RecId))
                    {
                        dt.RemoveAll(r => r == oSira.RecId);
                    }
                    // A dif row is added only when none with that OperatorId exists, so checking
                    // an already linked operator does not duplicate it.
                    if (!oTransfer.TransferPriceOperatorDifs.Any(r => r.OperatorId == oSira.RecId))
                    {
                        TransferPriceOperatorDif newOperatorItem = new TransferPriceOperatorDif();
                        newOperatorItem.OperatorId = oSira.RecId;
                        newOperatorItem.TransferPriceID = oTransfer.RecId;
                        newOperatorItem.State = State.New;
                        oTransfer.TransferPriceOperatorDifs.Add(newOperatorItem);
                    }
                }
            }

            // OperatorId must have a value on every dif row, because .Value throws on a null. Dif
            // rows whose operator is no longer checked in haricView are flagged Deleted.
            foreach (var item in oTransfer.TransferPriceOperatorDifs)
            {
                if (!hariciOperatorList.Contains(item.OperatorId.Value))
                {
                    item.State = State.Deleted;

                }
            }
            // Applies dt. Any operator list row not reached by a checked market, operator or
            // group, or one taken out as excluded, is flagged Deleted. OperatorId must be non-null
            // here as well.
            foreach (var item in oTransfer.TransferPriceOperatorLists)
            {
                if (!dt.Contains(item.OperatorId.Value))
                {
                    item.State = State.Deleted;
                }
            }
            foreach (TransferPriceOperatorList removeItem in oTransfer.TransferPriceOperatorLists.ToList())
            {
                if (removeItem.State == State.Deleted && removeItem.RecId == 0)
                {
                    oTransfer.TransferPriceOperatorLists.Remove(removeItem);
                }
            }
            // With PriceType 0, all detail rows are dropped from the record. Every entry of
            // oPriceDetail then has no matching row in the loop below and goes back in as Deleted.
            if (oTransfer.PriceType == 0 && oTransfer.TransferPriceDetails.Any())
            {
                oTransfer.TransferPriceDetails.Clear();
            }

            // Remaining detail rows go out as New with the parent id when RecId is 0. Otherwise
            // they go out as Update, whether or not they changed.
            foreach (var item in oTransfer.TransferPriceDetails)
            {
                if (item.RecId == 0)
                {
                    item.State = State.New;
                    item.TransferPriceId = oTransfer.RecId;
                }
                else
                {
                    item.State = State.Update;
                }
            }
            // Entries of oPriceDetail with no detail row of the same RecId are appended to
            // TransferPriceDetails flagged Deleted, so removed rows reach the server as deletions.
            foreach (var item in oPriceDetail)
            {
                var t = oTransfer.TransferPriceDetails.Where(cl => cl.RecId == item.RecId).FirstOrDefault();
                if (t == null)
                {
                    item.State = State.Deleted;
                    oTransfer.TransferPriceDetails.Add(item);
                }
            }

            // regionList gathers the region ids behind the arrival and departure region list rows.
            // It is filled from the arrival side, cleared, then filled again from the departure
            // side.
            List<int> regionList = new List<int>();

            // These locals take the checked rows from the fields of the same name; the this.
            // qualifier tells the fields apart from the locals.
            var arrivalTrasnferInfo = (from r in this.arrivalTrasnferInfo.Where(r => r.Check) select r).ToList();
            var departureTrasnferInfo = (from r in this.departureTrasnferInfo.Where(r => r.Check) select r).ToList();

            secilenler.Clear();
            foreach (var item in arrivalTrasnferInfo)
            {
                if (item != null)
                {
                    secilenler.Add(item.RecId);
                }
            }

            // radioFrom chooses what defines the arrival side. Index 0 uses SubregionList codes
            // and TransferArrivalSubRegions, 1 uses regionList codes and TransferArrivalRegions,
            // and 2 uses hotelList codes and TransferArrivalHotels. The remark is only rewritten
            // when at least one code matches, so with nothing checked ArrivalRegionRemark keeps
            // its previous value.
            if (radioFrom.SelectedIndex == 0)
            {
                // Codes come in SubregionList order, not check order. The string is built by
                // concatenation with a trailing comma that TrimEnd removes.
                var codes = BelteTixMain.SubregionList.Where(r => secilenler.Contains(r.RecId)).Select(r => r.Code).ToList();
                if (codes.Any())
                {
                    string applySubRegion = string.Empty;
                    codes.ForEach(r => applySubRegion += string.Format("{0},", r));
                    oTransfer.ArrivalRegionRemark = applySubRegion.TrimEnd(',');
                    oTransfer.State = State.Update;
                }

                foreach (var item in oTransfer.TransferArrivalSubRegions)
                {
                    if (!secilenler.Contains(Convert.ToInt32(item.SubRegionId)))
                    {
                        item.State = State.Deleted;

                    }
                }
                // Every row of the two kinds not picked is flagged Deleted, so only one kind stays
                // live on the record.
                oTransfer.TransferArrivalRegions.ForEach(r => r.State = State.Deleted);
                oTransfer.TransferArrivalHotels.ForEach(r => r.State = State.Deleted);
            }
            else if (radioFrom.SelectedIndex == 1)
            {
                var codes = BelteTixMain.regionList.Where(r => secilenler.Contains(r.RecId)).Select(r => r.RegionCode).ToList();
                if (codes.Any())
                {
                    string applySubRegion = string.Empty;
                    codes.ForEach(r => applySubRegion += string.Format("{0},", r));
                    oTransfer.ArrivalRegionRemark = applySubRegion.TrimEnd(',');
                    oTransfer.State = State.Update;
                }
                foreach (var item in oTransfer.TransferArrivalRegions)
                {
                    if (!secilenler.Contains(Convert.ToInt32(item.RegionId)))
                    {
                        item.State = State.Deleted;

                    }
                }
                oTransfer.TransferArrivalSubRegions.ForEach(r => r.State = State.Deleted);
                oTransfer.TransferArrivalHotels.ForEach(r => r.State = State.Deleted);
            }
            else if (radioFrom.SelectedIndex == 2)
            {
                var codes = BelteTixMain.hotelList.Where(r => secilenler.Contains(r.RecId)).Select(r => r.HotelCode).ToList();
                if (codes.Any())
                {
                    string applySubRegion = string.Empty;
                    codes.ForEach(r => applySubRegion += string.Format("{0},", r));
                    oTransfer.ArrivalRegionRemark = applySubRegion.TrimEnd(',');
                    oTransfer.State = State.Update;
                }
                foreach (var item in oTransfer.TransferArrivalHotels)
                {
                    if (!secilenler.Contains(Convert.ToInt32(item.HotelId)))
                    {
                        item.State = State.Deleted;

                    }
                }
                oTransfer.TransferArrivalSubRegions.ForEach(r => r.State = State.Deleted);
                oTransfer.TransferArrivalRegions.ForEach(r => r.State = State.Deleted);
            }

            // A row is added for each checked id that has none. In subregion mode, every region of
            // that subregion goes into regionList, so subregion 3 holding regions 10 and 11 yields
            // 10 and 11. In region mode the region itself goes in. In hotel mode nothing does, so
            // every TransferArrivalRegionLists row ends up flagged Deleted.
            foreach (var regionId in secilenler)
            {
                if (radioFrom.SelectedIndex == 0)
                {
                    var oSira = oTransfer.TransferArrivalSubRegions.Where(cl => cl.SubRegionId == regionId).FirstOrDefault();
                    if (oSira == null)
                    {
                        TransferArrivalSubRegion newItem = new TransferArrivalSubRegion();
                        newItem.SubRegionId = regionId;
                        newItem.State = State.New;
                        oTransfer.TransferArrivalSubRegions.Add(newItem);
                    }
                    var opSecilen = BelteTixMain.regionList.Where(r => r.SubRegionId == regionId).Select(r => r.RecId).ToList();
                    foreach (var r in opSecilen)
                    {
                        regionList.Add(r);
                    }
                }
                else if (radioFrom.SelectedIndex == 1)
                {
                    var oSira = oTransfer.TransferArrivalRegions.Where(cl => cl.RegionId == regionId).FirstOrDefault();
                    if (oSira == null)
                    {
                        TransferArrivalRegion newItem = new TransferArrivalRegion();
                        newItem.RegionId = regionId;
                        newItem.State = State.New;
                        oTransfer.TransferArrivalRegions.Add(newItem);
                    }
                    regionList.Add(regionId);
                }
                else if (radioFrom.SelectedIndex == 2)
                {
                    var oSira = oTransfer.TransferArrivalHotels.Where(cl => cl.HotelId == regionId).FirstOrDefault();
                    if (oSira == null)
                    {
                        TransferArrivalHotel newItem = new TransferArrivalHotel();
                        newItem.HotelId = regionId;
                        newItem.State = State.New;
                        oTransfer.TransferArrivalHotels.Add(newItem);
                    }
                }
            }
            // RegionId must have a value. Region list rows outside regionList are flagged Deleted,
            // unsaved ones are dropped, and missing ones are added with TransferPriceId set to the
            // parent's RecId.
            foreach (var item in oTransfer.TransferArrivalRegionLists)
            {
                if (!regionList.Contains(item.RegionId.Value))
                {
                    item.State = State.Deleted;
                }
            }

            foreach (TransferArrivalRegionList removeItem in oTransfer.TransferArrivalRegionLists.ToList())
            {
                if (removeItem.State == State.Deleted && removeItem.RecId == 0)
                {
                    oTransfer.TransferArrivalRegionLists.Remove(removeItem);
                }
            }

            foreach (var id in regionList)
            {
                dt.Add(id);
                var oSint = oTransfer.TransferArrivalRegionLists.Where(r => r.RegionId == id).FirstOrDefault();
                if (oSint == null)
                {
                    TransferArrivalRegionList newOperatorItem = new TransferArrivalRegionList();
                    newOperatorItem.RegionId = id;
                    newOperatorItem.TransferPriceId = oTransfer.RecId;
                    newOperatorItem.State = State.New;
                    oTransfer.TransferArrivalRegionLists.Add(newOperatorItem);
                }
            }

            // Both lists are emptied so the departure pass starts from its own checked rows only.
            regionList.Clear();
            secilenler.Clear();

            foreach (var item in departureTrasnferInfo)
            {
                if (item != null)
                {
                    secilenler.Add(item.RecId);
                }
            }

            // radioGroup2 drives the departure side with the same three modes and rules, writing
            // DepartureRegionRemark and the TransferDeparture collections.
            if (radioGroup2.SelectedIndex == 0)
            {
                var codes = BelteTixMain.SubregionList.Where(r => secilenler.Contains(r.RecId)).Select(r => r.Code).ToList();
                if (codes.Any())
                {
                    string applySubRegion = string.Empty;
                    codes.ForEach(r => applySubRegion += string.Format("{0},", r));
                    oTransfer.DepartureRegionRemark = applySubRegion.TrimEnd(',');
                    oTransfer.State = State.Update;
                }
                foreach (var item in oTransfer.TransferDepartureSubRegions)
                {
                    if (!secilenler.Contains(Convert.ToInt32(item.SubRegionId)))
                    {
                        item.State = State.Deleted;

                    }
                }
                oTransfer.TransferDepartureRegions.ForEach(r => r.State = State.Deleted);
                oTransfer.TransferDepartureHotels.ForEach(r => r.State = State.Deleted);
            }
            else if (radioGroup2.SelectedIndex == 1)
            {
                var codes = BelteTixMain.regionList.Where(r => secilenler.Contains(r.RecId)).Select(r => r.RegionCode).ToList();
                if (codes.Any())
                {
                    string applySubRegion = string.Empty;
                    codes.ForEach(r => applySubRegion += string.Format("{0},", r));
                    oTransfer.DepartureRegionRemark = applySubRegion.TrimEnd(',');
                    oTransfer.State = State.Update;
                }
                foreach (var item in oTransfer.TransferDepartureRegions)
                {
                    if (!secilenler.Contains(Convert.ToInt32(item.RegionId)))
                    {
                        item.State = State.Deleted;
                    }
                }
                oTransfer.TransferDepartureSubRegions.ForEach(r => r.State = State.Deleted);
                oTransfer.TransferDepartureHotels.ForEach(r => r.State = State.Deleted);
            }
            else if (radioGroup2.SelectedIndex == 2)
            {
                var codes = BelteTixMain.hotelList.Where(r => secilenler.Contains(r.RecId)).Select(r => r.HotelCode).ToList();
                if (codes.Any())
                {
                    string applySubRegion = string.Empty;
                    codes.ForEach(r => applySubRegion += string.Format("{0},", r));
                    oTransfer.DepartureRegionRemark = applySubRegion.TrimEnd(',');
                    oTransfer.State = State.Update;
                }
                foreach (var item in oTransfer.TransferDepartureHotels)
                {
                    if (!secilenler.Contains(Convert.ToInt32(item.HotelId)))
                    {
                        item.State = State.Deleted;

                    }
                }
                oTransfer.TransferDepartureSubRegions.ForEach(r => r.State = State.Deleted);
                oTransfer.TransferDepartureRegions.ForEach(r => r.State = State.Deleted);
            }

            // Expansion matches the arrival side: subregions contribute their regions, regions
            // contribute themselves, and hotels contribute nothing to regionList.
            foreach (var regionId in secilenler)
            {
                if (radioGroup2.SelectedIndex == 0)
                {
                    var oSira = oTransfer.TransferDepartureSubRegions.Where(cl => cl.SubRegionId == regionId).FirstOrDefault();
                    if (oSira == null)
                    {
                        TransferDepartureSubRegion newItem = new TransferDepartureSubRegion();
                        newItem.SubRegionId = regionId;
                        newItem.State = State.New;
                        oTransfer.TransferDepartureSubRegions.Add(newItem);
                    }
                    var opSecilen = BelteTixMain.regionList.Where(r => r.SubRegionId == regionId).Select(r => r.RecId).ToList();
                    foreach (var r in opSecilen)
                    {
                        regionList.Add(r);
                    }
                }
                else if (radioGroup2.SelectedIndex == 1)
                {
                    var oSira = oTransfer.TransferDepartureRegions.Where(cl => cl.RegionId == regionId).FirstOrDefault();
                    if (oSira == null)
                    {
                        TransferDepartureRegion newItem = new TransferDepartureRegion();
                        newItem.RegionId = regionId;
                        newItem.State = State.New;
                        oTransfer.TransferDepartureRegions.Add(newItem);
                    }
                    regionList.Add(regionId);
                }
                else if (radioGroup2.SelectedIndex == 2)
                {
                    var oSira = oTransfer.TransferDepartureHotels.Where(cl => cl.HotelId == regionId).FirstOrDefault();
                    if (oSira == null)
                    {
                        TransferDepartureHotel newItem = new TransferDepartureHotel();
                        newItem.HotelId = regionId;
                        newItem.State = State.New;
                        oTransfer.TransferDepartureHotels.Add(newItem);
                    }
                }
            }
            // Departure region list rows are reconciled against regionList in the same way as the
            // arrival ones.
            foreach (var item in oTransfer.TransferDepartureRegionLists)
            {
                if (!regionList.Contains(item.RegionId.Value))
                {
                    item.State = State.Deleted;
                }
            }

            foreach (TransferDepartureRegionList removeItem in oTransfer.TransferDepartureRegionLists.ToList())
            {
                if (removeItem.State == State.Deleted && removeItem.RecId == 0)
                {
                    oTransfer.TransferDepartureRegionLists.Remove(removeItem);
                }
            }

            foreach (var id in regionList)
            {
                var oSint = oTransfer.TransferDepartureRegionLists.Where(r => r.RegionId == id).FirstOrDefault();
                if (oSint == null)
                {
                    TransferDepartureRegionList newOperatorItem = new TransferDepartureRegionList();
                    newOperatorItem.RegionId = id;
                    newOperatorItem.TransferPriceId = oTransfer.RecId;
                    newOperatorItem.State = State.New;
                    oTransfer.TransferDepartureRegionLists.Add(newOperatorItem);
                }
            }

            // Any record with no RecId goes out as New, overriding Update flags set by the remark
            // steps above. This New state is also what lets the reverse copy below run.
            if (oTransfer.RecId == 0)
            {
                oTransfer.State = State.New;
            }

            // ValidEnd and EndDate must both have values. A value at midnight is moved to 23:59:59
            // of the same day so the end day is covered in full. Only hour and minute are
            // compared, so 00:00:30 is moved too, while 00:01 is left alone.
            var vEnd = oTransfer.ValidEnd.Value;
            if (vEnd.Hour == 0 && vEnd.Minute == 0)
                oTransfer.ValidEnd = new DateTime(vEnd.Year, vEnd.Month, vEnd.Day, 23, 59, 59);

            var sDate = oTransfer.EndDate.Value;
            if (sDate.Hour == 0 && sDate.Minute == 0)
                oTransfer.EndDate = new DateTime(sDate.Year, sDate.Month, sDate.Day, 23, 59, 59);

            // RunWorkerAsync throws if the worker is already running, hence the IsBusy check. The
            // worker runs beside the server calls that follow.
            if (!BelteTixMain.progresWorker.IsBusy)
            {
                BelteTixMain.progresWorker.RunWorkerAsync();
            }


            // The server is asked first whether this price clashes, and only
            // ErrorType.AlreadyExists stops the save. In that case the worker is stopped and the
            // message, passed through BelteTixMain.kelimeKontrol with the form name, is shown. The
            // form then stays open with its edits.
            var o = BelteTixMain.rClient.CheckTransferPriceState(oTransfer);
            if (o.ErrorType == ErrorType.AlreadyExists)
            {
                if (BelteTixMain.progresWorker.IsBusy)
                {
                    BelteTixMain.progresWorker.ReportProgress(0);
                    BelteTixMain.progresWorker.CancelAsync();
                }
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, o.Message));

                return;
            }

            // Sends oTransfer with all its flagged children. The reverse record is built only when
            // this save succeeded, checkEdit1 is ticked and the record is still in the New state.
            var result = BelteTixMain.rClient.UpdateTransferPrice(oTransfer);
            if (result.ErrorType == ErrorType.None && checkEdit1.Checked && oTransfer.State == State.New)
            {
                // The reverse record starts from what BelteTixMain.DataContractSerialization
                // returns for oTransfer. RecId 0 and State New make it a new record, and
                // CrossTransferPriceID ties it to the id returned by the first save.
                TransferPrice crossOperator = BelteTixMain.DataContractSerialization(oTransfer);
                crossOperator.State = State.New;
                crossOperator.RecId = 0;
                crossOperator.CrossTransferPriceID = result.RecId;
                crossOperator.BuySale = oTransfer.BuySale;
                // The reverse direction swaps From and To. Arrival and departure remarks, regions,
                // subregions, region lists and hotels are swapped the same way below.
                crossOperator.FromId = oTransfer.ToId;
                crossOperator.ToId = oTransfer.FromId;

                // Every child collection is replaced by an empty list and refilled below with
                // fresh rows. Each row gets RecId 0, State New, and a parent id taken from
                // crossOperator.RecId, which is 0 at this point.
                crossOperator.TransferPriceOperatorLists = new List<TransferPriceOperatorList>();
                crossOperator.TransferPriceOperators = new List<TransferPriceOperator>();
                crossOperator.TransferPriceMarkets = new List<TransferPriceMarket>();
                crossOperator.TransferPriceOperatorDifs = new List<TransferPriceOperatorDif>();
                crossOperator.TransferPriceOperatorGroups = new List<TransferPriceOperatorGroup>();
                crossOperator.TransferPriceDetails = new List<TransferPriceDetail>();
                crossOperator.TransferArrivalRegions = new List<TransferArrivalRegion>();
                crossOperator.TransferArrivalSubRegions = new List<TransferArrivalSubRegion>();
                crossOperator.TransferDepartureRegions = new List<TransferDepartureRegion>();
                crossOperator.TransferDepartureSubRegions = new List<TransferDepartureSubRegion>();
                crossOperator.TransferArrivalRegionLists = new List<TransferArrivalRegionList>();
                crossOperator.TransferDepartureRegionLists = new List<TransferDepartureRegionList>();
                crossOperator.TransferArrivalHotels = new List<TransferArrivalHotel>();
                crossOperator.TransferDepartureHotels = new List<TransferDepartureHotel>();
                crossOperator.ArrivalRegionRemark = oTransfer.DepartureRegionRemark;
                crossOperator.DepartureRegionRemark = oTransfer.ArrivalRegionRemark;

                // Operator, market, dif and group rows keep their ids unchanged, since none of
                // them depends on direction.
                foreach (var item in oTransfer.TransferPriceOperatorLists)
                {
                    crossOperator.TransferPriceOperatorLists.Add(new TransferPriceOperatorList()
                    {
                        RecId = 0,
                        OperatorId = item.OperatorId,
                        TransferPriceID = crossOperator.RecId,
                        State = State.New
                    });
                }

                foreach (var item in oTransfer.TransferPriceOperators)
                {
                    crossOperator.TransferPriceOperators.Add(new TransferPriceOperator()
                    {
                        RecId = 0,
                        OperatorId = item.OperatorId,
                        TransferPriceID = crossOperator.RecId,
                        State = State.New
                    });
                }

                foreach (var item in oTransfer.TransferPriceMarkets)
                {
                    crossOperator.TransferPriceMarkets.Add(new TransferPriceMarket()
                    {
                        RecId = 0,
                        MarketId = item.MarketId,
                        TransferPriceID = crossOperator.RecId,
                        State = State.New
                    });
                }

                foreach (var item in oTransfer.TransferPriceOperatorDifs)
                {
                    crossOperator.TransferPriceOperatorDifs.Add(new TransferPriceOperatorDif()
                    {
                        RecId = 0,
                        OperatorId = item.OperatorId,
                        TransferPriceID = crossOperator.RecId,
                        State = State.New
                    });
                }

                foreach (var item in oTransfer.TransferPriceOperatorGroups)
                {
                    crossOperator.TransferPriceOperatorGroups.Add(new TransferPriceOperatorGroup()
                    {
                        RecId = 0,
                        GroupId = item.GroupId,
                        TransferPriceID = crossOperator.RecId,
                        State = State.New
                    });
                }
                foreach (var item in oTransfer.TransferArrivalRegions)
                {
                    crossOperator.TransferDepartureRegions.Add(new TransferDepartureRegion()
                    {
                        RecId = 0,
                        RegionId = item.RegionId,
                        TransferPriceId = crossOperator.RecId,
                        State = State.New
                    });
                }
                foreach (var item in oTransfer.TransferDepartureRegions)
                {
                    crossOperator.TransferArrivalRegions.Add(new TransferArrivalRegion()
                    {
                        RecId = 0,
                        RegionId = item.RegionId,
                        TransferPriceId = crossOperator.RecId,
                        State = State.New
                    });
                }
                foreach (var item in oTransfer.TransferArrivalSubRegions)
                {
                    crossOperator.TransferDepartureSubRegions.Add(new TransferDepartureSubRegion()
                    {
                        RecId = 0,
                        SubRegionId = item.SubRegionId,
                        TransferPriceId = crossOperator.RecId,
                        State = State.New
                    });
                }
                foreach (var item in oTransfer.TransferDepartureSubRegions)
                {
                    crossOperator.TransferArrivalSubRegions.Add(new TransferArrivalSubRegion()
                    {
                        RecId = 0,
                        SubRegionId = item.SubRegionId,
                        TransferPriceId = crossOperator.RecId,
                        State = State.New
                    });
                }

                foreach (var item in oTransfer.TransferArrivalRegionLists)
                {
                    crossOperator.TransferDepartureRegionLists.Add(new TransferDepartureRegionList()
                    {
                        RecId = 0,
                        RegionId = item.RegionId,
                        TransferPriceId = crossOperator.RecId,
                        State = State.New
                    });
                }
                foreach (var item in oTransfer.TransferDepartureRegionLists)
                {
                    crossOperator.TransferArrivalRegionLists.Add(new TransferArrivalRegionList()
                    {
                        RecId = 0,
                        RegionId = item.RegionId,
                        TransferPriceId = crossOperator.RecId,
                        State = State.New
                    });
                }
                foreach (var item in oTransfer.TransferArrivalHotels)
                {
                    crossOperator.TransferDepartureHotels.Add(new TransferDepartureHotel()
                    {
                        RecId = 0,
                        HotelId = item.HotelId,
                        TransferPriceId = crossOperator.RecId,
                        State = State.New
                    });
                }
                foreach (var item in oTransfer.TransferDepartureHotels)
                {
                    crossOperator.TransferArrivalHotels.Add(new TransferArrivalHotel()
                    {
                        RecId = 0,
                        HotelId = item.HotelId,
                        TransferPriceId = crossOperator.RecId,
                        State = State.New
                    });
                }
                // Detail rows carry over only Price and the PaxCountBegin to PaxCountEnd range; no
                // other field of TransferPriceDetail is set here.
                foreach (var x in oTransfer.TransferPriceDetails)
                {
                    crossOperator.TransferPriceDetails.Add(new TransferPriceDetail()
                    {
                        Price = x.Price,
                        State = State.New,
                        TransferPriceId = crossOperator.RecId,
                        PaxCountBegin = x.PaxCountBegin,
                        PaxCountEnd = x.PaxCountEnd,
                    });
                }

                // result now holds the reverse save's outcome, so the error check below reports
                // that one. The first save has already succeeded by the time this line runs.
                result = BelteTixMain.rClient.UpdateTransferPrice(crossOperator);

            }
            // The worker is stopped on both outcomes: ReportProgress(0) first, then CancelAsync,
            // which only requests that the worker stop.
            if (BelteTixMain.progresWorker.IsBusy)
            {
                BelteTixMain.progresWorker.ReportProgress(0);
                BelteTixMain.progresWorker.CancelAsync();
            }
            // On failure the message is shown and the form stays open, with oTransfer keeping the
            // states set above.
            if (result.ErrorType != ErrorType.None)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, result.Message));
            }
            else
            {
                // On success, the first open TransferPriceList form, if any, is refreshed through
                // Yenile; break stops after one match.
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.GetType() == typeof(TransferPriceList))
                    {
                        TransferPriceList transferPriceList = (TransferPriceList)frm;
                        transferPriceList.Yenile();
                        break;
                    }
                }
                oTransfer.State = State.None;
                this.Close();
            }
        }
    }
}
