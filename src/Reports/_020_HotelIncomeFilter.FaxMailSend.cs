/*
 * Handlers for a report filter form. Some set shared fields (fax, mail, mail2, excel,
 * Gondermeden_Sor) and check checkEdit1, then raise barButtonItem3's click, so those values are in
 * place while that handler runs. Others keep the room-type list in step with the chosen hotel and
 * operator, fill group combos, and translate combo item descriptions when the form is shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BelteTix.Data;

namespace BelteTix.Reports
{
    public partial class _020_HotelIncomeFilter : XtraForm
    {
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Passes a literal group label, the checked combo and the group lookup to
            // GetGroupCombo. The transfer-region button below does the same with its own pair of
            // controls.
            GetGroupCombo("Bölge", RegioncheckedComboBoxEdit3, SubRegionGrouplookUpEdit2);
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            GetGroupCombo("Transfer Bölge", TrcheckedComboBoxEdit3, TransBolgeGrouplookUpEdit1);
        }

        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Fax mode clears mail before running. These flags are not reset after the click
            // returns, so they stay set for later runs.
            Gondermeden_Sor = false;
            fax = true;
            checkEdit1.Checked = true;
            mail = false;
            barButtonItem3.PerformClick();
        }

        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            Gondermeden_Sor = false;
            // Gondermeden_Sor is reset first and becomes true only on Yes, so answering No or
            // closing the box leaves it false.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Göndermeden Önce Otelleri Göster"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Gondermeden_Sor = true;
            }
            checkEdit1.Checked = true;
            mail = true;
            barButtonItem3.PerformClick();
        }

        private void OtelsearchLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Convert.ToString turns null into "", and Convert.ToInt32("") would throw, so an
            // empty selection is replaced with 0 before the numeric check.
            if (Convert.ToString(OtelsearchLookUpEdit1.EditValue) == "")
            {
                OtelsearchLookUpEdit1.EditValue = 0;
            }
            if (Convert.ToInt32(OtelsearchLookUpEdit1.EditValue) > 0)
            {
                hotelRoomTypeBindingSource.DataSource =
                    BelteTixMain.rClient.GetHotelRoomTypelist(Convert.ToInt32(OtelsearchLookUpEdit1.EditValue));
            }
            else
            {
                // With no hotel chosen, the room-type list is emptied and the room-type combo's
                // selection is cleared so no stale choice remains.
                hotelRoomTypeBindingSource.DataSource = null;
                    checkedComboBoxEdit5.EditValue = "";
            }
        }

        private void OperatorsearchLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (Convert.ToString(OperatorsearchLookUpEdit1.EditValue) == "")
            {
                OperatorsearchLookUpEdit1.EditValue = 0;
            }
            if (Convert.ToString(OtelsearchLookUpEdit1.EditValue) == "")
            {
                OtelsearchLookUpEdit1.EditValue = 0;
            }
            // When both IDs are positive, the hotel's room types are narrowed to those whose RecId
            // is in the Id collection for this operator and hotel. For example, types 1, 2 and 3
            // with Id {2, 3} show only 2 and 3. If the hotel is set but the operator is 0, the
            // binding is left as it was.
            if (Convert.ToInt32(OtelsearchLookUpEdit1.EditValue) > 0)
            {
                if (Convert.ToInt32(OperatorsearchLookUpEdit1.EditValue) > 0)
                {
                             var allhrt =
                                  BelteTixMain.rClient.GetHotelRoomTypelist(
                                      Convert.ToInt32(OtelsearchLookUpEdit1.EditValue));
                             var oprt = Convert.ToString(OperatorsearchLookUpEdit1.EditValue);
                             var oteltır = Convert.ToString(OtelsearchLookUpEdit1.EditValue);
                             var Id = BelteTixMain.rClient.GetHotelRoomTypeId(oprt, oteltır);
                             allhrt = allhrt.Where(p => Id.Contains(p.RecId)).ToList();
                             hotelRoomTypeBindingSource.DataSource = allhrt;
                }
            }
            else
            {
                hotelRoomTypeBindingSource.DataSource = null;
                checkedComboBoxEdit5.EditValue = "";
            }
        }

        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike the mail2 handler, excel is not cleared after the click.
            excel = true;
            barButtonItem3.PerformClick();
        }

        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            Gondermeden_Sor = false;
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Göndermeden Önce Otelleri Göster"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Gondermeden_Sor = true;
            }
            checkEdit1.Checked = true;
            mail = true;
            // Both mail flags are set only while PerformClick runs and are cleared after it
            // returns, so the next run starts with both false.
            mail2 = true;
            barButtonItem3.PerformClick();
            mail = false;
            mail2 = false;
        }

        private void _020_HotelIncomeFilter_Shown(object sender, EventArgs e)
        {
            // Each item description in the three checked combos is replaced in place with the
            // kelimeKontrol result for this form's Name.
            for (int i = 0; i < checkedComboBoxEdit2.Properties.Items.Count; i++)
            {
                checkedComboBoxEdit2.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, checkedComboBoxEdit2.Properties.Items[i].Description);
            }

            for (int i = 0; i < checkedComboBoxEdit1.Properties.Items.Count; i++)
            {
                checkedComboBoxEdit1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, checkedComboBoxEdit1.Properties.Items[i].Description);
            }
            for (int i = 0; i < checkedComboBoxEdit3.Properties.Items.Count; i++)
            {
                checkedComboBoxEdit3.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, checkedComboBoxEdit3.Properties.Items[i].Description);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only on explicit disposal, then lets the base
            // form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
