/*
 * Handles the guest and room parts of the reservation edit form: right-click menus on the guest
 * grid (gridView4) and on layoutView1, deleting guests and room details, the stay dates with their
 * day count, per-row guest validation and custom drawing of guest cells. Deletion never drops a
 * saved record: rows with RecId above zero are marked State.Deleted, and only unsaved rows leave
 * the lists on oReservation. The stay-date handlers share the tarih and acilisTarih flags with
 * spDay_EditValueChanged, so that one date change does not rewrite the other field. Guest cell
 * drawing reads the room focused in gridView6, so views are refreshed to redraw it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit;
using BelteTix.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using BelteTix.Integrations;
using BelteTix.Framework;
using DevExpress.XtraLayout;
using Point = System.Drawing.Point;
using Color = System.Drawing.Color;

namespace BelteTix
{
    public partial class ReservationEdit : DevExpress.XtraEditors.XtraForm
    {
        #region Methods

        /// <summary>
        /// A right-click inside a guest row focuses that row before popupMenu1 opens, so menu
        /// commands that read the focused row act on the clicked one. No menu opens in Izleme mode
        /// or when the click lands outside a row.
        /// </summary>
        private void gridView4_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;

            if (view == null)
                return;
            // The hit test uses the control-relative coordinates from the event, while the popup
            // below is placed at Control.MousePosition, which is in screen coordinates.
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));

            if ((e.Button & MouseButtons.Right) != 0)
            {
                if (hitInfo.InRow && islem != islemTipi.Izleme)
                {
                    view.FocusedRowHandle = hitInfo.RowHandle;
                    popupMenu1.ShowPopup(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// Only replays a click on barButtonItem5, so both items run whatever barButtonItem5's
        /// handler does.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            barButtonItem5.PerformClick();
        }

        /// <summary>
        /// Deletes the selected guests after one confirmation. Unsaved guests (RecId &lt;= 0) are
        /// taken out of ReservationCustomers, and saved ones stay in the list marked State.Deleted.
        /// CustomerYenile runs even when the user answers No.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The selected row handles are copied before the dialog opens, so the loop works on
            // the selection as it was when the command was chosen.
            List<int> oSec = gridView4.GetSelectedRows().ToList();
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçili Kişiler Silinecektir Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (int row in oSec)
                {
                    ReservationCustomer oCust = (ReservationCustomer)gridView4.GetRow(row);
                    if (oCust != null)
                    {
                        // A guest counts as linked when any room detail not already marked deleted
                        // holds a ReservationDetailCustomer whose Customer object equals this
                        // guest's Customer.
                        bool odaDolu = oReservation.ReservationDetails.Where(rs => rs.State != State.Deleted && rs.ReservationDetailCustomers.Any(r => r.Customer == oCust.Customer)).Any();
                        // Returns at the first selected guest still linked to a live room. Guests
                        // handled earlier in the loop keep their change, and the grid is refreshed
                        // before returning.
                        if (odaDolu) { XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçili kişiye eklenmiş oda var önce Odayı silin!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); CustomerYenile(); return; }
                        if (oCust.RecId <= 0)
                        {
                            oReservation.ReservationCustomers.Remove(oCust);
                        }
                        else
                        {
                            oCust.State = State.Deleted;
                        }
                    }
                }
            }
            CustomerYenile();
        }

        private void layoutView1_CustomDrawCardCaption(object sender, DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCustomDrawCardCaptionEventArgs e)
        {
        }

        /// <summary>
        /// Deletes the focused room detail. It runs only when the grid has rows, the form is not in
        /// Izleme mode and the focus is on a ReservationDetail. Any of BuyLock, SaleLock or
        /// TransferLock ends it silently, before the confirmation is shown.
        /// </summary>
        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView6.RowCount > 0 && islem != islemTipi.Izleme && gridView6.GetFocusedRow() is ReservationDetail)
            {
                if (BuyLock || SaleLock) return;
                if (TransferLock) return;
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçili Detay Silinecektir Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ReservationDetail oDetail = gridView6.GetFocusedRow() as ReservationDetail;
                    // SecControl is asked about Iptal for the reservation's Authority. Any
                    // non-blank text it returns is shown as an error, and nothing is changed.
                    string Hata = BelteTixMain.SecControl(formName, oReservation.Authority, islemTipi.Iptal).ToString().Trim();
                    if (Hata.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, Hata), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (oDetail.RecId <= 0)
                    {
                        oReservation.ReservationDetails.Remove(oDetail);
                    }
                    else
                    {
                        // State is set before the query at 110, so this detail is already left out
                        // of the remaining rooms. If the order were reversed, its own guests would
                        // be struck from the candidate list and no guest would ever be deleted.
                        oDetail.State = State.Deleted;
                        List<int?> Customers = new List<int?>();
                        // Optional cascade: the candidates are this room's customer ids minus
                        // every id still present in another live room. Example: the deleted room
                        // holds customers 5 and 7, and another live room holds 7, so only guest 5
                        // is marked Deleted.
                        if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Oda daki müşterilerde silinsin mi?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            List<int?> CustId = oDetail.ReservationDetailCustomers.Select(r => r.CustomerId).ToList();
                            if (CustId.Any()) Customers.AddRange(CustId);
                            List<ReservationDetail> DetayListe = oReservation.ReservationDetails.Where(r => r.State != State.Deleted).ToList();
                            foreach (ReservationDetail item in DetayListe)
                            {
                                item.ReservationDetailCustomers.ForEach(r => Customers.RemoveAll(rs => rs == r.CustomerId));
                            }
                            oReservation.ReservationCustomers.Where(r => Customers.Contains(r.CustomerId)).ToList().ForEach(r => r.State = State.Deleted);
                            // Every guest now marked Deleted that was never saved (RecId <= 0) is
                            // removed outright, and saved ones keep the deleted state.
                            oReservation.ReservationCustomers.RemoveAll(r => r.State == State.Deleted && r.RecId <= 0);
                            CustomerYenile();
                        }
                    }
                    // DetailRefresh runs after both branches, so the room grid shows the detail as
                    // removed or deleted.
                    DetailRefresh();
                }
            }
        }
        /// <summary>
        /// Works like the gridView4 right-click handler but opens popupMenu2, and it has no Izleme
        /// check.
        /// </summary>
        private void layoutView1_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            if ((e.Button & MouseButtons.Right) != 0)
            {
                if (hitInfo.InRow)
                {
                    view.FocusedRowHandle = hitInfo.RowHandle;
                    popupMenu2.ShowPopup(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// Recomputes EndDate as BeginDate plus the day count. Example: a count of 7 gives an end
        /// date exactly seven days after the begin date. It is skipped while the start picker holds
        /// DateTime(1,1,1), which this form treats as empty, or while tarih is true.
        /// </summary>
        private void spDay_EditValueChanged(object sender, EventArgs e)
        {
            if (dtStyBeg.DateTime != new DateTime(1, 1, 1) && !tarih)
            {
                // The count is parsed through its string form, so a fractional value such as 3.5
                // adds half a day.
                double dayC = Convert.ToDouble(spDay.EditValue.ToString());
                oReservation.EndDate = oReservation.BeginDate.Value.AddDays(dayC);
            }
        }

        /// <summary>
        /// Both pickers must hold a real date. The count is the raw TotalDays, so times of day give
        /// fractions: a start at 00:00 and an end three days later at 12:00 give 3.5.
        /// </summary>
        private void dtStyEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (dtStyBeg.DateTime != new DateTime(1, 1, 1) && dtStyEnd.DateTime != new DateTime(1, 1, 1))
            {
                spDay.EditValue = (dtStyEnd.DateTime - dtStyBeg.DateTime).TotalDays;
                // The end date is copied into every guest's TrgTransferDate only when acilisTarih
                // is already true. The flag is set true after the first pass that has both dates,
                // so a change that arrives while it is still false leaves the guests' dates
                // untouched.
                if (oReservation.ReservationCustomers.Any() && acilisTarih)
                {
                    oReservation.ReservationCustomers.ForEach(r => r.TrgTransferDate = dtStyEnd.DateTime);
                    gridControl2.RefreshDataSource();
                }
                acilisTarih = true;
            }
        }

        /// <summary>
        /// A start-date change recomputes the count and copies the new start into every guest's
        /// SrcTransferDate.
        /// </summary>
        private void dtStyBeg_EditValueChanged(object sender, EventArgs e)
        {
            if (dtStyBeg.DateTime != new DateTime(1, 1, 1) && dtStyEnd.DateTime != new DateTime(1, 1, 1))
            {
                // tarih is true during this assignment so that spDay_EditValueChanged, if it is
                // raised, leaves EndDate alone. The count then follows the new start instead of
                // moving the end date.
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
        /// NoAction stops the grid's own reaction, and the single message box shows the text built
        /// up in gridView4_ValidateRow.
        /// </summary>
        private void gridView4_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.ErrorText), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Validates the focused guest. Each failing check appends its message to e.ErrorText and
        /// sets the column error to all the text gathered so far, so a later column also shows the
        /// earlier messages. Any failure makes the row invalid. Errors are cleared first, so each
        /// run starts fresh.
        /// </summary>
        private void gridView4_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            gridView4.ClearColumnErrors();
            string titlever = gridView4.GetRowCellValue(e.RowHandle, colTitle).ToString();
            // An empty birth-date cell converts to DateTime.MinValue, which equals the
            // DateTime(1,1,1) that the age checks below treat as no date.
            DateTime bdate = Convert.ToDateTime(gridView4.GetRowCellValue(e.RowHandle, colBirthDate));
            ReservationCustomer oCust = (ReservationCustomer)gridView4.GetFocusedRow();
            if (String.IsNullOrEmpty(oCust.Customer.FirstName))
            {
                e.ErrorText += " isim girmediniz ";
                gridView4.SetColumnError(colFirstname, e.ErrorText);
                e.Valid = false;
            }
            if (String.IsNullOrEmpty(oCust.Customer.LastName))
            {
                e.ErrorText += " Soyad girmediniz ";
                gridView4.SetColumnError(colLastname, e.ErrorText);
                e.Valid = false;
            }
            // A null country and a country of 0 both fail.
            if ((oCust.Customer.Country ?? 0) == 0)
            {
                e.ErrorText += " Ülke seçmediniz ";
                gridView4.SetColumnError(colCustomer5, e.ErrorText);
                e.Valid = false;
            }
            // The source side needs at least one nonzero flight, region or hotel id, with null
            // counted as zero. The target side at 231 follows the same rule.
            if ((oCust.SrcFlightId ?? 0) == 0 && (oCust.SrcRegionId ?? 0) == 0 && (oCust.SrcHotelId ?? 0) == 0)
            {
                e.ErrorText += "Otel,Uçak,Bölge den Birini Seçmelisiniz...\r\n";
                gridView4.SetColumnError(colSrc1ID, e.ErrorText);
                gridView4.SetColumnError(colSrc2ID, e.ErrorText);
                gridView4.SetColumnError(colSrc3ID, e.ErrorText);
                e.Valid = false;
            }
            if (!oCust.SrcTransferDate.HasValue)
            {
                e.ErrorText += "Geliş Transfer tarihini Giriniz...\r\n";
                gridView4.SetColumnError(colSrc4ID, e.ErrorText);
                e.Valid = false;
            }
            // The source transfer type is required only when SrcTransfer equals 1. TrgTransfer
            // works the same way at 245.
            if (oCust.SrcTransfer == 1)
            {
                if (!oCust.SrcTransferType.HasValue)
                {
                    e.ErrorText += "Geliş Transfer Tipini Giriniz...\r\n";
                    gridView4.SetColumnError(colSrcTransferType, e.ErrorText);
                    e.Valid = false;
                }
            }
            if ((oCust.TrgFlightId ?? 0) == 0 && (oCust.TrgRegionId ?? 0) == 0 && (oCust.TrgHotelId ?? 0) == 0)
            {
                e.ErrorText += "Otel,Uçak,Bölge den Birini Seçmelisiniz...\r\n";
                gridView4.SetColumnError(colTrg1ID, e.ErrorText);
                gridView4.SetColumnError(colTrg2ID, e.ErrorText);
                gridView4.SetColumnError(colTrg3ID, e.ErrorText);
                e.Valid = false;
            }
            if (!oCust.TrgTransferDate.HasValue)
            {
                e.ErrorText += "Dönüş Transfer tarihini Giriniz...\r\n";
                gridView4.SetColumnError(colTrg4ID, e.ErrorText);
                e.Valid = false;
            }
            if (oCust.TrgTransfer == 1)
            {
                if (!oCust.TrgTransferType.HasValue)
                {
                    e.ErrorText += "Dönüş Transfer Tipini Giriniz...\r\n";
                    gridView4.SetColumnError(colTrgTransferType, e.ErrorText);
                    e.Valid = false;
                }
            }

            // For the titles "Chd" and "Inf", compared exactly, either a birth date or a nonzero
            // Customer.Age is enough.
            if (titlever == "Chd")
            {
                if (bdate == new DateTime(1, 1, 1) && (oCust.Customer.Age ?? 0) == 0)
                {
                    e.ErrorText += "Çocuk Yaşını Giriniz...\r\n";
                    gridView4.SetColumnError(colBirthDate, e.ErrorText);
                    e.Valid = false;
                }
            }

            if (titlever == "Inf")
            {
                if (bdate == new DateTime(1, 1, 1) && (oCust.Customer.Age ?? 0) == 0)
                {
                    e.ErrorText += "Bebek Yaşını Giriniz...\r\n";
                    gridView4.SetColumnError(colBirthDate, e.ErrorText);
                    e.Valid = false;
                }
            }
        }

        private void gridView4_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>
        /// Updates the guest caption through CustomerCaption each time the row count changes,
        /// including a drop to zero.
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

        #endregion
        
        /// <summary>
        /// Draws each guest cell. The birth date is blanked when it is the empty value or
        /// Customer.CalcAge is 1. The row turns orange when the guest has a link that is not
        /// deleted to the room focused in gridView6. Four columns, matched by FieldName, show
        /// region codes taken from the guest's flights.
        /// </summary>
        private void gridView4_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            ReservationDetail oRow = (ReservationDetail)gridView6.GetFocusedRow();
            ReservationCustomer oCust = (ReservationCustomer)gridView4.GetRow(e.RowHandle);
            if (oCust == null) return;

            if (e.Column == colBirthDate)
            {
                if (Convert.ToDateTime(e.CellValue) == new DateTime(1, 1, 1) || oCust.Customer.CalcAge == 1) e.DisplayText = "";
            }
            if (oRow != null && oCust != null)
            {
                if (oRow.ReservationDetailCustomers.Where(r => r.CustomerId == oCust.CustomerId && r.State != State.Deleted).Any())
                {
                    e.Appearance.BackColor = Color.Orange;
                }
            }
            // The flight is looked up in oInfo by SrcFlightId, and its FromId (null becomes 0)
            // gives a region id that is looked up in BelteTixMain.flightRegions. If the flight or
            // the region is missing, FirstOrDefault yields 0 or null and the default text stays.
            // colSrcTo uses ToId, and the two Trg columns use TrgFlightId.
            if (e.Column.FieldName == "colSrcFrom")
            {
                if (oCust != null)
                {
                    if ((oCust.SrcFlightId ?? 0) > 0)
                    {
                        int fromId = oInfo.Where(r => r.RecId == oCust.SrcFlightId).Select(r => r.FromId ?? 0).FirstOrDefault();
                        if (fromId > 0)
                        {
                            BelteTix.Data.Region anaBolge = BelteTixMain.flightRegions.Where(r => r.RecId == fromId).FirstOrDefault();
                            if (anaBolge != null) e.DisplayText = anaBolge.RegionCode;
                        }
                    }
                }
            }
            if (e.Column.FieldName == "colSrcTo")
            {
                if (oCust != null)
                {
                    if ((oCust.SrcFlightId ?? 0) > 0)
                    {
                        int fromId = oInfo.Where(r => r.RecId == oCust.SrcFlightId).Select(r => r.ToId ?? 0).FirstOrDefault();
                        if (fromId > 0)
                        {
                            BelteTix.Data.Region anaBolge = BelteTixMain.flightRegions.Where(r => r.RecId == fromId).FirstOrDefault();
                            if (anaBolge != null) e.DisplayText = anaBolge.RegionCode;
                        }
                    }
                }
            }
            if (e.Column.FieldName == "colTrgFrom")
            {
                if (oCust != null)
                {
                    if ((oCust.TrgFlightId ?? 0) > 0)
                    {
                        int fromId = oInfo.Where(r => r.RecId == oCust.TrgFlightId).Select(r => r.FromId ?? 0).FirstOrDefault();
                        if (fromId > 0)
                        {
                            BelteTix.Data.Region anaBolge = BelteTixMain.flightRegions.Where(r => r.RecId == fromId).FirstOrDefault();
                            if (anaBolge != null) e.DisplayText = anaBolge.RegionCode;
                        }
                    }
                }
            }
            if (e.Column.FieldName == "colTrgTo")
            {
                if (oCust != null)
                {
                    if ((oCust.TrgFlightId ?? 0) > 0)
                    {
                        int fromId = oInfo.Where(r => r.RecId == oCust.TrgFlightId).Select(r => r.ToId ?? 0).FirstOrDefault();
                        if (fromId > 0)
                        {
                            BelteTix.Data.Region anaBolge = BelteTixMain.flightRegions.Where(r => r.RecId == fromId).FirstOrDefault();
                            if (anaBolge != null) e.DisplayText = anaBolge.RegionCode;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshing gridView4 runs gridView4_CustomDrawCell again, so the orange marking is
        /// redrawn against the room focused at that moment.
        /// </summary>
        private void layoutView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            gridView4.RefreshData();
        }

        private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
        }

        /// <summary>
        /// Only a Close-kind button on this editor acts. It opens a FlightList window without
        /// blocking, with this form as its owner.
        /// </summary>
        private void repositoryItemLookUpEdit8_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Close)
            {
                FlightList oFlightList = new FlightList();
                oFlightList.Show(this);
            }
        }
        private void repositoryItemLookUpEdit8_Leave(object sender, EventArgs e)
        {
        }

        private void yetkiKoduLookUpEdit_Leave(object sender, EventArgs e)
        {
        }

        private void repositoryItemLookUpEdit8_EditValueChanged(object sender, EventArgs e)
        {
        }
    }
}
