/*
 * Handles search and grid events for the ticket list form. A custom grid summary totals money
 * fields once per ticket record and leaves out rows with any cancelled passengers. A button in a
 * bar editor looks up a single ticket by ticket number or record id. It then reloads the one-day
 * tour date list and that date's tickets, focuses the found ticket and fills its detail lists.
 * While it does this, it detaches the focus handlers and removes the grid sorting, and restores
 * both afterwards. Other handlers filter tour packets by approved charge suppliers, open the shop
 * selection dialog, mark the chosen grid in a bar menu and start exports.
 */
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;

namespace BelteTix
{
    public partial class TicketList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds summaries in three phases: Start empties sumObject, Calculate collects tickets
        /// keyed by RecId, and Finalize sums a field over the collected tickets. Because the key is
        /// RecId, a ticket that appears on several rows counts only once. For example, two rows
        /// with RecId 5 and CollectAmount 100 add 100, not 200.
        /// </summary>
        private void bandedGridView1_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            // The summary item's Tag picks the behaviour; only Tag 1 gets a total in Finalize, and
            // any other tag leaves TotalValue untouched. A missing or non-numeric Tag makes
            // Convert.ToInt32 fail or return 0.
            int sItemName = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            var gr = sender as GridView;
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                // sumObject is shared form state, so it must be cleared at the start of each
                // summary pass, or totals from an earlier group or column would carry over.
                sumObject.Clear();

            }
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                var c = (int)gr.GetRowCellValue(e.RowHandle, colRecId);

                var CancelAdult = (int)gr.GetRowCellValue(e.RowHandle, colCancelAdult);
                var CancelChild = (int)gr.GetRowCellValue(e.RowHandle, colCancelChild);
                var CancelBaby = (int)gr.GetRowCellValue(e.RowHandle, colCancelBaby);

                // A row is kept only the first time its RecId is seen and only when no passenger
                // is cancelled. For example, CancelAdult 0, CancelChild 1 and CancelBaby 0 sum to
                // 1, so that row is skipped.
                if (!sumObject.ContainsKey(c) && (CancelAdult + CancelChild + CancelBaby) == 0)
                {
                    // The stored object is read from bandedGridView1 with the event's row handle,
                    // not from the sender view.
                    Ticket bt = (Ticket)bandedGridView1.GetRow(e.RowHandle);
                    sumObject.Add(c, bt);
                }
            }
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (sItemName)
                {
                    case 1:
                        string sFieldName = "";

                        // Group and column summary items both expose FieldName through
                        // GridSummaryItem, so both branches read the same property and differ only
                        // in the checked type.
                        if (e.Item.GetType() == typeof(GridGroupSummaryItem))
                        {
                            sFieldName = ((GridSummaryItem)(GridGroupSummaryItem)e.Item).FieldName;
                        }
                        else
                        {
                            sFieldName = ((GridSummaryItem)(GridColumnSummaryItem)e.Item).FieldName;
                        }
                        // Only these five field names get a total; for any other field, TotalValue
                        // stays as the grid set it. With no collected tickets, each Sum gives 0.
                        if (sFieldName == "CollectAmount")
                        {
                            e.TotalValue = sumObject.Select(cl => new { cl.Value.CollectAmount }).Sum(p => p.CollectAmount);

                        }
                        if (sFieldName == "Discount")
                        {
                            e.TotalValue = sumObject.Select(cl => new { cl.Value.Discount }).Sum(p => p.Discount);
                        }
                        if (sFieldName == "DiscountPlus")
                        {
                            e.TotalValue = sumObject.Select(cl => new { cl.Value.DiscountPlus }).Sum(p => p.DiscountPlus);
                        }
                        if (sFieldName == "NetPrice")
                        {
                            e.TotalValue = sumObject.Select(cl => new { cl.Value.NetPrice }).Sum(p => p.NetPrice);
                        }
                        if (sFieldName == "TourPrice")
                        {
                            e.TotalValue = sumObject.Select(cl => new { cl.Value.TourPrice }).Sum(p => p.TourPrice);
                        }
                        break;

                    default:
                        break;
                }

            }
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void barEditItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void repositoryItemButtonEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the first button of the editor starts a search; other buttons do nothing here.
            if (e.Button.Index == 0)
            {
                var no = barEditItem2.EditValue;
                // lastselectedindex chooses the lookup kind: 0 or -1 searches by ticket number,
                // and any other value searches by record id.
                var ind = lastselectedindex;
                var isRecId = Convert.ToString(barEditItem3.EditValue);
                string txt = this.ActiveControl.Text.Trim();
                int txtNo;
                // Empty or non-numeric text ends the handler before any handler or sort change, so
                // no state needs restoring on that path.
                if (Convert.ToString(txt).Length > 0 && int.TryParse(txt, out txtNo))
                {
                    // The focus handlers are detached because the focused row is set in code
                    // below. They are reattached both on the deleted-ticket early return and at
                    // the end.
                    bandedGridView2.FocusedRowChanged -= new FocusedRowChangedEventHandler(gridView1_FocusedRowChanged);
                    this.bandedGridView1.FocusedRowChanged -= new FocusedRowChangedEventHandler(bandedGridView1_FocusedRowChanged);

                    // The current sort of both grids is copied and then cleared. With no sort, row
                    // handles follow list order, so the list indexes that FindIndex returns below
                    // can be used as focused row handles.
                    GridColumnSortInfoCollection SortInfo = new GridColumnSortInfoCollection(this.bandedGridView2);
                    GridColumnSortInfoCollection SortInfo2 = new GridColumnSortInfoCollection(this.bandedGridView1);
                    foreach (GridColumnSortInfo item in this.bandedGridView2.SortInfo)
                    {
                        SortInfo.Add(item);
                    }
                    this.bandedGridView2.SortInfo.Clear();
                    foreach (GridColumnSortInfo item in this.bandedGridView1.SortInfo)
                    {
                        SortInfo2.Add(item);
                    }
                    this.bandedGridView1.SortInfo.Clear();




                    Ticket oTick = new Ticket();
                    if (ind == 0 || ind == -1)
                    {
                        // The text was checked as a number before the handlers were detached, so
                        // Convert.ToInt32 does not throw here.
                        List<Ticket> temp = BelteTixMain.rClient.GetTicketByTicketNo(Convert.ToInt32(txt), isRecId);

                        // The first ticket that is not marked deleted wins. If none is found,
                        // oTick stays the new Ticket created above and reaches the RecId check.
                        List<Ticket> deletedflsg = temp.Where(cl => cl.Deleted != 1).ToList();
                        if (deletedflsg.Count() > 0)
                        {
                            oTick = deletedflsg[0];
                        }
                        else
                        {
                            // When only deleted tickets match, a message is shown, and sorting and
                            // handlers are restored before the early return. That path skips the
                            // refresh and vehicle lookup at the end.
                            List<Ticket> isdeleted = temp.Where(cl => cl.Deleted == 1).ToList();
                            if (isdeleted.Count() > 0)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show("Bilet Silinmiş");
                                foreach (GridColumnSortInfo item in SortInfo)
                                {
                                    this.bandedGridView2.SortInfo.Add(item);
                                }
                                foreach (GridColumnSortInfo item in SortInfo2)
                                {
                                    this.bandedGridView1.SortInfo.Add(item);
                                }
                                bandedGridView2.FocusedRowChanged += new FocusedRowChangedEventHandler(gridView1_FocusedRowChanged);
                                this.bandedGridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(bandedGridView1_FocusedRowChanged);
                                return;
                            }
                        }

                    }
                    else
                    {
                        oTick = BelteTixMain.rClient.GetTicketByRecId(Convert.ToInt32(txt));
                    }
                    if (oTick != null)
                    {
                        if (oTick.RecId != 0)
                        {
                            // Begin and end dates are both set to the ticket's tour date, so the
                            // tour date list is reloaded for that single day, still narrowed by
                            // any region, sub-region, tour and tour group chosen in the lookups.
                            // An empty lookup passes 0.
                            beginDateEdit.DateTime = (DateTime)oTick.TourDate1.TourDate1;
                            endDateEdit.DateTime = (DateTime)oTick.TourDate1.TourDate1;

                            int subRegionId = 0;
                            int regionId = 0;
                            int tourId = 0;
                            int tourGroupId = 0;
                            if (subRegionLookUpEdit.EditValue != null)
                            {
                                subRegionId = (int)subRegionLookUpEdit.EditValue;
                            }
                            if (searchLookUpEdit4.EditValue != null)
                            {
                                regionId = (int)searchLookUpEdit4.EditValue;
                            }
                            if (ToursearchLookUpEdit.EditValue != null)
                            {
                                tourId = (int)ToursearchLookUpEdit.EditValue;
                            }
                            if (TourGroupsearchLookUpEdit.EditValue != null)
                            {
                                tourGroupId = (int)TourGroupsearchLookUpEdit.EditValue;
                            }
                            tourDateList = BelteTixMain.rClient.getTourDateList(beginDateEdit.DateTime, endDateEdit.DateTime, subRegionId, regionId, tourId, tourGroupId);

                            tourDatesBindingSource.DataSource = tourDateList;

                            // If the current filters leave out the ticket's tour date, FindIndex
                            // returns -1 and that handle is focused. The null check on
                            // CurrentTourDate below guards the case where no row comes back.
                            int dd = tourDateList.FindIndex(p => p.RecId == oTick.TourDate);
                            bandedGridView2.FocusedRowHandle = dd;

                            CurrentTourDate = (BelteTix.Data.TourDate)bandedGridView2.GetFocusedRow();

                            if (CurrentTourDate != null)
                            {
                                // The tickets for the focused tour date replace ticketList and the
                                // grid's data source, and the found ticket is then located by
                                // TicketNo.
                                ticketList = BelteTixMain.rClient.GetTicketlist(CurrentTourDate.RecId);

                                // kayitsor is held false while the data source and focused row are
                                // changed, and set back to true once the focus is placed.
                                kayitsor = false;

                                ticketBindingSource.DataSource = ticketList;

                                int yy2 = ticketList.FindIndex(p => p.TicketNo == oTick.TicketNo);
                                this.bandedGridView1.FocusedRowHandle = yy2;
                                kayitsor = true;


                                Ticket gt = (Ticket)bandedGridView1.GetFocusedRow();

                                if (gt != null)
                                {

                                    // The detail lists are filled from the focused ticket.
                                    // Customers drop entries whose State is Deleted, while shops
                                    // and charges also need Deleted not equal to 1 and Approval
                                    // equal to 1.
                                    ticketCommissionsBindingSource.DataSource = gt.TicketCommissions;

                                    ticketCustomersBindingSource.DataSource = gt.TicketCustomers.Where(p => p.State != BelteTix.Data.State.Deleted).ToList();

                                    ticketShopsBindingSource.DataSource = gt.TicketShops.Where(p => p.Deleted != 1 && p.State != BelteTix.Data.State.Deleted && p.Approval == 1).ToList();

                                    ticketChargesBindingSource.DataSource = gt.TicketCharges.Where(p => p.Deleted != 1 && p.State != BelteTix.Data.State.Deleted && p.Approval == 1).ToList();

                                    // Packets for the ticket's tour are limited to non-passive
                                    // ones, where a null Passive counts as 0. DoPacketFilter then
                                    // narrows them by supplier.
                                    List<TourPacket> packList = BelteTixMain.rClient.GetTourPacketForTicket((int)gt.TourDate1.TourId).Where(p => p.Passive.GetValueOrDefault() == 0).ToList();
                                    DoPacketFilter(packList);

                                }
                                else
                                {
                                    // With no focused ticket, each detail list's data source is
                                    // set to an empty string.
                                    ticketCommissionsBindingSource.DataSource = "";
                                    ticketCustomersBindingSource.DataSource = "";
                                    ticketChargesBindingSource.DataSource = "";
                                    ticketShopsBindingSource.DataSource = "";
                                    tourPacketBindingSource.DataSource = "";
                                }

                            }
                        }
                        else
                        {
                            // Shown when the lookup returned an object whose RecId is 0, including
                            // the empty Ticket left when no non-deleted match exists.
                            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilet Bulunamadı", false));


                        }
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilet Bulunamadı", false));


                    }


                    // This restore runs on every path except the deleted-ticket return, which does
                    // its own restore. Sorting is added back after focus is placed, so the focused
                    // ticket stays focused while the rows reorder.
                    foreach (GridColumnSortInfo item in SortInfo)
                    {
                        this.bandedGridView2.SortInfo.Add(item);
                    }
                    foreach (GridColumnSortInfo item in SortInfo2)
                    {
                        this.bandedGridView1.SortInfo.Add(item);
                    }

                    bandedGridView2.FocusedRowChanged += new FocusedRowChangedEventHandler(gridView1_FocusedRowChanged);
                    this.bandedGridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(bandedGridView1_FocusedRowChanged);
                    this.bandedGridView1.RefreshData();
                    this.gridControl3.RefreshDataSource();
                    this.gridControl3.Refresh();
                    // ticketList holds whatever was last loaded, which may be the list from an
                    // earlier search when this one found nothing. The record ids of all its
                    // tickets are sent to fetch the TicketId value.
                    if (ticketList != null)
                    {
                        if (ticketList.Count > 0)
                        {
                            List<int?> TicketIdList = ticketList.Select(p => (int?)p.RecId).ToList();
                            TicketId = BelteTixMain.rClient.isVehicleAddedTicketId(TicketIdList);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Runs only when a data row or the new-item row is focused; otherwise the packet list is
        /// left as it was.
        /// </summary>
        private void DoPacketFilter(List<TourPacket> oPacketList)
        {
            if (this.bandedGridView1.FocusedRowHandle >= 0 || this.bandedGridView1.IsNewItemRow(this.bandedGridView1.FocusedRowHandle))
            {
                Ticket oTick = (Ticket)bandedGridView1.GetFocusedRow();
                List<int?> SuppIdList = new List<int?>();

                // Only charges with Approval 1 contribute supplier ids; a charge with a null
                // SupplierId adds null to the list.
                foreach (TicketCharge item in oTick.TicketCharges)
                {
                    if (item.Approval == 1)
                    {
                        SuppIdList.Add(item.SupplierId);
                    }
                }

                // With no approved charges, every packet not in Deleted state is shown. Otherwise
                // a packet must match one of the collected suppliers or have no supplier. For
                // example, approved suppliers 3 and 7 keep packets for 3, 7 or null and hide a
                // packet for 4.
                if (SuppIdList.Count == 0)
                {
                    tourPacketBindingSource.DataSource = oPacketList.Where(p => p.State != BelteTix.Data.State.Deleted).ToList();
                }
                else
                {
                    tourPacketBindingSource.DataSource = oPacketList.Where(p => p.State != BelteTix.Data.State.Deleted && (SuppIdList.Contains(p.SupplierId) || p.SupplierId == null)).ToList();
                }
            }
        }

        private void repositoryItemButtonEdit4_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Needs a focused ticket and a set CurrentTourDate whose TourId, SubRegionId and
            // TourDate1 have values, since all three are cast.
            Ticket oTick = (Ticket)bandedGridView1.GetFocusedRow();

            if (oTick != null)
            {
                List<BelteTix.Data.TourShop> oTourShopList = BelteTixMain.rClient.GetShopForTicket((int)CurrentTourDate.TourId, (int)CurrentTourDate.SubRegionId, (DateTime)CurrentTourDate.TourDate1);
                // The dialog gets this form, the available shops and the focused ticket, and runs
                // modally, so this handler waits until it closes.
                SelectShopxxx sh = new SelectShopxxx();
                sh.AcanForm = this;
                sh.OTourShopList = oTourShopList;
                sh.OTicket = oTick;
                sh.ShowDialog();
            }
        }

        private void gridControl1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Clears the images of all six grid-choice items, so that only the item marked next shows
        /// the accept image.
        /// </summary>
        private void EmptyGlyph()
        {
            barButtonItem8.Glyph = null;
            barButtonItem9.Glyph = null;
            barButtonItem10.Glyph = null;
            barButtonItem11.Glyph = null;
            barButtonItem12.Glyph = null;
            barButtonItem13.Glyph = null;
        }
        private void gridControl3_Click(object sender, EventArgs e)
        {
            // Clicking this grid names it in the grid-choice submenu caption and marks its item,
            // after the other marks are cleared.
            EmptyGlyph();
            barSubItemGridSecim.Caption = barButtonItem8.Caption;
            barButtonItem8.Glyph = global::BelteTix.Properties.Resources.accept;
        }


        private void gridControl6_Click(object sender, EventArgs e)
        {
            // Same pattern as for gridControl3, using item 11 for this grid.
            EmptyGlyph();
            barSubItemGridSecim.Caption = barButtonItem11.Caption;
            barButtonItem11.Glyph = global::BelteTix.Properties.Resources.accept;
        }

        private void gridControl2_Click(object sender, EventArgs e)
        {

        }

        private void dockManager1_ActivePanelChanged(object sender, DevExpress.XtraBars.Docking.ActivePanelChangedEventArgs e)
        {

        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each export button passes its format extension to Export2AnyDocument.
            Export2AnyDocument("xls");
        }

        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            Export2AnyDocument("xlsx");
        }

        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            Export2AnyDocument("doc");
        }

        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            Export2AnyDocument("pdf");
        }
    }
}
