using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The handlers TourManagement's designer wires for the tour list, the tour dates grid, the
    /// daily limits grid, the packet limits grid and the buttons beside them, in the manner of the
    /// packet-limit and bulk-limit handlers of the form's other piece.</summary>
    public partial class TourManagement
    {
        /// <summary>The focused tour's dates, packets and limits are read again.</summary>
        private void gridView5_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            Tour focused = gridView5.GetFocusedRow() as Tour;
            if (focused == null || focused.RecId <= 0) return;
            oTour = focused;
            DataYenile(focused.RecId);
        }

        #region tour dates
        private void gridView3_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            newDate = gridView3.GetRow(e.RowHandle) as TourDate;
            if (newDate == null || oTour == null) return;
            newDate.TourId = oTour.RecId;
            newDate.State = State.Added;
        }

        private void gridView3_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            TourDate date = gridView3.GetRow(e.RowHandle) as TourDate;
            if (date != null && date.State != State.Added)
                date.State = State.Modified;
        }

        /// <summary>The date being left is saved when it changed; the lock grid follows the focused date.</summary>
        private void gridView3_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            TourDate left = gridView3.GetRow(e.PrevFocusedRowHandle) as TourDate;
            TourDate focused = gridView3.GetRow(e.FocusedRowHandle) as TourDate;
            if (focused != null)
            {
                orjinalTourDate = BelteTixMain.DataContractSerialization(focused);
                trl = BelteTixMain.rClient.GetTourDatelockInfo(focused.RecId, focused.SubRegionId.GetValueOrDefault());
                tourRegionLockBindingSource.DataSource = trl;
            }
            if (left == null || left.State == State.Unchanged || !left.TourDate1.HasValue || HataKontrolTD(left).Length > 0)
                return;
            EditDate = left;
            islem = left.RecId <= 0 ? islemTipi.Yeni : islemTipi.Duzeltme;
            if (islem == islemTipi.Yeni && !oDate.Contains(left)) oDate.Add(left);
            BelteTixMain.rClient.UpdateTourDateAsync(left, oClient_UpdateTourDateCompleted);
            left.State = State.Unchanged;
        }

        /// <summary>Another date of the tour on the same day and region makes the date a repeat.</summary>
        private string HataKontrolTD(TourDate date)
        {
            if (oDate == null) return "";
            bool repeated = oDate.Any(p => !ReferenceEquals(p, date) && p.RecId != date.RecId && p.TourDate1 == date.TourDate1 && p.SubRegionId == date.SubRegionId);
            return repeated ? "Aynı tarih ve bölgede tur tarihi mevcut...\r\n" : "";
        }

        private void gridView3_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            TourDate date = gridView3.GetRow(e.RowHandle) as TourDate;
            if (date == null) return;
            string error = date.TourDate1.HasValue ? HataKontrolTD(date) : "Tarih giriniz...\r\n";
            if (error.Length > 0)
            {
                e.ErrorText = error;
                gridView3.SetColumnError(colTourDate1, error);
                e.Valid = false;
            }
        }

        private void gridView3_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, e.ErrorText, false), BelteTixMain.kelimeKontrol(base.Name, "Kayıt Hata", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>Escape on a date with errors puts back the copy taken when it was focused.</summary>
        private void gridView3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape || !gridView3.HasColumnErrors || orjinalTourDate == null) return;
            gridView3.ClearColumnErrors();
            int indx = oDate.FindIndex(p => p.RecId == orjinalTourDate.RecId);
            if (indx >= 0) oDate[indx] = orjinalTourDate;
            gridControl1.RefreshDataSource();
        }

        /// <summary>"Tur Tarihi wizard": dates of the tour for chosen regions, days and weekdays.</summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (oTour == null) return;
            using (var wizard = new TourManagementWizard { AcanForm = this, TourRecID = oTour.RecId, oTour = oDate, Owner = this })
                wizard.ShowDialog(this);
        }

        /// <summary>The tour's daily limits set for chosen regions and a date range.</summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (oTour == null) return;
            using (var wizard = new TourLimitWizard { AcanForm = this, TourRecID = oTour.RecId, Owner = this })
                wizard.ShowDialog(this);
        }

        /// <summary>"Tur tarihi sil": the focused date is cancelled (sent as deleted).</summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            TourDate date = gridView3.GetFocusedRow() as TourDate;
            if (date == null || date.RecId <= 0) return;
            if (MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "İptali Onaylıyormusunuz?", false), BelteTixMain.kelimeKontrol(base.Name, "Dikkat", false),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            date.State = State.Deleted;
            EditDate = date;
            islem = islemTipi.Iptal;
            BelteTixMain.rClient.UpdateTourDateAsync(date, delegate (returnMessage ret)
            {
                if (ret.ErrorType != er.NoError) date.State = State.Unchanged;
                oClient_UpdateTourDateCompleted(ret);
            });
        }
        #endregion

        #region tour sales list
        /// <summary>"Güncelle": the tour dates of the range, for the chosen tour and region (none: all),
        /// with their sold and cancelled passengers.</summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            if (dateEdit2.DateTime.Date < dateEdit1.DateTime.Date)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Bitiş tarihi başlangıçtan önce olamaz", false));
                return;
            }
            TourDate2BindingSource.DataSource = BelteTixMain.rClient.getTourDateListManegment(dateEdit1.DateTime.Date, dateEdit2.DateTime.Date,
                Convert.ToInt32(subRegionLookUpEdit.EditValue ?? 0), 0, Convert.ToInt32(tourLookUpEdit.EditValue ?? 0), 0);
        }

        /// <summary>The small button beside the tour picker lifts the tour filter.</summary>
        private void simpleButton5_Click(object sender, EventArgs e) => tourLookUpEdit.EditValue = null;

        /// <summary>The small button beside the region picker lifts the region filter.</summary>
        private void simpleButton6_Click(object sender, EventArgs e) => subRegionLookUpEdit.EditValue = null;

        /// <summary>The glyph button of the (hidden) form-group pickers clears the group.</summary>
        private void searchLookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Glyph) ((BaseEdit)sender).EditValue = null;
        }

        /// <summary>The mouse wheel does not change the dates.</summary>
        private void dateEdit1_Spin(object sender, SpinEventArgs e) => e.Handled = true;

        private void repositoryItemDateEdit2_Spin(object sender, SpinEventArgs e) => e.Handled = true;
        #endregion

        #region daily limits
        private void bandedGridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            TourDateLimit limit = bandedGridView1.GetRow(e.RowHandle) as TourDateLimit;
            if (limit == null || oTour == null) return;
            limit.TourId = oTour.RecId;
            limit.State = State.Added;
        }

        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            TourDateLimit limit = bandedGridView1.GetRow(e.RowHandle) as TourDateLimit;
            if (limit != null && limit.State != State.Added)
                limit.State = State.Modified;
        }

        /// <summary>The limit being left is saved when it changed, unless it is below the seats already sold
        /// on its tour date.</summary>
        private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            TourDateLimit limit = bandedGridView1.GetRow(e.PrevFocusedRowHandle) as TourDateLimit;
            if (limit == null || limit.State == State.Unchanged) return;
            TourDate day = oDate?.FirstOrDefault(d => d.TourDate1 == limit.TourDate && d.SubRegionId == limit.SubRegionId);
            int sold = day == null ? 0 : (day.Adult + day.Child + day.Baby) - (day.CancelAdult + day.CancelChild + day.CancelBaby);
            if (limit.Limit < sold)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Tur limiti Satılan biletlerden Az olamaz.Tur Tarihi=", false) + Convert.ToDateTime(limit.TourDate).ToString("dd.MM.yyyy"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            BelteTixMain.rClient.UpdateTourDateLimitAsync(limit, delegate (returnMessage ret) { oClient_UpdateTourDateLimitCompleted(ret); });
            limit.State = State.Unchanged;
        }
        #endregion

        #region packet limits
        private void bandedGridView2_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            newrowpacketlimit = bandedGridView2.GetRow(e.RowHandle) as TourDatePacketLimit;
            if (newrowpacketlimit != null) newrowpacketlimit.State = State.Added;
        }

        private void bandedGridView2_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            TourDatePacketLimit limit = bandedGridView2.GetRow(e.RowHandle) as TourDatePacketLimit;
            if (limit != null && limit.State != State.Added)
                limit.State = State.Modified;
        }

        /// <summary>A packet is chosen among the tour's own packets.</summary>
        private void bandedGridView2_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column == colTourPacketId) e.RepositoryItem = repPacketgl;
        }
        #endregion
    }
}
