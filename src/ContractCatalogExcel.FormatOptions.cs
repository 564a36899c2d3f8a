/*
 * Event handlers and one Excel helper for the catalog export form. The Load handler checks that
 * Excel is present, localizes texts, sets defaults and fills the hotel grid. The export-type combo
 * then switches which option controls are enabled, visible or reset. The region lookup's clear
 * button swaps which lookup is on top. etrafiniCiz draws borders on an Excel range and releases
 * the COM borders object it fetched.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using Microsoft.Office;
using System.Runtime.InteropServices;
using static BelteTix.ContractEdit;

namespace BelteTix
{
    public partial class ContractCatalogExcel : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only the Delete button acts. It clears the sender's value, hides this lookup and brings
        /// subRegionLookUpEdit forward so that lookup takes its place.
        /// </summary>
        private void BolgeGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = null;

                BolgeGrplookUpEdit1.Visible = false; subRegionLookUpEdit.BringToFront();
            }


        }

        private void checkedComboBoxEdit1_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Three separate checks run on every change. Index 0 or 1 enables checkedComboBoxEdit1 and
        /// shows checkEditKB. Index 6 enables panelControl1 and shows checkEditOnlyRemark. Only
        /// index 1 enables items 2 to 5 of checkedComboBoxEdit1 and shows the quota and publish
        /// controls. Example: moving from index 1 to 0 keeps the combo enabled, but items 2 to 5
        /// become disabled and unchecked.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit com = sender as ComboBoxEdit;

            if (com.SelectedIndex == 1 || com.SelectedIndex == 0)
            {
                checkedComboBoxEdit1.Enabled = true;
                checkEditKB.Visible = true;
            }
            else
            {
                checkedComboBoxEdit1.Enabled = false;
                checkEditKB.Visible = false;
            }

            if (com.SelectedIndex == 6) { panelControl1.Enabled = true; checkEditOnlyRemark.Visible = true; }
            else
            {
                panelControl1.Enabled = false; checkEditOnlyRemark.Visible = false;
            }

            // Items[2] to Items[5] require checkedComboBoxEdit1 to hold at least six items. Both
            // branches uncheck these items, so a previous choice never carries over.
            if (com.SelectedIndex != 1)
            {
                checkedComboBoxEdit1.Properties.Items[2].Enabled = false;
                checkedComboBoxEdit1.Properties.Items[2].CheckState = CheckState.Unchecked;

                checkedComboBoxEdit1.Properties.Items[3].Enabled = false;
                checkedComboBoxEdit1.Properties.Items[3].CheckState = CheckState.Unchecked;

                checkedComboBoxEdit1.Properties.Items[4].Enabled = false;
                checkedComboBoxEdit1.Properties.Items[4].CheckState = CheckState.Unchecked;

                checkedComboBoxEdit1.Properties.Items[5].Enabled = false;
                checkedComboBoxEdit1.Properties.Items[5].CheckState = CheckState.Unchecked;
                showquota.Visible = false;

                lblPublish.Visible = false;

                cmbPublish.Visible = false;
            }

            if (com.SelectedIndex == 1)
            {
                showquota.Visible = true;


                checkedComboBoxEdit1.Properties.Items[2].Enabled = true;
                checkedComboBoxEdit1.Properties.Items[2].CheckState = CheckState.Unchecked;

                checkedComboBoxEdit1.Properties.Items[3].Enabled = true;
                checkedComboBoxEdit1.Properties.Items[3].CheckState = CheckState.Unchecked;

                checkedComboBoxEdit1.Properties.Items[4].Enabled = true;
                checkedComboBoxEdit1.Properties.Items[4].CheckState = CheckState.Unchecked;

                checkedComboBoxEdit1.Properties.Items[5].Enabled = true;
                checkedComboBoxEdit1.Properties.Items[5].CheckState = CheckState.Unchecked;


                lblPublish.Visible = true;

                cmbPublish.Visible = true;
            }
        }

        private void ContractCatalogExcel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { Close(); }
        }

        /// <summary>
        /// The date defaults to today and the currency to the USD entry.
        /// </summary>
        private void ContractCatalogExcel_Load(object sender, EventArgs e)
        {
            dateEdit1.DateTime = DateTime.Today;

            if (ExportExcelTool.IsExcelInstall() == false)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }

            // Each radio description is passed through kelimeKontrol with the form name before the
            // general localize call runs.
            for (int i = 0; i < radioGroup1.Properties.Items.Count; i++)
            {
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup1.Properties.Items[i].Description);
            }
            FormExtensions.localize(this, false, Name);
            // FirstOrDefault returns null if the list has no "USD" code, and reading RecId then
            // throws. So currencyList must contain that entry.
            CurrlookUpEdit1.EditValue = BelteTixMain.currencyList.Where(p => p.CurencyCode == "USD").FirstOrDefault().RecId;
            ExportExcelTool.ChangeControlDefaults(TourDateBegin); ExportExcelTool.ChangeControlDefaults(TourDateEnd);

            // The order of adding matters: the third item added is at index 2, which becomes the
            // default selection.
            cmbPublish.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Yayınlanmayanlar"));
            cmbPublish.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Yayınlananlar"));
            cmbPublish.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Tümü"));
            cmbPublish.SelectedIndex = 2;
            // The publish filter stays hidden until comboBoxEdit1 selects index 1.
            cmbPublish.Visible = false;

            lblPublish.Visible = false;

            // Each hotel becomes an unchecked MarketSelection row, with HotelName stored as
            // Remark, and HotelView is bound to gridControl2. Each run of this handler appends
            // another set of rows to HotelView.
            BelteTixMain.hotelList.ToList().ForEach(r => HotelView.Add(new MarketSelection { Check = false, RecId = r.RecId, Remark = r.HotelName }));
            gridControl2.DataSource = HotelView;
        }

        /// <summary>
        /// The four outer edges always get continuous lines. When kalin is set, those edges are
        /// also given medium weight. aralar chooses whether inside lines are drawn or set to
        /// xlNone.
        /// </summary>
        private void etrafiniCiz(bool aralar, Excel.Range oRange, bool kalin = false)
        {
            Excel.Borders border = oRange.Borders;

            Excel.XlLineStyle cizgiTipi = Excel.XlLineStyle.xlContinuous;

            border[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = cizgiTipi;

            if (kalin) border[Excel.XlBordersIndex.xlEdgeLeft].Weight = Excel.XlBorderWeight.xlMedium;

            border[Excel.XlBordersIndex.xlEdgeTop].LineStyle = cizgiTipi;

            if (kalin) border[Excel.XlBordersIndex.xlEdgeTop].Weight = Excel.XlBorderWeight.xlMedium;

            border[Excel.XlBordersIndex.xlEdgeRight].LineStyle = cizgiTipi;

            if (kalin) border[Excel.XlBordersIndex.xlEdgeRight].Weight = Excel.XlBorderWeight.xlMedium;


            border[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = cizgiTipi;

            if (kalin) border[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;


            if (aralar)
            {
                border[Excel.XlBordersIndex.xlInsideHorizontal].LineStyle = cizgiTipi;
                border[Excel.XlBordersIndex.xlInsideVertical].LineStyle = cizgiTipi;
            }

            else
            {
                border[Excel.XlBordersIndex.xlInsideHorizontal].LineStyle = Excel.Constants.xlNone;
                border[Excel.XlBordersIndex.xlInsideVertical].LineStyle = Excel.Constants.xlNone;
            }
            // Only the Borders object obtained here is released. oRange stays owned by the caller,
            // which must release it itself.
            if (Marshal.IsComObject(border)) Marshal.ReleaseComObject(border);
            border = null;
        }
    }
}
