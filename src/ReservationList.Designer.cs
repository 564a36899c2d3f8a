using System;
using System.Linq;

namespace BelteTix {
    partial class ReservationList {

        private void barButtonItem33_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                if (bgWorker.IsBusy)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name,"Arka planda yapılan işler var"));
                    return;
                }
                if (BelteTixMain.bizimUser.UseGroupRight == null||BelteTixMain.bizimUser.UseGroupRight == 0)
                {
                    if (BelteTixMain.bizimUser.UserRights.Where(cl => cl.FormName.Trim() == "Reservations" && cl.ActionId == 3 && cl.Authorized == 1).Count() == 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name,"Bu işlem için yetkiniz yok"));
                        return;
                    }
                }else
                {
                      if (BelteTixMain.bizimUser.UserGroup1.UserGroupRights.Where(cl => cl.FormName.Trim() == "Reservations" && cl.ActionId == 3 && cl.Authorized == 1).Count() == 0)
                      {
                          DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name,"Bu işlem için yetkiniz yok"));
                          return;
                      }
                }

                System.Windows.Forms.DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name,"İptal işlemi yapılacak.Devam edilsin mi?"), BelteTixMain.kelimeKontrol(Name,"Dikkat"), System.Windows.Forms.MessageBoxButtons.YesNo);
                if (dr == System.Windows.Forms.DialogResult.No) return;
                BelteTix.Data.ReservationDetailInfo rd = (BelteTix.Data.ReservationDetailInfo)gridView4.GetFocusedRow();
                if (rd != null)
                {
                    BelteTix.Framework.returnMessage trns = BelteTixMain.rClient.CheckPayRecForDetail(rd.RecId);
                    if (trns.ErrorType != 0)
                    {
                        dr = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name,trns.Message+".Devam edilsin mi?"), BelteTixMain.kelimeKontrol(Name,"Dikkat"), System.Windows.Forms.MessageBoxButtons.YesNo);
                        if (dr == System.Windows.Forms.DialogResult.No) return;
                    }
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;

                    BehaviorType = 3;
                    CalculatedReservation.Clear();
                    CalculatedReservation = GetSelectedRows();
                    bgWorker.RunWorkerAsync();
                }
            }
        }

        private void simpleButton3_Click_1(object sender, EventArgs e)
        {
            
            dtHotelChckinBgn.EditValue = null;
            dtHotelChckinEnd.EditValue = null;
            dtHotelChckOutBgn.EditValue = null;
            dtHotelChckOutEnd.EditValue = null;
            txtRecId.Text = string.Empty;
            dateEdit2.EditValue = null;
            dateEdit1.EditValue = null;
            dateEdit4.EditValue = null;
            dateEdit1.EditValue = null;
            dateEdit3.EditValue = null;
            dateEdit10.EditValue = null;
            dateEdit9.EditValue = null;
            updatebegin.EditValue = null;
            updateend.EditValue = null;
            
            checkedComboBoxEdit3.Text=string.Empty;
            checkedComboBoxEdit4.Text = string.Empty;
            searchLookUpEdit2.EditValue = 0;
            searchLookUpEdit3.EditValue = 0;
            searchLookUpEdit1.EditValue = 0;
            searchLookUpEdit4.EditValue = 0;
            searchLookUpEdit6.EditValue = string.Empty;
            OpGroupCheckedCombo.EditValue = 0;
            searchLookUpEdit9.EditValue = 0;
            searchLookUpEdit10.EditValue = 0;
            searchLookUpEdit11.EditValue = 0;
            flightsearchlookup.EditValue = null;
            checkedComboBoxEdit3.Text = string.Empty;
            checkedComboBoxEdit4.Text = string.Empty;
            checkedComboBoxEdit3.EditValue = string.Empty;
            for (int i = 0; i < marketChckEdit.Properties.Items.Count; i++)
                marketChckEdit.Properties.Items[i].CheckState = System.Windows.Forms.CheckState.Unchecked;

            for (int i = 0; i < checkedComboBoxEdit3.Properties.Items.Count; i++)
                checkedComboBoxEdit3.Properties.Items[i].CheckState = System.Windows.Forms.CheckState.Unchecked;

            for (int i = 0; i < checkedComboBoxEdit4.Properties.Items.Count; i++)
                checkedComboBoxEdit4.Properties.Items[i].CheckState = System.Windows.Forms.CheckState.Unchecked;

            for (int i = 0; i < checkedComboBoxEdit5.Properties.Items.Count; i++)
                checkedComboBoxEdit5.Properties.Items[i].CheckState = System.Windows.Forms.CheckState.Unchecked;

            txtGroupName.Text = string.Empty;
            VouchertextEdit1.Text = string.Empty;
            dateEdit5.EditValue = null;
            dateEdit6.EditValue = null;
            dateEdit7.EditValue = null;
            dateEdit8.EditValue = null;
            
            dtHotelRcrdEnd.EditValue = null;
            dtHotelRcrBegin.EditValue = null;
            checkedComboBoxEdit1.EditValue = "1,2";
            checkedComboBoxEdit5.Text = string.Empty;
            cmbPrintState.SelectedIndex = 0;
        }



        private void simpleButton6_Click(object sender, EventArgs e)
        {
            dtVoucherChckinBgn.EditValue = null;
            dtVoucherChckinEnd.EditValue = null;
            dtVoucherChckOutBgn.EditValue = null;
            dtVoucherChckOutEnd.EditValue = null;

            dtVoucherRcrdEnd.EditValue = null;
            dtVoucherRcrdBgn.EditValue = null;
            
            operatorSearchLookUpEdit.EditValue = 0;
            searchLookUpEdit12.EditValue = 0;
            txtVoucher.Text = string.Empty;
            checkEdit1.Checked = false;
            checkedComboBoxEdit2.EditValue = "1,2";
            checkEdit6.Checked = true;
        }




        private void dtHotelRcrBegin_EditValueChanged(object sender, EventArgs e)
        {
            if (dtHotelRcrBegin.EditValue != null)
            {
                DateTime d = (DateTime)dtHotelRcrBegin.EditValue;
                dtHotelRcrBegin.EditValue = new DateTime(d.Year, d.Month, d.Day, 0, 0, 0);
            }
        }

        private void dtHotelRcrdEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (dtHotelRcrdEnd.EditValue != null)
            {
                DateTime d = (DateTime)dtHotelRcrdEnd.EditValue;
                dtHotelRcrdEnd.EditValue = new DateTime(d.Year, d.Month, d.Day, 23, 59, 59);
            }
        }

        private void dtVoucherRcrdBgn_EditValueChanged(object sender, EventArgs e)
        {
            if (dtVoucherRcrdBgn.EditValue != null)
            {
                DateTime d = (DateTime)dtVoucherRcrdBgn.EditValue;
                dtVoucherRcrdBgn.EditValue = new DateTime(d.Year, d.Month, d.Day, 0, 0, 0);
            }
        }

        private void dtVoucherRcrdEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (dtVoucherRcrdEnd.EditValue != null)
            {
                DateTime d = (DateTime)dtVoucherRcrdEnd.EditValue;
                dtVoucherRcrdEnd.EditValue = new DateTime(d.Year, d.Month, d.Day, 23, 59, 59);
            }
        }



        private void dtCstRcrdBgn_EditValueChanged(object sender, EventArgs e)
        {
            if (dtCstRcrdBgn.EditValue != null)
            {
                DateTime d = (DateTime)dtCstRcrdBgn.EditValue;
                dtCstRcrdBgn.EditValue = new DateTime(d.Year, d.Month, d.Day, 0, 0, 0);
            }
        }

        private void dtCstRcrdEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (dtCstRcrdEnd.EditValue != null)
            {
                DateTime d = (DateTime)dtCstRcrdEnd.EditValue;
                dtCstRcrdEnd.EditValue = new DateTime(d.Year, d.Month, d.Day, 23,59,59);
            }
        }
    }
}
