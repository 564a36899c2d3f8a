/*
 * Handles the customer grid (gridView4) and the service detail grid (gridView6) of the reservation
 * edit form. It opens the service editor on double-click, shows context menus on right-click,
 * deletes customers and details after confirmation, keeps the stay dates and day count in step,
 * and validates customer rows. Deletions follow one rule: rows with RecId <= 0 are taken out of
 * the in-memory lists, while other rows get State.Deleted. The date handlers share the tarih and
 * acilisTarih flags so that the begin date, end date and day spinner do not overwrite one another.
 * After a change, CustomerYenile and DetailRefresh redraw the grids.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Samo.Data;

namespace BelteTix
{
    public partial class ReservationOperatorEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Opens ReservationOperatorServiceEdit for the focused gridView6 row. It passes the shared
        /// oInfo/oService objects, the lock flags and the reservation's non-deleted customers.
        /// Nothing happens when no row is focused.
        /// </summary>
        private void layoutView1_DoubleClick(object sender, EventArgs e)
        {
            ReservationDetail r = (ReservationDetail)gridView6.GetFocusedRow();
            if (r != null)
            {
                using (ReservationOperatorServiceEdit form1 = new ReservationOperatorServiceEdit())
                {
                    form1.oInfo = oInfo;
                    form1.oService = oService;
                    form1.AcanForm = this;

                    // The non-short-circuit & evaluates both sides, which has no side effect here.
                    // A null IsProduct counts as false, so only rows with a positive ProductId and
                    // IsProduct true open as product cards.
                    if (r.ProductId > 0 & (r.IsProduct ?? false))
                    {
                        form1.IsProductCard = true;
                    }                    
                    // The lock flags are set only when calc controls exist; otherwise the editor
                    // keeps its own defaults. For example, a control with ServiceType 1, BuySale 0
                    // and Lock true sets BuyLock, and the same with BuySale 1 sets SaleLock.
                    if (r.InvoiceCalcControls != null && r.InvoiceCalcControls.Any())
                    {
                        form1.BuyLock = r.InvoiceCalcControls.Any(
                            r2 =>
                            r2.ServiceType == 1 && r2.BuySale == 0 && r2.Lock == true);
                        form1.SaleLock = r.InvoiceCalcControls.Any(
                            r2 =>
                            r2.ServiceType == 1 && r2.BuySale == 1 && r2.Lock == true);
                    }

                    // A null ServiceType falls back to 1.
                    form1.ServiceType = r.ServiceType ?? (byte) 1;
                    form1.FlightInsurances = flightInsurances;

                    // Customers marked Deleted are filtered out so the editor cannot offer them
                    // for this detail.
                    form1.Show(islemTipi.Duzeltme, r, oReservation.ReservationCustomers.Where(r1 => r1.State != State.Deleted).ToList(), oReservation);

                    // Once Show returns, an unsaved detail is marked Accepted.
                    if (r.RecId <= 0)
                    {
                        r.State = State.Accepted;
                    }
                }
            }
        }
        
        /// <summary>
        /// A right-click on a row first moves focus to that row, so popupMenu1's items act on the
        /// clicked customer. The menu is not shown while islem is islemTipi.Izleme.
        /// </summary>
        private void gridView4_MouseDown(object sender, MouseEventArgs e)
        {
            GridView gv = sender as GridView;

            if (gv == null)
                return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = gv.CalcHitInfo(new Point(e.X, e.Y));

            if ((e.Button & MouseButtons.Right) != 0)
            {
                if (hi.InRow && islem != islemTipi.Izleme)
                {
                    gv.FocusedRowHandle = hi.RowHandle;
                    popupMenu1.ShowPopup(MousePosition);
                }
            }
        }
        
        /// <summary>
        /// Forwards this menu item to barButtonItem5's click handler.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem5.PerformClick();
        }

        /// <summary>
        /// Deletes the focused customer after a Yes confirmation. Deletion is refused while any
        /// non-deleted detail still lists that customer in its ReservationDetailCustomers, so rooms
        /// must be removed first.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView4.RowCount > 0)
            {
                var cs = gridView4.GetFocusedRow() as ReservationCustomer;
                if (cs != null)
                {
                    if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçili Kişi Silinecektir Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        var oDetails = oReservation.ReservationDetails.Where(rs => rs.State != State.Deleted)
                            .Where(
                                rs => rs.ReservationDetailCustomers.Any(r => r.Customer == cs.Customer));
                        if (oDetails.Any())
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçili kişiye eklenmiş oda var önce Odayı silin!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }                        

                        // A customer with RecId <= 0 is dropped from the list outright, while a
                        // customer with a record id is kept and flagged Deleted.
                        if (cs.RecId <= 0)
                        {
                            oReservation.ReservationCustomers.Remove(cs);
                        }
                        else
                        {
                            cs.State = State.Deleted;
                        }
                        CustomerYenile();
                    }
                }
            }
        }

        private void layoutView1_CustomDrawCardCaption(object sender, DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCustomDrawCardCaptionEventArgs e)
        {
        }

        /// <summary>
        /// Deletes the focused detail. This is blocked in Izleme mode, when the form's BuyLock or
        /// SaleLock is set, or when SecControl returns a non-empty message for the Iptal operation
        /// on this reservation's Authority.
        /// </summary>
        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView6.RowCount > 0 && islem != islemTipi.Izleme)
            {
                if (this.BuyLock || this.SaleLock) { return; }
                if (XtraMessageBox.Show(
                        BelteTixMain.kelimeKontrol(Name, "Seçili Detay Silinecektir Onaylıyor Musunuz?"),
                        BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes)
                {
                    ReservationDetail r = gridView6.GetFocusedRow() as ReservationDetail;
                    if (r == null)
                        return;

                    string HataMsj = BelteTixMain.SecControl(formName, oReservation.Authority,
                        islemTipi.Iptal).ToString().Trim();
                    if (HataMsj.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, HataMsj), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }                    

                    // An unsaved detail is simply removed, and the customer cascade below is
                    // offered only for details that have a record id.
                    if (r.RecId <= 0)
                    {
                        oReservation.ReservationDetails.Remove(r);
                    }
                    else
                    {
                        // The detail must be marked Deleted before allRooms is built, so it is
                        // excluded from the rooms whose customers are spared.
                        r.State = State.Deleted;

                        var customers = new List<int?>();
                        // If the user agrees, the cascade deletes the room's customers who appear
                        // in no other live room. For example, if the room holds customers 5 and 7
                        // and 7 is also in another room, only 5 is marked Deleted.
                        if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name,"Oda daki müşterilerde silinsin mi?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Question) ==
                                                  DialogResult.Yes)
                        {
                            var fromRoom = r.ReservationDetailCustomers.Select(r1 => r1.CustomerId).ToList();
                            if (fromRoom.Any())
                            {
                                customers.AddRange(fromRoom);
                            }
                            var allRooms =
                                oReservation.ReservationDetails.Where(r1 => r1.State != State.Deleted).ToList();

                            foreach (var d in allRooms)
                            {
                                // Every customer id still used by a remaining room is struck from
                                // the candidate list.
                                d.ReservationDetailCustomers.ForEach(r1 => customers.RemoveAll(rs => rs == r1.CustomerId));
                            }

                            oReservation.ReservationCustomers.Where(rc => customers.Contains(rc.CustomerId))
                                    .ToList()
                                    .ForEach(rc => rc.State = State.Deleted);

                            // Customers flagged above that were never saved are removed from the
                            // list rather than kept as Deleted rows.
                            oReservation.ReservationCustomers.RemoveAll(rc => rc.State == State.Deleted && rc.RecId <= 0);

                            CustomerYenile();
                        }
                    }
                    // Runs for both the removed and the flagged detail so the grid reflects the
                    // change.
                    DetailRefresh();
                }
            }
        }

        /// <summary>
        /// Works like the customer grid's right-click handler but shows popupMenu2, and it has no
        /// Izleme check.
        /// </summary>
        private void layoutView1_MouseDown(object sender, MouseEventArgs e)
        {
            GridView gv = sender as GridView;

            if (gv == null)
                return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = gv.CalcHitInfo(new Point(e.X, e.Y));

            if ((e.Button & MouseButtons.Right) != 0)
            {
                if (hi.InRow)
                {
                    gv.FocusedRowHandle = hi.RowHandle;
                    popupMenu2.ShowPopup(MousePosition);
                }
            }
        }

        /// <summary>
        /// Recomputes EndDate as BeginDate plus the spinner's days; for example, a begin date of
        /// the 10th and 7 days gives the 17th. It is skipped when the begin editor holds
        /// DateTime(1,1,1), meaning no date, or while dtStyBeg_EditValueChanged has tarih set.
        /// </summary>
        private void spDay_EditValueChanged(object sender, EventArgs e)
        {
            if (dtStyBeg.DateTime != new DateTime(1, 1, 1) && !tarih)
            {
                double gun = Convert.ToDouble(spDay.EditValue.ToString());
                oReservation.EndDate = oReservation.BeginDate.Value.AddDays(gun);
            }
        }
        /// <summary>
        /// Sets spDay to the difference in days, which can be fractional. If spDay raises its
        /// change event, EndDate is recomputed from oReservation.BeginDate. The first qualifying
        /// change only sets acilisTarih; later changes copy the end date into every customer's
        /// TrgTransferDate and refresh gridControl2.
        /// </summary>
        private void dtStyEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (dtStyBeg.DateTime != new DateTime(1, 1, 1) && dtStyEnd.DateTime != new DateTime(1, 1, 1))
            {
                spDay.EditValue = (dtStyEnd.DateTime - dtStyBeg.DateTime).TotalDays;

                if (oReservation.ReservationCustomers.Any() && acilisTarih)
                {
                    oReservation.ReservationCustomers.ForEach(r => r.TrgTransferDate = dtStyEnd.DateTime);
                    gridControl2.RefreshDataSource();
                }
                acilisTarih = true;
            }
        }

        /// <summary>
        /// tarih is raised around the spDay assignment so the spinner handler does not rewrite
        /// EndDate. Then every customer's SrcTransferDate takes the new begin date; unlike the
        /// end-date handler, this is not gated by acilisTarih.
        /// </summary>
        private void dtStyBeg_EditValueChanged(object sender, EventArgs e)
        {
            if (dtStyBeg.DateTime != new DateTime(1, 1, 1) && dtStyEnd.DateTime != new DateTime(1, 1, 1))
            {
                tarih = true;

                spDay.EditValue = (dtStyEnd.DateTime - dtStyBeg.DateTime).TotalDays;
                tarih = false;

                if (oReservation.ReservationCustomers.Any())
                {
                    oReservation.ReservationCustomers.ForEach(r => r.SrcTransferDate = dtStyBeg.DateTime);
                    gridControl2.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// NoAction stops the grid from showing its own error dialog. The accumulated ErrorText
        /// from ValidateRow is shown in a message box instead.
        /// </summary>
        private void gridView4_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.ErrorText), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Collects every failing check into e.ErrorText, and any failure sets e.Valid to false.
        /// Each flagged column receives the message text accumulated up to that check.
        /// </summary>
        private void gridView4_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // Earlier errors are cleared first so markers from a previous attempt do not remain
            // once a field is fixed.
            e.ErrorText = "";
            gridView4.ClearColumnErrors();
            string type = gridView4.GetRowCellValue(e.RowHandle, colCustomer).ToString();
            // Convert.ToDateTime turns a null cell into DateTime.MinValue, which equals the
            // DateTime(1,1,1) checked in the child and infant rules.
            DateTime age = Convert.ToDateTime(gridView4.GetRowCellValue(e.RowHandle, colCustomer3));
            ReservationCustomer c = (ReservationCustomer)gridView4.GetFocusedRow();

            if (string.IsNullOrEmpty(c.Customer.FirstName))
            {
                e.ErrorText += " isim girmediniz ";
                gridView4.SetColumnError(colCustomer1, e.ErrorText);
                e.Valid = false;
            }
            if (string.IsNullOrEmpty(c.Customer.LastName))
            {
                e.ErrorText += " Soyad girmediniz ";
                gridView4.SetColumnError(colCustomer2, e.ErrorText);
                e.Valid = false;
            }
            // At least one of flight, region or hotel must be chosen for the source side; a null
            // id counts as 0.
            if ((c.SrcFlightId ?? 0) == 0 && (c.SrcRegionId ?? 0) == 0 && (c.SrcHotelId ?? 0) == 0)
            {
                e.ErrorText += "Otel,Uçak,Bölge den Birini Seçmelisiniz...\r\n";
                gridView4.SetColumnError(colSrc1ID, e.ErrorText);
                gridView4.SetColumnError(colSrc2ID, e.ErrorText);
                gridView4.SetColumnError(colSrc3ID, e.ErrorText);
                e.Valid = false;
            }
            if (!c.SrcTransferDate.HasValue)
            {
                e.ErrorText += "Geliş Transfer tarihini Giriniz...\r\n";
                gridView4.SetColumnError(colSrc4ID, e.ErrorText);
                e.Valid = false;
            }
            // A transfer type is required only when SrcTransfer is 1.
            if (c.SrcTransfer == (byte)1)
            {
                if (c.SrcTransferType == null)
                {
                    e.ErrorText += "Geliş Transfer Tipini Giriniz...\r\n";
                    gridView4.SetColumnError(colSrcTransferType, e.ErrorText);
                    e.Valid = false;
                }
            }
            // Applies the same flight, region or hotel requirement to the return side.
            if ((c.TrgFlightId ?? 0) == 0 && (c.TrgRegionId ?? 0) == 0 && (c.TrgHotelId ?? 0) == 0)
            {
                e.ErrorText += "Otel,Uçak,Bölge den Birini Seçmelisiniz...\r\n";
                gridView4.SetColumnError(colTrg1ID, e.ErrorText);
                gridView4.SetColumnError(colTrg2ID, e.ErrorText);
                gridView4.SetColumnError(colTrg3ID, e.ErrorText);
                e.Valid = false;
            }
            if (!c.TrgTransferDate.HasValue)
            {
                e.ErrorText += "Dönüş Transfer tarihini Giriniz...\r\n";
                gridView4.SetColumnError(colTrg4ID, e.ErrorText);
                e.Valid = false;
            }
            // A return transfer type is required only when TrgTransfer is 1.
            if (c.TrgTransfer == (byte)1)
            {
                if (c.TrgTransferType == null)
                {
                    e.ErrorText += "Dönüş Transfer Tipini Giriniz...\r\n";
                    gridView4.SetColumnError(colTrgTransferType, e.ErrorText);
                    e.Valid = false;
                }
            }
            // For "Chd" and "Inf" rows, either a birth date or a non-zero Customer.Age is enough;
            // the row fails only when both are missing.
            if (type == "Chd")
            {
                if (age == new DateTime(1, 1, 1) && (c.Customer.Age ?? 0) == 0)
                {
                    e.ErrorText += "Çocuk Yaşını Giriniz...\r\n";
                    gridView4.SetColumnError(colCustomer3, e.ErrorText);
                    e.Valid = false;
                }
            }
            if (type == "Inf")
            {
                if (age == new DateTime(1, 1, 1) && (c.Customer.Age ?? 0) == 0)
                {
                    e.ErrorText += "Bebek Yaşını Giriniz...\r\n";
                    gridView4.SetColumnError(colCustomer3, e.ErrorText);
                    e.Valid = false;
                }
            }
        }

        private void gridView4_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>
        /// Updates the customer caption through CustomerCaption whenever the grid's row count
        /// changes.
        /// </summary>
        private void gridView4_RowCountChanged(object sender, EventArgs e)
        {
            if (gridView4.RowCount >= 0)
            {
                CustomerCaption();
            }
        }

        private void dtStyBeg_DateTimeChanged(object sender, EventArgs e)
        {
        }
    }
}
