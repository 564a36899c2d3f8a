/*
 * Copies tickets in two ways, calculates ticket prices, filters tour packets and handles a few
 * grid events for this form. ButtonCopy_Click fetches the focused row's ticket from the service,
 * resets its ids and child rows to new, runs it through fixTicket and saves it, then adds the
 * saved ticket to TicketInfoList and focuses it in bandedGridView1. CopyTicket instead builds a
 * new Ticket field by field from the focused row's ticket in memory, prices it, and passes it to
 * updateCopyTicket while the grid's FocusedRowChanged handler is detached. CalcTicketPrice and
 * CopyTicket use the same rule: the service price replaces TourPrice unless ManuelPrice is
 * nonzero. The remaining handlers filter packets by approved suppliers, move rows by drag and
 * drop, colour cells and record the mouse-down hit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Framework;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using System.Threading;
using System.Drawing.Drawing2D;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace BelteTix
{
    public partial class TicketOwnerEdit : XtraForm
    {
        /// <summary>
        /// Needs a focused row and the Kopyala right on TicketOwners. The copy is saved through the
        /// service before it appears in the grid.
        /// </summary>
        private void ButtonCopy_Click(object sender, EventArgs e)
        {
            TicketInfo focusedRowTicket = (TicketInfo)bandedGridView1.GetFocusedRow();

            if (focusedRowTicket == null)
                return;

            // Takes the first authority entry for form "TicketOwners" with remark "Genel" and
            // wraps its RecId for the permission check below.
            BelteTix.bb<int> yetkiTipi = BelteTix.BelteTixMain.AuthorityList.Where(cl => cl.FormName == "TicketOwners" && cl.Remark == "Genel").Select(cl => new BelteTix.bb<int>(cl.RecId)).FirstOrDefault();
            if (!BelteTixMain.YetkiKontrol("TicketOwners", yetkiTipi.RecId, BelteTix.islemTipi.Kopyala))
            {
                global::DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Yetkiniz yok", false));
                return;
            }

            TicketInfo dataTicket = new TicketInfo();
            // Fetches the ticket by the focused row's RecId. All changes below are made on this
            // fetched object, which is then saved as a new record.
            Ticket copy = BelteTixMain.rClient.GetTicket(focusedRowTicket.ticket.RecId);
            // ManuealTicket is set to 1 here, and fixTicket does not change it, so the check
            // before saving always sets isPos to 1 for this copy.
            copy.TicketNo = 0;
            copy.ManuealTicket = 1;
            copy.Hotel1 = null;
            copy.Guide1 = null;
            copy.Guide2 = null;
            copy.Operator1 = null;
            // Child rows get placeholder ids counting up from int.MinValue, and i is reset before
            // each collection. For example, three charges get -2147483648, -2147483647 and
            // -2147483646.
            var i = int.MinValue;


            // RecId must be 0 before the child foreign keys are set below, so every child points
            // at 0 and not at the source ticket's id.
            copy.RecId = 0;
                copy.State = State.New;
                // Each child collection gets four passes: foreign key set to 0, state set to New,
                // placeholder id assigned, and back-reference to the ticket cleared.
                copy.TicketCharges.ForEach(p => p.TicketId = copy.RecId);
                copy.TicketCharges.ForEach(p => p.State = State.New);
                copy.TicketCharges.ForEach(p => p.RecId = i++);
                copy.TicketCharges.ForEach(p => p.Ticket = null);

                i = int.MinValue;
                copy.TicketCustomers.ForEach(p => p.Ticket = copy.RecId);
                copy.TicketCustomers.ForEach(p => p.State = State.New);
                copy.TicketCustomers.ForEach(p => p.RecId = i++);
                copy.TicketCustomers.ForEach(p => p.Ticket1 = null);

                i = int.MinValue;
                copy.TicketShops.ForEach(p => p.TicketId = copy.RecId);
                copy.TicketShops.ForEach(p => p.State = State.New);
                copy.TicketShops.ForEach(p => p.RecId = i++);
                copy.TicketShops.ForEach(p => p.Ticket = null);

                // Commissions and collections are dropped, so the saved copy carries none from the
                // source.
                copy.TicketCommissions = null;

                i = int.MinValue;
            copy.Collects = null;


            // fixTicket re-links the children to RecId 0 and clears navigation references. It also
            // clears a customer's Customer1 object when that object is not Unchanged.
            copy = fixTicket(copy);

            returnMessage returnMsg;

            if (copy.ManuealTicket == 1)
            {
                copy.isPos = 1;
            }


            // A nonzero ErrorType means the save failed. The translated message is shown and
            // nothing is added to the grid.
            returnMsg = BelteTixMain.rClient.UpdateTicket(copy, true, true, true, false, false, 0, false, true, this.Name, false, true,0);
            if (returnMsg.ErrorType != 0)
            {
                Cursor = Cursors.Default;
                global::DevExpress.XtraEditors.XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, returnMsg.Message, false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Reloads the stored ticket by the RecId the save returned, so the grid shows its
                // assigned ids. The tour details are copied from the source row.
                copy = BelteTixMain.rClient.GetTicket(returnMsg.RecId);
                dataTicket.ticket = copy;
                dataTicket.TDLock = focusedRowTicket.TDLock;
                dataTicket.TDSubRegionId = focusedRowTicket.TDSubRegionId;
                dataTicket.TDTourDate = focusedRowTicket.TDTourDate;
                dataTicket.TDTourId = focusedRowTicket.TDTourId;

                // The copy is added only when the list already holds rows. With an empty list the
                // ticket is saved but not shown.
                if (TicketInfoList.Count > 0)
                {
                    TicketInfoList.Add(dataTicket);
                    ticketInfoBindingSource.DataSource = TicketInfoList;
                    gridControl3.RefreshDataSource();

                    // The current sort is set aside and cleared while the new row is focused, so
                    // the position found in TicketInfoList is used directly as the row handle. The
                    // saved sort is restored afterwards.
                    var columnSortInfos = new GridColumnSortInfoCollection(bandedGridView1);
                    foreach (GridColumnSortInfo columnSortInfo in bandedGridView1.SortInfo)
                    {
                        columnSortInfos.Add(columnSortInfo);
                    }

                    bandedGridView1.SortInfo.Clear();
                    Ticket newTicket = BelteTixMain.rClient.GetTicket(returnMsg.RecId);

                    // Replaces the appended entry's ticket with another fetch of the same RecId.
                    TicketInfoList[TicketInfoList.Count - 1].ticket = newTicket;
                    // FindIndex returns the first entry with the new RecId, which is the row just
                    // appended unless an earlier entry has the same id.
                    var index = TicketInfoList.FindIndex(p => p.ticket.RecId == newTicket.RecId);

                    bandedGridView1.UnselectRow(bandedGridView1.FocusedRowHandle);
                    bandedGridView1.FocusedRowHandle = index;
                    bandedGridView1.SelectRow(index);

                    foreach (GridColumnSortInfo columnSortInfo in columnSortInfos)
                    {
                        bandedGridView1.SortInfo.Add(columnSortInfo);
                    }
                }

                // The cursor is reset on both the failure and the success path.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets TourPrice, NetPrice and optionally extras and SlipAmount on the given ticket in
        /// place, showing the wait form while it works.
        /// </summary>
        private void CalcTicketPrice(Ticket oTicket)
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            try
            {

                decimal lnPrice;

                // The current TourPrice is kept when ManuelPrice is nonzero. When ManuelPrice is
                // null or 0, the price comes from the service instead.
                lnPrice = Convert.ToDecimal(oTicket.TourPrice);
                if (oTicket.ManuelPrice.GetValueOrDefault() == 0)
                {
                    // Without a tour the price cannot be fetched. The wait form is closed here
                    // because the return skips the close at the end.
                    if (oTicket.TourDate1.Tour == null)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                            BelteTixMain.Splash.CloseWaitForm();

                        global::DevExpress.XtraEditors.XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, "Tur Bulunamadı", false));

                        return;
                    }

                    lnPrice = BelteTixMain.rClient.getTicketPrice(oTicket);
                }

                oTicket.TourPrice = Convert.ToDouble(lnPrice);
                // For example, TourPrice 100, Discount 10 and DiscountPlus 0 give 90. Extras are
                // priced only when the result is positive.
                oTicket.NetPrice = oTicket.TourPrice - oTicket.Discount + oTicket.DiscountPlus;

                if (oTicket.NetPrice > 0)
                {
                    Ticket FillExtraPoints = BelteTixMain.rClient.CalculateTicketExtra(oTicket);
                    // The service result replaces NetPrice, ExtraPrice and TicketExtras only when
                    // it returns at least one extra.
                    if (FillExtraPoints.TicketExtras != null && FillExtraPoints.TicketExtras.Count > 0)
                    {
                        oTicket.NetPrice = FillExtraPoints.NetPrice;
                        oTicket.ExtraPrice = FillExtraPoints.ExtraPrice;
                        oTicket.TicketExtras = FillExtraPoints.TicketExtras;
                    }
                }

                // For SaleType 1 with no slip amount yet, the slip defaults to the net price just
                // computed.
                if (oTicket.SaleType == 1 && !oTicket.SlipAmount.HasValue)
                    oTicket.SlipAmount = oTicket.NetPrice;
            }
            catch (Exception ex)
            {
                // Errors are not rethrown. The wait form is closed and the translated message
                // shown, and the ticket keeps whatever fields were already set.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();

                global::DevExpress.XtraEditors.XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, ex.Message, false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Reached after success or after the catch. The visibility check avoids closing a wait
            // form that is already closed.
            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();
        }

        /// <summary>
        /// Builds an unsaved copy of the focused row's ticket. It works only for tickets in the
        /// Modified state whose tour is not locked.
        /// </summary>
        private void CopyTicket()
        {
            TicketInfo focusedRowTicket = (TicketInfo)bandedGridView1.GetFocusedRow();

            if (focusedRowTicket == null)
                return;

            Ticket oTicket = focusedRowTicket.ticket;
            TicketInfo InfoData = new TicketInfo();
            Ticket NewTicket = new Ticket();
            if (oTicket != null)
            {
                // Any state other than Modified returns silently without a copy.
                if (oTicket.State != State.Modified)
                    return;

                // A tour-lock value of 1 blocks the copy with a message. A null cell value skips
                // this check.
                if(bandedGridView1.GetFocusedRowCellValue(colTourLock) != null)
                {
                    var colTour = Convert.ToInt32(bandedGridView1.GetFocusedRowCellValue(colTourLock));
                    if (colTour == 1)
                    {
                        global::DevExpress.XtraEditors.XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, "Tur Kilitli", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }


                // Customers become new instances holding only the listed fields, with state New.
                // Their ids and ticket links stay at their defaults.
                List<TicketCustomer> tiketCustomers = new List<TicketCustomer>();
                foreach (TicketCustomer p in oTicket.TicketCustomers)
                {
                    TicketCustomer cp = new TicketCustomer();
                    cp.Cancel = p.Cancel;
                    cp.Customer = p.Customer;
                    cp.Customer1 = p.Customer1;
                    cp.Deleted = p.Deleted;
                    cp.Remark = p.Remark;
                    cp.SourceId = p.SourceId;
                    cp.State = State.New;

                    tiketCustomers.Add(cp);
                }

                DateTime tmpDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
                var ticketCharges = new List<TicketCharge>();
                // Charges are copied the same way: selected fields only, state New, and no id or
                // ticket link.
                foreach (TicketCharge p in oTicket.TicketCharges)
                {
                    TicketCharge cp = new TicketCharge();
                    cp.Adult = p.Adult;
                    cp.Amount = p.Amount;
                    cp.Approval = p.Approval;
                    cp.Deleted = p.Deleted;
                    cp.Baby = p.Baby;
                    cp.ChargeType = p.ChargeType;
                    cp.Child = p.Child;
                    cp.CurrencyId = p.CurrencyId;
                    cp.GuideId = p.GuideId;
                    cp.InvoiceAmount = p.InvoiceAmount;
                    cp.LocalAmount = p.LocalAmount;
                    cp.LocalInvoiceAmount = p.LocalInvoiceAmount;
                    cp.Lock = p.Lock;
                    cp.Necessary = p.Necessary;
                    cp.Rate = p.Rate;
                    cp.SaveType = p.SaveType;
                    cp.ServiceDate = p.ServiceDate;
                    cp.ServisId = p.ServisId;
                    cp.SupplierId = p.SupplierId;
                    cp.SupplierTime = p.SupplierTime;
                    cp.TourChargeId = p.TourChargeId;
                    cp.TourGuideId = p.TourGuideId;
                    cp.State = State.New;

                    ticketCharges.Add(cp);
                }

                var ticketShops = new List<TicketShop>();
                foreach (TicketShop p in oTicket.TicketShops)
                {
                    TicketShop cp = new TicketShop();
                    cp.Approval = p.Approval;
                    cp.Deleted = p.Deleted;
                    cp.Neccessary = p.Neccessary;
                    cp.OrderNumber = p.OrderNumber;
                    cp.Remark = p.Remark;
                    cp.ShopDate = p.ShopDate;
                    cp.ShopId = p.ShopId;
                    cp.ShopTime = p.ShopTime;
                    cp.ShopType = p.ShopType;
                    cp.TourShopId = p.TourShopId;
                    cp.State = State.New;

                    ticketShops.Add(cp);
                }


                // Counts, codes and references are copied from the source. The money fields
                // CollectAmount, Discount, DiscountPlus, NetPrice and TourPrice start at 0 so they
                // are recomputed below, and Suppliers starts empty.
                NewTicket.Adult = oTicket.Adult;
                NewTicket.Baby = oTicket.Baby;
                NewTicket.CancelAdult = oTicket.CancelAdult;
                NewTicket.CancelBaby = oTicket.CancelBaby;
                NewTicket.CancelChild = oTicket.CancelChild;
                NewTicket.ChiefGuide = oTicket.ChiefGuide;
                NewTicket.Child = oTicket.Child;
                NewTicket.Code1 = oTicket.Code1;
                NewTicket.Code2 = oTicket.Code2;
                NewTicket.Code3 = oTicket.Code3;
                NewTicket.CollectAmount = 0;
                NewTicket.Currency = oTicket.Currency;
                NewTicket.Customers = oTicket.Customers;
                NewTicket.Packets = oTicket.Packets;
                NewTicket.Deleted = 0;
                NewTicket.Discount = 0;
                NewTicket.DiscountPlus = 0;
                NewTicket.Free = oTicket.Free;
                NewTicket.Guide = oTicket.Guide;
                NewTicket.Hotel = oTicket.Hotel;
                NewTicket.Lock = oTicket.Lock;
                NewTicket.ManuealTicket = 1;
                NewTicket.MeetingPlaceId = oTicket.MeetingPlaceId;
                NewTicket.NetPrice = 0;
                NewTicket.Operator = oTicket.Operator;
                NewTicket.OwnerId = oTicket.OwnerId;
                NewTicket.PickUpTime = oTicket.PickUpTime;
                NewTicket.PrintNo = oTicket.PrintNo;
                NewTicket.Remark = oTicket.Remark;
                NewTicket.Room = oTicket.Room;
                NewTicket.SalesDate = oTicket.SalesDate;
                NewTicket.Serial = oTicket.Serial;
                NewTicket.ShopControl = oTicket.ShopControl;
                NewTicket.Shops = oTicket.Shops;
                NewTicket.State = State.New;
                NewTicket.Suppliers = "";
                NewTicket.TicketCustomers = tiketCustomers;
                NewTicket.TourDate = oTicket.TourDate;
                NewTicket.TourPacketId = oTicket.TourPacketId;
                NewTicket.TourPrice = 0;
                NewTicket.TransferRegionId = oTicket.TransferRegionId;
                NewTicket.TransferTime = oTicket.TransferTime;
                NewTicket.Voucher = oTicket.Voucher;

               NewTicket.TicketCommissions = new List<TicketCommission>();
               NewTicket.TicketCharges = ticketCharges;
               NewTicket.TicketShops = ticketShops;

               NewTicket.TourDate1 = oTicket.TourDate1;
               // Overwrites the OwnerId copied above with the form's lnOwnerId.
               NewTicket.OwnerId = lnOwnerId;

                NewTicket.TicketNo = 0;
                InfoData.ticket = NewTicket;
                InfoData.TDLock = focusedRowTicket.TDLock;
                InfoData.TDSubRegionId = focusedRowTicket.TDSubRegionId;
                InfoData.TDTourDate = focusedRowTicket.TDTourDate;
                InfoData.TDTourId = focusedRowTicket.TDTourId;

                // The focus-change handler is detached while the copy is priced and passed on. It
                // is reattached on both exits.
                bandedGridView1.FocusedRowChanged -= new FocusedRowChangedEventHandler(bandedGridView1_FocusedRowChanged);

                decimal lnPrice;

                // Same pricing rule as CalcTicketPrice, but without the wait form, the extras call
                // or the slip default. With TourPrice at 0, the copy gets its price from the
                // service unless ManuelPrice is nonzero.
                lnPrice = Convert.ToDecimal(NewTicket.TourPrice);
                if (NewTicket.ManuelPrice.GetValueOrDefault() == 0)
                {
                    if (NewTicket.TourDate1.Tour == null)
                    {
                        global::DevExpress.XtraEditors.XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, "Tur Bulunamadı", false));

                        bandedGridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(bandedGridView1_FocusedRowChanged);
                        return;
                    }

                    lnPrice = BelteTixMain.rClient.getTicketPrice(NewTicket);
                }

                NewTicket.TourPrice = Convert.ToDouble(lnPrice);
                // The net price is computed from the copy's own figures plus its extras, e.g.
                // 100 - 10 + 5 + 20 = 115.
                NewTicket.NetPrice = NewTicket.TourPrice - NewTicket.Discount + NewTicket.DiscountPlus + (NewTicket.ExtraPrice ?? 0);

                // InfoData carries the new ticket together with the source row's tour date, tour,
                // sub-region and lock values.
                updateCopyTicket(InfoData);

                bandedGridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(bandedGridView1_FocusedRowChanged);

                // After the copy, the form's operation mode becomes Yeni.
                islem = islemTipi.Yeni;
            }
        }

        private void dockManager1_EndDocking(object sender, DevExpress.XtraBars.Docking.EndDockingEventArgs e)
        {

        }

        private void dockManager1_EndSizing(object sender, DevExpress.XtraBars.Docking.EndSizingEventArgs e)
        {

        }

        /// <summary>
        /// Limits the packet lookup to non-archived packets. When the focused ticket has approved
        /// charges (Approval 1), only packets from those suppliers or with no supplier remain. For
        /// example, approved suppliers 4 and 7 keep packets with SupplierId 4, 7 or null.
        /// </summary>
        private void DoPacketFilter(List<TourPacket> oPacketList)
        {
            // Runs for a data row or the new-item row. Other focused rows leave the binding source
            // unchanged.
            if (bandedGridView1.FocusedRowHandle >= 0 || bandedGridView1.IsNewItemRow(bandedGridView1.FocusedRowHandle))
            {
                TicketInfo focusedRowTicket = (TicketInfo)bandedGridView1.GetFocusedRow();
                if (focusedRowTicket != null)
                {
                    Ticket oTicket = focusedRowTicket.ticket;
                    List<int?> SuppIdList = new List<int?>();
                    foreach (TicketCharge p in oTicket.TicketCharges)
                    {
                        if (p.Approval == 1)
                        {
                            SuppIdList.Add(p.SupplierId);
                        }
                    }
                    if (SuppIdList.Count == 0)
                    {
                        tourPacketBindingSource.DataSource = oPacketList.Where(p => p.State != State.Archive).ToList();
                    }
                    else
                    {
                        tourPacketBindingSource.DataSource = oPacketList.Where(p => p.State != State.Archive && (SuppIdList.Contains(p.SupplierId) || p.SupplierId == null)).ToList();
                    }
                }
            }
        }

        /// <summary>
        /// For each non-null child collection, clears the back-reference and sets the foreign key
        /// to oTicket.RecId. It then clears the header's guide, hotel and operator objects and
        /// returns the same instance.
        /// </summary>
        private Ticket fixTicket(Ticket oTicket)
        {
            if (oTicket.TicketCommissions != null)
            {
                oTicket.TicketCommissions.ForEach(c => c.Ticket = null);
                oTicket.TicketCommissions.ForEach(c => c.TickecId = oTicket.RecId);
            }

            if (oTicket.TicketCustomers != null)
            {
                oTicket.TicketCustomers.ForEach(c => c.Ticket1 = null);
                oTicket.TicketCustomers.ForEach(c => c.Ticket = oTicket.RecId);
                foreach (TicketCustomer p in oTicket.TicketCustomers)
                {
                    // A customer's Customer1 object is dropped when the Customer id is positive
                    // and the object is not Unchanged, leaving only the id.
                    if (p.Customer > 0)
                        if (p.Customer1 != null)
                            if (p.Customer1.State != State.Unchanged)
                            {
                                p.Customer1 = null;
                            }
                }
            }

            if (oTicket.TicketCharges != null)
            {
                oTicket.TicketCharges.ForEach(c => c.Ticket = null);
                oTicket.TicketCharges.ForEach(c => c.TicketId = oTicket.RecId);
            }

            if (oTicket.TicketShops != null)
            {
                oTicket.TicketShops.ForEach(c => c.Ticket = null);
                oTicket.TicketShops.ForEach(c => c.TicketId = oTicket.RecId);
            }

            oTicket.Guide1 = null;
            oTicket.Guide2 = null;
            oTicket.Hotel1 = null;
            oTicket.Operator1 = null;

            return oTicket;
        }

        /// <summary>
        /// The source row comes from the drag data and the target row from the drop point in client
        /// coordinates. Both handles are passed to MoveRow.
        /// </summary>
        private void gridControl6_DragDrop(object sender, DragEventArgs e)
        {
            GridControl grid = sender as GridControl;
            GridView view = grid.MainView as GridView;

            GridHitInfo srcHitInfo = e.Data.GetData(typeof(GridHitInfo)) as GridHitInfo;
            GridHitInfo destHitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));

            int fromIndex = srcHitInfo.RowHandle;
            int toIndex = destHitInfo.RowHandle;

            this.MoveRow(fromIndex, toIndex);
        }

        /// <summary>
        /// A move is allowed only over a different row that is not the new-item row. Anywhere else
        /// the effect is None.
        /// </summary>
        private void gridControl6_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(GridHitInfo)))
            {
                GridHitInfo srcHitInfo = e.Data.GetData(typeof(GridHitInfo)) as GridHitInfo;
                if (srcHitInfo == null) return;

                GridControl grid = sender as GridControl;
                GridView view = grid.MainView as GridView;

                GridHitInfo destHitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
                if (destHitInfo.InRow && destHitInfo.RowHandle != srcHitInfo.RowHandle && destHitInfo.RowHandle != GridControl.NewItemRowHandle)
                    e.Effect = DragDropEffects.Move;
                else
                    e.Effect = DragDropEffects.None;
            }
        }

        private void gridView4_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // The value is read from the row being drawn, so a cell turns blue when its own row
            // has a value of 1.
            int nValue = Convert.ToInt32(gridView4.GetRowCellValue(e.RowHandle, colZorunlu));
            if (nValue == 1)
            {
                Color backcolor = System.Drawing.Color.LightSkyBlue;

                e.Appearance.BackColor = backcolor;
            }

        }

        /// <summary>
        /// Records the hit only for a plain left click on a data row. Any modifier key or other
        /// target leaves downHitInfo null.
        /// </summary>
        private void gridView7_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            GridHitInfo downHitInfoInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            downHitInfo = null;
            if (Control.ModifierKeys != Keys.None) return;
            if (e.Button == MouseButtons.Left && downHitInfoInfo.RowHandle >= 0)
                downHitInfo = downHitInfoInfo;
        }
    }
}
