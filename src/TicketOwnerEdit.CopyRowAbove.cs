/*
 * Sets up each new ticket row in the grid, reports rejected rows, and handles two keys in the
 * grid. A new row gets a fresh Ticket with zero and placeholder values, owned by lnOwnerId and
 * marked Added, and is also kept in newRow. Escape on an existing row with column errors swaps the
 * ticket held in orjinalTicket back into TicketInfoList. Ctrl+Enter copies the focused column's
 * value from the row above into the focused row. For the supplier, shop and customer columns it
 * also copies that row's child records as new Added entries and refreshes the matching detail
 * grid.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using BelteTix;

namespace BelteTix
{
    public partial class TicketOwnerEdit : XtraForm
    {

        /// <summary>
        /// Replaces the focused row's ticket with a new Ticket whose numbers, counters and flags
        /// start at 0 and whose child lists start empty, so later code can read and add to them
        /// without null checks.
        /// </summary>
        void bandedGridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {

            // While this event runs, the focused row is the row being created, so cl is the new
            // TicketInfo and its old ticket is discarded.
            TicketInfo cl = (TicketInfo)bandedGridView1.GetFocusedRow();

            Ticket newTicket = new Ticket();
            // newTicket and cl.ticket are the same object, so the Operator set through newTicket
            // below lands on the row's ticket.
            cl.ticket = newTicket;


            TourDate td = new TourDate();
            cl.ticket.TourDate1 = td;

            cl.ticket.TourPrice = 0;
            // 1 January 1900 at midnight serves as the empty time for PickUpTime and TransferTime
            // instead of null.
            DateTime SelectedTime = new DateTime(1900, 1, 1, 0, 0, 0, 0);

            cl.ticket.PickUpTime = SelectedTime;
            cl.ticket.Discount = 0;
            cl.ticket.DiscountPlus = 0;
            cl.ticket.NetPrice = 0;
            cl.ticket.Adult = 0;
            cl.ticket.Child = 0;
            cl.ticket.Baby = 0;
            cl.ticket.TransferTime = new DateTime(1900, 1, 1, 0, 0, 0);
            cl.ticket.Free = 0;
            cl.ticket.Lock = 0;
            cl.ticket.TicketCustomers = new List<TicketCustomer>();
            cl.ticket.TicketCommissions = new List<TicketCommission>();
            cl.ticket.TicketCharges = new List<TicketCharge>();
            cl.ticket.TicketShops = new List<TicketShop>();

            cl.ticket.Currency = 0;
            cl.ticket.SalesDate = DateTime.Today;

            // Added is the state the Escape handler leaves alone and the copy code below uses to
            // clear child lists outright rather than flag them Deleted.
            cl.ticket.State = State.Added;
            cl.ticket.OwnerId = lnOwnerId;
            cl.ticket.Deleted = 0;
            cl.ticket.CancelAdult = 0;
            cl.ticket.CancelBaby = 0;
            cl.ticket.CancelChild = 0;
            cl.ticket.CollectAmount = 0;
            cl.ticket.ShopControl = 0;
            cl.ticket.ManuealTicket = 0;


            // OperatorFromAdd of 0 fills in the configured default operator; any other value
            // leaves Operator at 0.
            if (BelteTixMain.SednaParamater.OperatorFromAdd == 0)
            {
                newTicket.Operator = BelteTixMain.SednaParamater.DefaultOperator;
            }
            else
            {
                newTicket.Operator = 0;
            }


            // When IsTicketOwnerForced is true, Serial and TicketNo are not set here and keep
            // whatever the new Ticket starts with.
            if (!BelteTixMain.SednaParamater.IsTicketOwnerForced)
            {
                cl.ticket.Serial = "";
                cl.ticket.TicketNo = 0;
            }



            // Keeps a reference to the ticket just set up in newRow.
            this.newRow = cl.ticket;

        }
 
        /// <summary>
        /// NoAction stops the grid's own handling of an invalid row, so this message box is the
        /// only thing the user sees. The row keeps the values that failed.
        /// </summary>
        void bandedGridView1_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.NoAction;
            // The error text and the caption both go through BelteTixMain.kelimeKontrol, together
            // with the form name, before they are shown.
            XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(this.Name, e.ErrorText), BelteTixMain.kelimeKontrol(this.Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }



        /// <summary>
        /// Escape undoes a failed edit on an existing row. Ctrl+Enter fills the focused cell, and
        /// for some columns the ticket's child lists, from the row above.
        /// </summary>
        void bandedGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape on the new-item row is left to the grid; only rows that already exist are
                // restored here.
                if (!this.bandedGridView1.IsNewItemRow(this.bandedGridView1.FocusedRowHandle))
                {
                    DevExpress.XtraGrid.Views.BandedGrid.BandedGridView _view = sender as DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;
                    // Without column errors Escape does nothing extra here.
                    if(_view.HasColumnErrors)
                    {
                        _view.ClearColumnErrors();
                        var row = _view.GetFocusedRow() as TicketInfo;

                        if (row != null)
                        {
                            var hataliTicket = row.ticket;
                            // Rows are matched by ticket RecId. FindIndex returns the first match,
                            // and -1 when there is none, in which case nothing is replaced.
                            var index = TicketInfoList.FindIndex(p => p.ticket.RecId == hataliTicket.RecId);

                            if (index >= 0)
                            {
                                // The list entry now points to the orjinalTicket object itself,
                                // dropping the edited ticket together with its changes.
                                TicketInfoList[index].ticket = orjinalTicket;
                                // A ticket that was Added stays Added; a ticket in any other state
                                // becomes Unchanged.
                                if (TicketInfoList[index].ticket.State != State.Added)
                                {
                                    TicketInfoList[index].ticket.State = State.Unchanged;
                                }
                            }
                            // Pushes the restored ticket back into the focused grid row.
                            _view.UpdateCurrentRow();
                        }

                    }






                }
            }

            if (e.Control && e.KeyCode == Keys.Return)
            {
                // Handle 0 is the first data row and has nothing above it. The new-item row has a
                // negative handle, so it needs its own test to pass.
                if (this.bandedGridView1.FocusedRowHandle > 0 || this.bandedGridView1.IsNewItemRow(this.bandedGridView1.FocusedRowHandle))
                {

                    // Key, audit and tour price columns are never copied.
                    if (this.bandedGridView1.FocusedColumn != colRecId1 &&
                        this.bandedGridView1.FocusedColumn != colRecordDate &&
                        this.bandedGridView1.FocusedColumn != colRecordUser &&
                        this.bandedGridView1.FocusedColumn != colUpdateDate &&
                        this.bandedGridView1.FocusedColumn != colUpdateUser &&
                        this.bandedGridView1.FocusedColumn != colTourPrice)
                    {

                        // Read-only columns are skipped even when they are not in the list above.
                        if (this.bandedGridView1.FocusedColumn.OptionsColumn.AllowEdit)
                        {
                            if (this.bandedGridView1.FocusedRowHandle != 0)
                            {
                                if (this.bandedGridView1.IsNewItemRow(this.bandedGridView1.FocusedRowHandle))
                                {
                                    // If the new-item row has no object yet, AddNewRow creates one
                                    // so there is a row to write into.
                                    if (this.bandedGridView1.GetFocusedRow() == null)
                                    {
                                        this.bandedGridView1.AddNewRow();
                                    }





                                    // On the new-item row the source row is found from the view,
                                    // not from the focused handle. If the last visible row index
                                    // is 5, values are read from handle 4.
                                    int BottomVisibleRowIndex = this.bandedGridView1.GetViewInfo().RowsInfo.GetLastVisibleRowIndex();


                                    if (this.bandedGridView1.FocusedColumn != colHotel)
                                    {
                                        if (this.bandedGridView1.FocusedColumn == colTicketNo)
                                        {
                                            // The ticket number is the one above plus 1: 1200
                                            // above gives 1201, and an empty cell above gives 0 +
                                            // 1 = 1.
                                            this.bandedGridView1.SetRowCellValue(this.bandedGridView1.FocusedRowHandle, this.bandedGridView1.FocusedColumn, Convert.ToInt32(this.bandedGridView1.GetRowCellValue(BottomVisibleRowIndex - 1, this.bandedGridView1.FocusedColumn) ?? 0) + 1);
                                        }
                                        else
                                        {
                                            this.bandedGridView1.SetRowCellValue(this.bandedGridView1.FocusedRowHandle, this.bandedGridView1.FocusedColumn, this.bandedGridView1.GetRowCellValue(BottomVisibleRowIndex - 1, this.bandedGridView1.FocusedColumn));
                                        }
                                    }
                                    else
                                    {
                                        // The hotel is copied only when the focused row already
                                        // has a transfer region. Otherwise the hotel cell is not
                                        // touched.
                                        if (this.bandedGridView1.GetRowCellValue(this.bandedGridView1.FocusedRowHandle, colTransferRegionId) != null)
                                        {
                                            int lSubRegion = this.bandedGridView1.GetRowCellValue(this.bandedGridView1.FocusedRowHandle, colTransferRegionId) == null ? 0 : (int)this.bandedGridView1.GetRowCellValue(this.bandedGridView1.FocusedRowHandle, colTransferRegionId);
                                            // Collects the RecId of every region whose SubRegionId
                                            // equals the focused row's transfer region value.
                                            List<int?> LRegion = BelteTixMain.regionList.AsEnumerable().Where(cl => cl.SubRegionId == lSubRegion).Select(cl => (int?)cl.RecId).ToList();
                                            // A null hotel cell above matches no hotel, so the
                                            // cell stays as it is.
                                            if (BelteTixMain.hotelList.Where(cl => LRegion.Contains(cl.Region) && cl.RecId == (this.bandedGridView1.GetRowCellValue(BottomVisibleRowIndex - 1, this.bandedGridView1.FocusedColumn) as int?)).Select(cl => new { cl.HotelCode, cl.HotelName, cl.RecId }).ToList().Count > 0)
                                            {
                                                this.bandedGridView1.SetRowCellValue(this.bandedGridView1.FocusedRowHandle, this.bandedGridView1.FocusedColumn, this.bandedGridView1.GetRowCellValue(BottomVisibleRowIndex - 1, this.bandedGridView1.FocusedColumn));
                                            }
                                        }

                                    }
                                }
                                else
                                {
                                    // An existing row copies from the handle just above it,
                                    // FocusedRowHandle - 1, and the ticket number is copied as is,
                                    // not increased.
                                    if (this.bandedGridView1.FocusedColumn != colHotel)
                                    {
                                        this.bandedGridView1.SetRowCellValue(this.bandedGridView1.FocusedRowHandle, this.bandedGridView1.FocusedColumn, this.bandedGridView1.GetRowCellValue(this.bandedGridView1.FocusedRowHandle - 1, this.bandedGridView1.FocusedColumn));
                                    }
                                    else
                                    {
                                        //get region
                                        if (this.bandedGridView1.GetRowCellValue(this.bandedGridView1.FocusedRowHandle, colTransferRegionId) != null)
                                        {
                                            // Same hotel check as for the new-item row, with the
                                            // region taken from the focused row and the hotel from
                                            // the row directly above.
                                            int lSubRegion = this.bandedGridView1.GetRowCellValue(this.bandedGridView1.FocusedRowHandle, colTransferRegionId) == null ? 0 : (int)this.bandedGridView1.GetRowCellValue(this.bandedGridView1.FocusedRowHandle, colTransferRegionId);
                                            List<int?> LRegion = BelteTixMain.regionList.AsEnumerable().Where(cl => cl.SubRegionId == lSubRegion).Select(cl => (int?)cl.RecId).ToList();
                                            // The hotel above is copied only if it belongs to one
                                            // of those regions. A null hotel above matches
                                            // nothing, so the cell stays as it is.
                                            if (BelteTixMain.hotelList.Where(cl => LRegion.Contains(cl.Region) && cl.RecId == (this.bandedGridView1.GetRowCellValue(this.bandedGridView1.FocusedRowHandle - 1, this.bandedGridView1.FocusedColumn) as int?)).Select(cl => new { cl.HotelCode, cl.HotelName, cl.RecId }).ToList().Count > 0)
                                            {
                                                this.bandedGridView1.SetRowCellValue(this.bandedGridView1.FocusedRowHandle, this.bandedGridView1.FocusedColumn, this.bandedGridView1.GetRowCellValue(this.bandedGridView1.FocusedRowHandle - 1, this.bandedGridView1.FocusedColumn));
                                            }
                                        }

                                    }

                                }

                                // For these three columns the child lists are copied as well,
                                // after the cell value has been copied.
                                if (this.bandedGridView1.FocusedColumn == colSuppliers || this.bandedGridView1.FocusedColumn == colCustomers || this.bandedGridView1.FocusedColumn == colShops)
                                {
                                    int lip = this.bandedGridView1.FocusedRowHandle;
                                    if (this.bandedGridView1.IsNewItemRow(this.bandedGridView1.FocusedRowHandle))
                                    {
                                        // lip is set so that lip - 1 names the same source row as
                                        // the cell copy above: the focused handle minus one, or
                                        // the last visible index minus one on the new-item row.
                                        lip = this.bandedGridView1.GetViewInfo().RowsInfo.GetLastVisibleRowIndex();
                                    }

                                    TicketInfo _last = (TicketInfo)this.bandedGridView1.GetRow(lip - 1);
                                    TicketInfo _focused = (TicketInfo)bandedGridView1.GetFocusedRow();

                                    if (this.bandedGridView1.FocusedColumn == colSuppliers)
                                    {
                                        // Charges are copied only when both tickets have the same
                                        // TourDate. Otherwise the focused ticket's charges stay as
                                        // they were.
                                        if (_last.ticket.TourDate == _focused.ticket.TourDate)
                                        {
                                            // A ticket that is still Added has no stored charges,
                                            // so its list is simply emptied. On other tickets the
                                            // old charges stay in the list, flagged Deleted.
                                            if (_focused.ticket.State == State.Added) {
                                                _focused.ticket.TicketCharges.Clear();
                                            }
                                            else {
                                                foreach (var _dell in _focused.ticket.TicketCharges) {
                                                    _dell.State = State.Deleted;
                                                }
                                                
                                            }
                                            
                                            foreach (var tc in _last.ticket.TicketCharges)
                                            {
                                                // Charges removed from the source row, either by the
                                                // Deleted flag or by state, are not copied.
                                                if (tc.Deleted == 1 || tc.State == State.Deleted)
                                                    continue;
                                                TicketCharge Charge = new TicketCharge();
                                                Charge.Deleted = 0;
                                                Charge.Amount = tc.Amount;
                                                Charge.Approval = tc.Approval;
                                                Charge.Currency = tc.Currency;
                                                Charge.CurrencyId = tc.CurrencyId;

                                                Charge.Necessary = tc.Necessary;
                                                Charge.Service = tc.Service;
                                                Charge.ServisId = tc.ServisId;

                                                // Invoice amounts start at 0 on the copy; everything
                                                // else is taken from the source charge.
                                                Charge.LocalInvoiceAmount = 0;
                                                Charge.InvoiceAmount = 0;

                                                Charge.State = State.Added;
                                                Charge.Supplier = tc.Supplier;
                                                Charge.SupplierId = tc.SupplierId;

                                                // Each copy is attached to the focused ticket by
                                                // object and by RecId.
                                                Charge.Ticket = _focused.ticket;
                                                Charge.TicketId = _focused.ticket.RecId;

                                                Charge.TourChargeId = tc.TourChargeId;

                                                _focused.ticket.TicketCharges.Add(Charge);
                                                Charge.ChargeType = tc.ChargeType;
                                                Charge.SaveType = tc.SaveType;
                                                Charge.SupplierTime = tc.SupplierTime;
                                                Charge.Lock = tc.Lock;

                                                // The charge grid is refreshed once per copied
                                                // charge. If no charge is copied, it is not
                                                // refreshed.
                                                refreshChargeGrid();
                                            }

                                        }
                                    }

                                    if (this.bandedGridView1.FocusedColumn == colShops)
                                    {
                                        // Shops follow the same rule as charges: copied only when
                                        // both tickets have the same TourDate.
                                        if (_last.ticket.TourDate == _focused.ticket.TourDate)
                                        {
                                            // Shops on an Added ticket are removed; on other
                                            // tickets they stay in the list, flagged Deleted.
                                            if (_focused.ticket.State == State.Added) {
                                                _focused.ticket.TicketShops.Clear();
                                            }
                                            else {

                                                foreach (var _dell in _focused.ticket.TicketShops) {
                                                    _dell.State = State.Deleted;
                                                }
                                                
                                            }
                                            // Shops removed from the source row, either by the
                                            // Deleted flag or by state, are skipped. Each kept
                                            // shop becomes a new Added shop on the focused ticket.
                                            foreach (var s in _last.ticket.TicketShops)
                                            {
                                                if (s.Deleted == 1 || s.State == State.Deleted)
                                                    continue;
                                                TicketShop Sho = new TicketShop();
                                                Sho.Deleted = 0;
                                                Sho.Approval = s.Approval;
                                                Sho.Neccessary = s.Neccessary;
                                                Sho.ShopId = s.ShopId;
                                                Sho.ShopTime = s.ShopTime;
                                                Sho.ShopType = s.ShopType;
                                                Sho.State = State.Added;
                                                Sho.TicketId = _focused.ticket.RecId;
                                                Sho.TourShopId = s.TourShopId;
                                                Sho.Ticket = _focused.ticket;
                                                Sho.TicketId = _focused.ticket.RecId;
                                                Sho.ShopDate = s.ShopDate;
                                                Sho.OrderNumber = s.OrderNumber;
                                                _focused.ticket.TicketShops.Add(Sho);
                                                // As with charges, the shop grid is refreshed once
                                                // for each shop added.
                                                refreshShopGrid();
                                            }

                                        }
                                    }

                                    // Customers are copied only when CustomerEntryType is 0, and
                                    // unlike charges and shops they do not require matching tour
                                    // dates.
                                    if (BelteTixMain.SednaParamater.CustomerEntryType == 0)
                                    {
                                        if (this.bandedGridView1.FocusedColumn == colCustomers)
                                        {
                                            // Customers on an Added ticket are removed; on other
                                            // tickets they are flagged Deleted.
                                            if (_focused.ticket.State == State.Added) {
                                                _focused.ticket.TicketCustomers.Clear();
                                            }
                                            else {
                                                foreach (var c in _focused.ticket.TicketCustomers) {
                                                    c.State = State.Deleted;
                                                }
                                                
                                            }
                                            
                                            foreach (var c in _last.ticket.TicketCustomers)
                                            {
                                                // Only the State is checked here; the Deleted flag
                                                // of the source customer is not.
                                                if (c.State == State.Deleted)
                                                    continue;
                                                TicketCustomer _Customer = new TicketCustomer();
                                                _Customer.Deleted = 0;
                                                _Customer.Customer = c.Customer;
                                                // The copy refers to the same Customer1 object as
                                                // the source row. Setting it to Edited therefore
                                                // also changes the customer seen from the row above.
                                                _Customer.Customer1 = c.Customer1;
                                                _Customer.Customer1.State = State.Edited;
                                                _Customer.State = State.Added;
                                                _Customer.Ticket1 = _focused.ticket;
                                                _Customer.Ticket = _focused.ticket.RecId;
                                                _Customer.Cancel = 0;
                                                _focused.ticket.TicketCustomers.Add(_Customer);
                                                // The customer grid is refreshed with 0 after each
                                                // customer is added.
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


        }


    }
}
