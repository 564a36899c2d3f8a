/*
 * Handles keyboard and cell events of the ticket grid and its charge grid, and rebinds the charge,
 * shop and customer detail grids for the focused ticket. Ctrl+Enter copies the focused cell from
 * the row above. For the supplier, shop and customer columns it also rebuilds the focused ticket's
 * child collections from the previous ticket, and each rebuild then calls the matching refresh
 * method. Escape on an existing row with column errors puts orjinalTicket back into ticketList.
 * Child rows carry a State: new rows are Created, edited ones Modified, and removed rows of
 * tickets not in Created state become Deleted and are filtered out of the bound lists. The refresh
 * methods always work on whatever ticket bandedGridView1 has focused.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TicketList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Handles two shortcuts on the ticket grid. Escape rolls back an existing row that has
        /// column errors, and Ctrl+Enter fills the focused cell from the row above. The two key
        /// checks are separate ifs, so both are evaluated on every key press.
        /// </summary>
        private void bandedGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {                
                // The new-item row has no entry in ticketList to restore, so the rollback only
                // applies to rows already in the grid.
                if (!bandedGridView1.IsNewItemRow(bandedGridView1.FocusedRowHandle))
                {                    
                    BandedGridView hataliView = sender as BandedGridView;
                    // Only rows that failed validation are rolled back; Escape on an error-free
                    // row leaves the data as it is.
                    if (hataliView.HasColumnErrors)
                    {
                        hataliView.ClearColumnErrors();
                        Ticket hataliTicket = hataliView.GetFocusedRow() as Ticket;
                        // The row is matched by RecId, not by reference. When no ticket in
                        // ticketList has that RecId the index is -1 and nothing is replaced,
                        // though the errors are still cleared and the row updated.
                        int index = ticketList.FindIndex(p => p.RecId == hataliTicket.RecId);
                        if (index >= 0)
                        {
                            // Puts orjinalTicket into the found list slot, so the list holds that
                            // object instead of the edited one.
                            ticketList[index] = orjinalTicket;
                        }
                        hataliView.UpdateCurrentRow();
                    }
                }
            }

            // Row handle 0 is excluded because it has no row above it. The new-item row has a
            // negative handle in DevExpress grids, so it can only get in through the second test.
            if (e.Control && e.KeyCode == Keys.Return)
            {
                if (bandedGridView1.FocusedRowHandle > 0 || bandedGridView1.IsNewItemRow(bandedGridView1.FocusedRowHandle))
                {
                    // The record id, record and update date and user columns, and the tour price
                    // column are never filled this way, nor is any column the user cannot edit.
                    if (bandedGridView1.FocusedColumn != colRecId1
                        && bandedGridView1.FocusedColumn != colRecordDate
                        && bandedGridView1.FocusedColumn != colRecordUser
                        && bandedGridView1.FocusedColumn != colUpdateDate
                        && bandedGridView1.FocusedColumn != colUpdateUser
                        && bandedGridView1.FocusedColumn != colTourPrice)
                    {
                        if (bandedGridView1.FocusedColumn.OptionsColumn.AllowEdit)
                        {
                            if (bandedGridView1.FocusedRowHandle != 0)
                            {
                                if (bandedGridView1.IsNewItemRow(bandedGridView1.FocusedRowHandle))
                                {
                                    // AddNewRow creates the row behind the new-item row only when
                                    // none exists yet, so a second Ctrl+Enter writes into the same
                                    // new row.
                                    if (bandedGridView1.GetFocusedRow() == null)
                                        bandedGridView1.AddNewRow();
                                    // For the new-item row the source is the last visible row
                                    // index minus one, used as a row handle; for example a last
                                    // visible index of 7 reads row handle 6.
                                    int BottomVisibleRowIndex = bandedGridView1.GetViewInfo().RowsInfo.GetLastVisibleRowIndex();
                                    // Every column except Hotel is copied without further checks,
                                    // null values included.
                                    if (bandedGridView1.FocusedColumn != colHotel)
                                        bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, bandedGridView1.FocusedColumn, bandedGridView1.GetRowCellValue(BottomVisibleRowIndex - 1, bandedGridView1.FocusedColumn));
                                    else
                                    {
                                        // A hotel is only copied when the focused row already has
                                        // a transfer region, because the allowed hotels are worked
                                        // out from it.
                                        if (bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle, colTransferRegionId) != null)
                                        {
                                            int lSubRegion = bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle, colTransferRegionId) == null ? 0 : (int)bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle, colTransferRegionId);
                                            // Collects the RecIds of every region whose
                                            // SubRegionId equals the focused row's transfer
                                            // region. For example, transfer region 4 with regions
                                            // 11 and 12 under it gives [11, 12].
                                            List<int?> LRegion = BelteTixMain.regionList.AsEnumerable()
                                                                 .Where(cl => cl.SubRegionId == lSubRegion).Select(cl => new int?(cl.RecId)).ToList();
                                            // This keeps the previous row's hotel only if it
                                            // exists in hotelList and belongs to one of the
                                            // regions in LRegion. A previous row without a hotel
                                            // value copies nothing.
                                            if (BelteTixMain.hotelList.Where(cl => LRegion.Contains(cl.Region) && cl.RecId == (bandedGridView1.GetRowCellValue(BottomVisibleRowIndex - 1, bandedGridView1.FocusedColumn) as int?)).Select(cl => new {
                                                cl.HotelCode,
                                                cl.HotelName,
                                                cl.RecId
                                            }).ToList().Count() > 0)
                                                bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, bandedGridView1.FocusedColumn, bandedGridView1.GetRowCellValue(BottomVisibleRowIndex - 1, bandedGridView1.FocusedColumn));
                                        }
                                    }
                                }
                                else
                                {
                                    // For an existing row the source is the row handle just above,
                                    // so focused handle 5 reads handle 4. Non-hotel columns are
                                    // copied as they are.
                                    if (bandedGridView1.FocusedColumn != colHotel)
                                        bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, bandedGridView1.FocusedColumn, bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle - 1, bandedGridView1.FocusedColumn));
                                    else
                                    {
                                        // This uses the same region filter as the new-item row.
                                        // The hotel of the row above is kept only if it lies in a
                                        // region under the focused row's transfer region;
                                        // otherwise the cell is left unchanged.
                                        if (bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle, colTransferRegionId) != null)
                                        {
                                            int lSubRegion = bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle, colTransferRegionId) == null ? 0 : (int)bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle, colTransferRegionId);
                                            List<int?> LRegion = BelteTixMain.regionList.AsEnumerable()
                                                                 .Where(cl => cl.SubRegionId == lSubRegion).Select(cl => new int?(cl.RecId)).ToList();
                                            if (BelteTixMain.hotelList.Where(cl => LRegion.Contains(cl.Region) && cl.RecId == (bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle - 1, bandedGridView1.FocusedColumn) as int?)).Select(cl => new { cl.HotelCode, cl.HotelName, cl.RecId }).ToList().Count() > 0)
                                                bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, bandedGridView1.FocusedColumn, bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle - 1, bandedGridView1.FocusedColumn));
                                        }
                                    }
                                }

                                // After the cell copy, these three columns also rebuild the
                                // focused ticket's charges, shops or customers from the previous
                                // ticket.
                                if (bandedGridView1.FocusedColumn == colSuppliers || bandedGridView1.FocusedColumn == colCustomers || bandedGridView1.FocusedColumn == colShops)
                                {
                                    int ActiveRowHandle = bandedGridView1.FocusedRowHandle;
                                    if (bandedGridView1.IsNewItemRow(bandedGridView1.FocusedRowHandle))
                                    {
                                        // For the new-item row the previous ticket is located the
                                        // same way as the copied cell, from the last visible row
                                        // index.
                                        ActiveRowHandle = bandedGridView1.GetViewInfo().RowsInfo.GetLastVisibleRowIndex();
                                    }
                                    // The direct casts expect both the row above and the focused
                                    // row to be Ticket objects.
                                    Ticket itemprevTicket = (Ticket)bandedGridView1.GetRow(ActiveRowHandle - 1);
                                    Ticket itemTicket = (Ticket)bandedGridView1.GetFocusedRow();

                                    if (bandedGridView1.FocusedColumn == colSuppliers)
                                    {
                                        // Charges are taken over only when both tickets share the
                                        // same tour date; otherwise the focused ticket's charges
                                        // stay as they are.
                                        if (itemprevTicket.TourDate == itemTicket.TourDate)
                                        {
                                            // A Created ticket's charges are removed from the
                                            // collection outright. Charges of any other ticket
                                            // stay in it marked Deleted, which keeps them out of
                                            // the filtered charge grid.
                                            if (itemTicket.State == State.Created)
                                            {
                                                itemTicket.TicketCharges.Clear();
                                            }
                                            else
                                            {
                                                foreach (TicketCharge p in itemTicket.TicketCharges)
                                                {
                                                    p.State = State.Deleted;
                                                }
                                            }

                                            foreach (TicketCharge q in itemprevTicket.TicketCharges)
                                            {
                                                // Charges already deleted on the previous ticket,
                                                // whether by flag or by state, are not copied.
                                                if (q.Deleted == 1 || q.State == State.Deleted)
                                                    continue;
                                                // Each copy is a new Created charge tied to the
                                                // focused ticket. Both invoice amounts are reset to
                                                // 0, while amount, currency, supplier, service,
                                                // approval and lock values carry over.
                                                TicketCharge i = new TicketCharge();
                                                i.Deleted = 0;
                                                i.Amount = q.Amount;
                                                i.Approval = q.Approval;
                                                i.Currency = q.Currency;
                                                i.CurrencyId = q.CurrencyId;
                                                i.Necessary = q.Necessary;
                                                i.Service = q.Service;
                                                i.LocalInvoiceAmount = 0;
                                                i.SupplierTime = q.SupplierTime;
                                                i.InvoiceAmount = 0;
                                                i.ServisId = q.ServisId;
                                                i.State = State.Created;
                                                i.Supplier = q.Supplier;
                                                i.SupplierId = q.SupplierId;
                                                i.Ticket = itemTicket;
                                                i.TicketId = itemTicket.RecId;
                                                i.TourChargeId = q.TourChargeId;
                                                i.ChargeType = q.ChargeType;
                                                i.SaveType = q.SaveType;
                                                i.Lock = q.Lock;
                                                itemTicket.TicketCharges.Add(i);
                                                // This runs after every added charge: once per
                                                // copied charge, and not at all when the previous
                                                // ticket has no charges left to copy. Each call also
                                                // zeroes the ticket's net and tour prices.
                                                refreshChargeGrid();
                                            }
                                        }

                                    }
                                    if (bandedGridView1.FocusedColumn == colShops)
                                    {
                                        // As with charges, shops are copied only between tickets
                                        // of the same tour date.
                                        if (itemprevTicket.TourDate == itemTicket.TourDate)
                                        {
                                            if (itemTicket.State == State.Created)
                                            {
                                                // Same split as for charges: a Created ticket loses
                                                // its shops from the list, while other tickets keep
                                                // them marked Deleted.
                                                itemTicket.TicketShops.Clear();
                                            }
                                            else
                                            {
                                                foreach (TicketShop p in itemTicket.TicketShops)
                                                {
                                                    p.State = State.Deleted;
                                                }
                                            }

                                            foreach (TicketShop q in itemprevTicket.TicketShops)
                                            {
                                                if (q.Deleted == 1 || q.State == State.Deleted)
                                                    continue;
                                                // Shop copies keep time, type, date, order number
                                                // and approval, and are tied to the focused ticket
                                                // as new Created rows.
                                                TicketShop i = new TicketShop();
                                                i.Deleted = 0;
                                                i.Approval = q.Approval;
                                                i.Neccessary = q.Neccessary;
                                                i.ShopId = q.ShopId;
                                                i.ShopTime = q.ShopTime;
                                                i.ShopType = q.ShopType;
                                                i.State = State.Created;
                                                i.TicketId = itemTicket.RecId;
                                                i.TourShopId = q.TourShopId;
                                                i.Ticket = itemTicket;
                                                i.TicketId = itemTicket.RecId;
                                                i.ShopDate = q.ShopDate;
                                                i.OrderNumber = q.OrderNumber;
                                                itemTicket.TicketShops.Add(i);
                                                // Rebinds the shop grid after each added shop, which
                                                // also writes ticket.Shops into the focused row's
                                                // shops cell.
                                                refreshShopGrid();
                                            }
                                        }
                                    }
                                    // Customers are copied without the tour date test used for
                                    // charges and shops.
                                    if (bandedGridView1.FocusedColumn == colCustomers)
                                    {
                                        if (itemTicket.State == State.Created)
                                        {
                                            itemTicket.TicketCustomers.Clear();
                                        }
                                        else
                                        {
                                            foreach (TicketCustomer item in itemTicket.TicketCustomers)
                                            {
                                                item.State = State.Deleted;
                                            }
                                        }
                                        // Only State is checked here; there is no Deleted flag
                                        // test as for charges and shops.
                                        foreach (TicketCustomer item in itemprevTicket.TicketCustomers)
                                        {
                                            if (item.State == State.Deleted)
                                                continue;
                                            // The new link stores the focused ticket's RecId and
                                            // the previous link's customer object. That customer
                                            // is marked Unchanged, so only the link counts as new.
                                            TicketCustomer item1 = new TicketCustomer();
                                            item1.Ticket = itemTicket.RecId;
                                            item1.State = State.Created;
                                            item1.Customer = item.Customer1.RecId;
                                            item1.Customer1 = item.Customer1;
                                            item1.Customer1.State = State.Unchanged;
                                            item1.Cancel = 0;
                                            item1.Deleted = 0;
                                            itemTicket.TicketCustomers.Add(item1);
                                            // Passing 0 leaves the ticket's Operator untouched,
                                            // since refreshCustomerGrid assigns only values above
                                            // 0.
                                            refreshCustomerGrid(0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Any edit in the charge grid flags both the focused charge and the focused ticket as
        /// Modified. Rows still in Created state keep that state.
        /// </summary>
        private void gridView4_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            Ticket ticket = (Ticket)bandedGridView1.GetFocusedRow();
            if (ticket != null)
            {
                TicketCharge item = (TicketCharge)gridView4.GetFocusedRow();
                if (item != null)
                {
                    if (item.State != State.Created)
                        item.State = State.Modified;
                    if (ticket.State != State.Created)
                        ticket.State = State.Modified;
                }
            }
        }

        /// <summary>
        /// Colours the cells of approved charges light sky blue. Convert.ToInt32 turns a null cell
        /// value into 0, so rows without an approval value keep the default colour.
        /// </summary>
        private void gridView4_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            int onay = Convert.ToInt32(gridView4.GetRowCellValue(e.RowHandle, colApproval));
            if (onay == 1)
            {
                Color rowcolor = Color.LightSkyBlue;
                e.Appearance.BackColor = rowcolor;
            }
        }
        /// <summary>
        /// Opens SamoCustomerList_Select with this form as AcamForm. It needs a focused tour date
        /// and ticket, a ticket hotel that GetHotel returns, and a CrossHotel value on that hotel;
        /// the CrossHotel id and the tour date's TourDate1 value are passed to Show.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            TourDate tourdate = (TourDate)bandedGridView2.GetFocusedRow();
            if (tourdate != null)
            {
                Ticket ticket = (Ticket)bandedGridView1.GetFocusedRow();
                if (ticket != null)
                {
                    if (ticket.Hotel.HasValue)
                    {
                        Hotel hotel = BelteTixMain.rClient.GetHotel(ticket.Hotel.Value);
                        if (hotel != null)
                        {
                            if (hotel.CrossHotel.HasValue)
                            {
                                SamoCustomerList_Select samoCustomerList_Select = new SamoCustomerList_Select();

                                samoCustomerList_Select.AcamForm = this;
                                samoCustomerList_Select.Show(hotel.CrossHotel.Value, tourdate.TourDate1.Value);

                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Allows editing the approval column only for charges whose Necessary is not 1. With no
        /// focused charge, or when the binding source read throws (as ToString does on a null
        /// DataSource), the column becomes read-only. With no focused ticket the setting stays as
        /// it was.
        /// </summary>
        private void gridView4_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)

        {
            Ticket ticket = (Ticket)bandedGridView1.GetFocusedRow();
            if (ticket != null)
            {
                try
                {
                    if (this.ticketChargesBindingSource.DataSource.ToString() != "")
                    {
                        TicketCharge charge = (TicketCharge)gridView4.GetFocusedRow();
                        if (charge != null)
                        {
                            if (charge.Necessary == 1)
                                colApproval.OptionsColumn.AllowEdit = false;
                            else
                                colApproval.OptionsColumn.AllowEdit = true;
                        }
                        else
                            colApproval.OptionsColumn.AllowEdit = false;
                    }
                }
                catch
                {
                    colApproval.OptionsColumn.AllowEdit = false;
                }
            }
        }
        private void bandedGridView1_BeforeLeaveRow(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e)
        {
        }
        /// <summary>
        /// Resets the focused ticket's net and tour prices to 0, then binds the charge grid to its
        /// approved, non-deleted charges. It then loads the tour packets of CurrentTourDate's tour
        /// whose Passive is null or 0 and hands them to DoPacketFilter; TourId must have a value.
        /// </summary>
        public void refreshChargeGrid()
        {
            Ticket ticket = (Ticket)bandedGridView1.GetFocusedRow();
            if (ticket != null)
            {                
                bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colNetPrice, 0);
                bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colTourPrice, 0);
                ticketChargesBindingSource.DataSource = ticket.TicketCharges.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();

                List<TourPacket> lst = BelteTixMain.rClient.GetTourPacketForTicket(CurrentTourDate.TourId.Value).Where(p => (p.Passive ?? 0) == 0).ToList();
                DoPacketFilter(lst);

                gridControl5.RefreshDataSource();
            }
        }
        /// <summary>
        /// Writes ticket.Shops into the focused row's shops cell and binds the shop grid to
        /// approved shops that are neither flagged nor marked deleted.
        /// </summary>
        public void refreshShopGrid()
        {
            Ticket ticket = (Ticket)bandedGridView1.GetFocusedRow();
            if (ticket != null)
            {               
                bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colShops, ticket.Shops);
                ticketShopsBindingSource.DataSource = ticket.TicketShops.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1).ToList();
                gridControl6.RefreshDataSource();
            }
        }
        /// <summary>
        /// Rebinds the customer grid to the focused ticket's non-deleted customers. For tours with
        /// LockPax 1 it recounts Adult, Baby and Child from the customers' ages, and a positive
        /// InhouseOperatorId becomes the ticket's Operator.
        /// </summary>
        public void refreshCustomerGrid(int? InhouseOperatorId)

        {
            Ticket ticket = (Ticket)bandedGridView1.GetFocusedRow();
            if (ticket != null)
            {
                bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colCustomers, ticket.Customers);
                ticketCustomersBindingSource.DataSource = ticket.TicketCustomers.Where(p => p.State != State.Deleted).ToList();
                gridControl4.RefreshDataSource();
                // LockPax, like the age limits below, becomes 0 when it is DBNull or null, so the
                // recount runs only when the tour value is exactly 1.
                int gLockPax = Convert.IsDBNull(CurrentTourDate.Tour.LockPax) ? 0 : Convert.ToInt32(CurrentTourDate.Tour.LockPax);
                if (gLockPax == 1)
                {
                    int BabyAgeBegin;
                    int BabyAgeEnd;
                    int ChildAgeBegin;
                    int ChildAgeEnd;
                    int iBaby, iChild, iYetiskin;
                    decimal FAge;
                    // paxa göre baby child adult atamaları için sayaçlar sıfıra getiriliyor.
                    iBaby = 0;
                    iChild = 0;
                    iYetiskin = 0;

                    FAge = 0;
                    foreach (TicketCustomer q in ticket.TicketCustomers.Where(p => p.State != State.Deleted))
                    {
                        //turların baby ve child yaş gurupları ataması yapılıyor
                        BabyAgeBegin = Convert.IsDBNull(CurrentTourDate.Tour.BabyBegin) ? 0 : Convert.ToInt32(CurrentTourDate.Tour.BabyBegin);
                        BabyAgeEnd = Convert.IsDBNull(CurrentTourDate.Tour.BabyEnd) ? 0 : Convert.ToInt32(CurrentTourDate.Tour.BabyEnd);
                        ChildAgeBegin = Convert.IsDBNull(CurrentTourDate.Tour.ChildBegin) ? 0 : Convert.ToInt32(CurrentTourDate.Tour.ChildBegin);
                        ChildAgeEnd = Convert.IsDBNull(CurrentTourDate.Tour.ChildEnd) ? 0 : Convert.ToInt32(CurrentTourDate.Tour.ChildEnd);

                        // baby child adult girilen sayıların ayıran işlemler başlıyor
                        FAge = Math.Floor(Convert.ToDecimal((Convert.ToDateTime(ticket.SalesDate) - Convert.ToDateTime(q.Customer1.BirthDate)).Days) / Convert.ToDecimal(365.242199));
                        // The three tests are separate. If the baby and child ranges overlap, one
                        // customer counts in both, and an age below BabyAgeBegin or between the
                        // two ranges counts in none.
                        if (FAge >= BabyAgeBegin && FAge <= BabyAgeEnd)
                        {
                            iBaby += 1;
                        }
                        if (FAge >= ChildAgeBegin && FAge <= ChildAgeEnd)
                        {
                            iChild += 1;
                        }
                        // Adult means older than ChildAgeEnd, whatever the baby limits are.
                        if (FAge > ChildAgeEnd)
                        {
                            iYetiskin += 1;
                        }
                    }

                    // The counts replace the ticket's values outright, and they are written only
                    // when LockPax is 1.
                    ticket.Adult = iYetiskin;
                    ticket.Baby = iBaby;
                    ticket.Child = iChild;
                }


                // A null InhouseOperatorId compares as false, so both null and 0 keep the current
                // Operator.
                if (InhouseOperatorId > 0)
                {
                    ticket.Operator = InhouseOperatorId;

                }
                


            }
        }
    }
}
