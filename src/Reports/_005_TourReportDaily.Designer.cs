using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Reports
{
    public partial class _005_TourReportDaily : XtraForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void simpleButton9_Click(object sender, EventArgs e)
        {
            marqueeProgressBarControl1.Visible = true;
            var report = new _009_TourExcursionProgramExcel();
            int Touroperationid = tourLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(tourLookUpEdit.EditValue);
            int GuideID = guideLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(guideLookUpEdit.EditValue);
            int SubRegionID = subRegionLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(subRegionLookUpEdit.EditValue);
            int TverItemGroupID = BolgeGrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(BolgeGrplookUpEdit1.EditValue);
            int TourGroupID = TurGrouplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(TurGrouplookUpEdit1.EditValue);
            int FormGuideGroupID = RehberGruplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(RehberGruplookUpEdit1.EditValue);
            int FormVehicleGroupID = AracgrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(AracgrplookUpEdit1.EditValue);
            int SirayaGore = radioGroup2.SelectedIndex;
            DateTime Begindate = BegindateDateEdit.DateTime == new DateTime(0001, 01, 01) ? new DateTime(1900, 1, 1) : BegindateDateEdit.DateTime;
            DateTime Enddate = EnddateEdit1.DateTime == new DateTime(0001, 01, 01) ? new DateTime(2099, 1, 1) : EnddateEdit1.DateTime;
            int VehicleID = Convert.ToInt32(VehiclelookUpEdit1.EditValue ?? 0);
            if (radioGroup1.SelectedIndex == 0)
                ListCancel = true;
            if (radioGroup1.SelectedIndex == 1)
                ListCancel = false;
            ListCancelOnly = radioGroup1.SelectedIndex == 2;
            string Code1;
            if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.EditValue)))
                Code1 = code1TextEdit.Text ?? "";
            else
                Code1 = Convert.ToString(code1LookUpEdit.EditValue ?? "");

            string Code2;
            if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.EditValue)))
                Code2 = code2TextEdit.Text ?? "";
            else
                Code2 = Convert.ToString(code2LookUpEdit.EditValue ?? "");

            string Code3;
            if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.EditValue)))
                Code3 = code3TextEdit.Text ?? "";
            else
                Code3 = Convert.ToString(code3LookUpEdit.EditValue ?? "");

            string OperatorID = "";
            int FormOperatorID = Convert.ToInt32(OperatorgridLookUpEdit1.EditValue);
            int FormOperatorGrupID = Convert.ToInt32(OpGrplookUpEdit1.EditValue);
            if (FormOperatorID > 0)
            {
                OperatorID = OperatorID + FormOperatorID + ",";
            }
            if (FormOperatorGrupID > 0)
            {
                FormGroup varfrm = BelteTixMain.rClient.GetFormGroupId(FormOperatorGrupID);
                foreach (var item in varfrm.FormGroupDetails)
                {
                    OperatorID = OperatorID + item.FormId + ",";
                }
            }
            OperatorID = OperatorID.TrimEnd(',');
            var data = BelteTixMain.rClient.GetTourExcursionProgram(Touroperationid, Begindate, Enddate, SubRegionID, GuideID, VehicleID, ListCancel, ListCancelOnly, Code1, Code2, Code3, TourGroupID, TverItemGroupID, FormGuideGroupID, FormVehicleGroupID, OperatorID, SirayaGore);

            if (data.Count > 0)
            {
                var i = 0;
                foreach (var item in data)
                {
                    item.SIRA = i + 1;
                    i++;
                }
            }
            report.DataSource = data;
            marqueeProgressBarControl1.Visible = false;
            var form = new ReportPreview();
            form.Owner = Owner;
            if (LogocheckEdit1.Checked)
            {
                var param1 = new DevExpress.XtraReports.Parameters.Parameter();
                param1.Name = "Logo";
                param1.Value = 1;
                param1.Visible = false;
                report.Parameters.Add(param1);
            }
            else
            {
                report.Parameters.Clear();
            }
            form.Show(report, BelteTixMain.kelimeKontrol(Name, "Günlük Tur Programı", false));
        }

        private void simpleButton7_Click_1(object sender, EventArgs e)
        {
            formGroupBindingSource6.DataSource = BelteTixMain.rClient.GetFormGroupList("Rehber");
            if (formGroupBindingSource6.Count > 0)
            {
                guideLookUpEdit.EditValue = null;
                RehberGruplookUpEdit1.Visible = true;
                RehberGruplookUpEdit1.BringToFront();
                RehberGruplookUpEdit1.ShowPopup();
            }
        }

        private void RehberGruplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            {
                ((LookUpEdit)sender).EditValue = null;
                guideLookUpEdit.BringToFront();
                RehberGruplookUpEdit1.Visible = false;
            }
        }

        private void dropDownButton1_Click(object sender, EventArgs e)
        {
            simpleButton9.PerformClick();
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetRegedit(checkedComboBoxEdit1);
            marqueeProgressBarControl1.Visible = true;
            var report = new _009_TourExcursionProgramExcel();
            int Touroperationid = tourLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(tourLookUpEdit.EditValue);
            int GuideID = guideLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(guideLookUpEdit.EditValue);
            int SubRegionID = subRegionLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(subRegionLookUpEdit.EditValue);
            int TverItemGroupID = BolgeGrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(BolgeGrplookUpEdit1.EditValue);
            int TourGroupID = TurGrouplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(TurGrouplookUpEdit1.EditValue);
            int FormGuideGroupID = RehberGruplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(RehberGruplookUpEdit1.EditValue);
            int FormVehicleGroupID = AracgrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(AracgrplookUpEdit1.EditValue);
            DateTime Begindate = BegindateDateEdit.DateTime == new DateTime(0001, 01, 01) ? new DateTime(1900, 1, 1) : BegindateDateEdit.DateTime;
            DateTime Enddate = EnddateEdit1.DateTime == new DateTime(0001, 01, 01) ? new DateTime(2099, 1, 1) : EnddateEdit1.DateTime;
            int VehicleID = Convert.ToInt32(VehiclelookUpEdit1.EditValue ?? 0);
            int SirayaGore = radioGroup2.SelectedIndex;
            if (radioGroup1.SelectedIndex == 0)
                ListCancel = true;
            if (radioGroup1.SelectedIndex == 1)
                ListCancel = false;
            ListCancelOnly = radioGroup1.SelectedIndex == 2;

            string Code1;
            if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.EditValue)))
                Code1 = code1TextEdit.Text ?? "";
            else
                Code1 = Convert.ToString(code1LookUpEdit.EditValue ?? "");

            string Code2;
            if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.EditValue)))
                Code2 = code2TextEdit.Text ?? "";
            else
                Code2 = Convert.ToString(code2LookUpEdit.EditValue ?? "");

            string Code3;
            if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.EditValue)))
                Code3 = code3TextEdit.Text ?? "";
            else
                Code3 = Convert.ToString(code3LookUpEdit.EditValue ?? "");

            string OperatorID = "";
            int FormOperatorID = Convert.ToInt32(OperatorgridLookUpEdit1.EditValue);
            int FormOperatorGrupID = Convert.ToInt32(OpGrplookUpEdit1.EditValue);
            if (FormOperatorID > 0)
            {
                OperatorID = OperatorID + FormOperatorID + ",";
            }
            if (FormOperatorGrupID > 0)
            {
                FormGroup varfrm = BelteTixMain.rClient.GetFormGroupId(FormOperatorGrupID);
                foreach (var item in varfrm.FormGroupDetails)
                {
                    OperatorID = OperatorID + item.FormId + ",";
                }
            }
            OperatorID = OperatorID.TrimEnd(',');
            var data = BelteTixMain.rClient.GetTourExcursionProgram(Touroperationid, Begindate, Enddate, SubRegionID, GuideID, VehicleID, ListCancel, ListCancelOnly, Code1, Code2, Code3, TourGroupID, TverItemGroupID, FormGuideGroupID, FormVehicleGroupID, OperatorID, SirayaGore);

            if (data.Count > 0)
            {
                var i = 0;
                foreach (var item in data)
                {
                    item.SIRA = i + 1;
                    i++;
                }
            }
            report.DataSource = data;
            marqueeProgressBarControl1.Visible = false;
            gridControl1.DataSource = data;

            if (!string.IsNullOrEmpty(checkedComboBoxEdit1.Text))
            {
                var list = checkedComboBoxEdit1.Text.Trim().Replace(" ", string.Empty).Split(',');
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView3.Columns)
                {
                    if ((list.Contains(column.Caption) || list.Contains(column.FieldName)))
                    {
                        column.Visible = true;
                    }
                    else
                    {
                        column.Visible = false;
                    }
                }
            }
            else
            {
                colOperatorCode2.Visible = true;
                colOperatorName2.Visible = true;
                if (string.IsNullOrEmpty(OperatorID))
                {
                    colOperatorCode2.Visible = false;
                    colOperatorName2.Visible = false;
                }

                if (!checkEdit1.Checked)
                {
                    colCost.Visible = false;
                    colCurencyCode.Visible = false;
                    colvehicleType.Visible = false;
                }
                else
                {
                    colCost.Visible = true; colCurencyCode.Visible = true; colvehicleType.Visible = true;
                }
            }
            FormExtensions.Export2AnyDocument(this, "xls", gridControl1);
        }


        #region Regedit

        private void LoadRegedit(object owner)
        {
            if (owner.GetType() == typeof(RadioGroup))
            {
                if (!regRootDegerler.Contains(((RadioGroup)owner).Name + "_" + kategori))
                {
                    ReportTool.SetRegValue(((RadioGroup)owner).Name + "_" + kategori, ((RadioGroup)owner).SelectedIndex);
                }
                else
                {
                    ((RadioGroup)owner).EditValue = Convert.ToInt32(ReportTool.GetRegValue(((RadioGroup)owner).Name + "_" + kategori).ToString().Trim());
                }
            }
            if (owner.GetType() == typeof(LookUpEdit))
            {
                if (!regRootDegerler.Contains(((LookUpEdit)owner).Name + "_" + kategori))
                {
                    ReportTool.SetRegValue(((LookUpEdit)owner).Name + "_" + kategori, "0");
                }
                else
                {
                    ((LookUpEdit)owner).EditValue = ReportTool.GetRegValue(((LookUpEdit)owner).Name + "_" + kategori).ToString().Trim();
                }
            }
            if (owner.GetType() == typeof(CheckEdit))
            {
                if (!regRootDegerler.Contains(((CheckEdit)owner).Name + "_" + kategori))
                {
                    if (((CheckEdit)owner).Checked == true)
                    {
                        ReportTool.SetRegValue(((CheckEdit)owner).Name + "_" + kategori, "1");
                    }
                    else
                    {
                        ReportTool.SetRegValue(((CheckEdit)owner).Name + "_" + kategori, "0");
                    }
                }
                else
                {
                    if (ReportTool.GetRegValue(((CheckEdit)owner).Name + "_" + kategori).ToString().Trim() == "1")
                    {
                        ((CheckEdit)owner).Checked = true;
                    }
                    else
                    {
                        ((CheckEdit)owner).Checked = false;
                    }
                }
            }
            if (owner.GetType() == typeof(SearchLookUpEdit))
            {
                if (!regRootDegerler.Contains(((SearchLookUpEdit)owner).Name + "_" + kategori))
                {
                    ReportTool.SetRegValue(((SearchLookUpEdit)owner).Name + "_" + kategori, "0");
                }
                else
                {
                    ((SearchLookUpEdit)owner).EditValue = ReportTool.GetRegValue(((SearchLookUpEdit)owner).Name + "_" + kategori).ToString().Trim();
                }
            }
            if (owner.GetType() == typeof(CheckedComboBoxEdit))
            {
                if (!regRootDegerler.Contains(((CheckedComboBoxEdit)owner).Name + "_" + kategori))
                {
                    ReportTool.SetRegValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori, "");
                }
                else
                {
                    ((CheckedComboBoxEdit)owner).EditValue = ReportTool.GetRegValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori).ToString().Trim();
                }
            }
            if (owner.GetType() == typeof(GridLookUpEdit))
            {
                if (!regRootDegerler.Contains(((GridLookUpEdit)owner).Name + "_" + kategori))
                {
                    ReportTool.SetRegValue(((GridLookUpEdit)owner).Name + "_" + kategori, "");
                }
                else
                {
                    ((GridLookUpEdit)owner).EditValue = ReportTool.GetRegValue(((GridLookUpEdit)owner).Name + "_" + kategori).ToString().Trim();
                }
            }
            if (owner.GetType() == typeof(DevExpress.XtraBars.BarEditItem))
            {
                if (!regRootDegerler.Contains(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori))
                {
                    ReportTool.SetRegValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori, "0");
                }
                else
                {
                    if (Convert.ToString(ReportTool.GetRegValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori).ToString().Trim() ?? "0").Contains("System.Object"))
                    {
                        ((DevExpress.XtraBars.BarEditItem)owner).EditValue = 0;
                    }
                    else
                    {
                        ((DevExpress.XtraBars.BarEditItem)owner).EditValue = Convert.ToInt32(ReportTool.GetRegValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori).ToString().Trim() ?? "0");
                    }

                }
            }
        }

        private void SetRegedit(object owner)
        {
            using (var regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true))
            {
                if (owner.GetType() == typeof(RadioGroup))
                {
                    if (((RadioGroup)owner).SelectedIndex != -1)
                    {
                        regKey.SetValue(((RadioGroup)owner).Name + "_" + kategori, ((RadioGroup)owner).SelectedIndex.ToString());
                    }
                    else regKey.SetValue(((RadioGroup)owner).Name + "_" + kategori, "0");
                }
                if (owner.GetType() == typeof(LookUpEdit))
                {
                    regKey.SetValue(((LookUpEdit)owner).Name + "_" + kategori, ((LookUpEdit)owner).EditValue);
                }
                if (owner.GetType() == typeof(CheckEdit))
                {
                    if (((CheckEdit)owner).Checked == true)
                    {
                        regKey.SetValue(((CheckEdit)owner).Name + "_" + kategori, "1");
                    }
                    else
                    {
                        regKey.SetValue(((CheckEdit)owner).Name + "_" + kategori, "0");
                    }
                }
                if (owner.GetType() == typeof(SearchLookUpEdit))
                {
                    regKey.SetValue(((SearchLookUpEdit)owner).Name + "_" + kategori, ((SearchLookUpEdit)owner).EditValue);
                }
                if (owner.GetType() == typeof(CheckedComboBoxEdit))
                {
                    regKey.SetValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori, ((CheckedComboBoxEdit)owner).EditValue ?? "");
                }
                if (owner.GetType() == typeof(GridLookUpEdit))
                {
                    regKey.SetValue(((GridLookUpEdit)owner).Name + "_" + kategori, Convert.ToString(((GridLookUpEdit)owner).EditValue));
                }
                if (owner.GetType() == typeof(DevExpress.XtraBars.BarEditItem))
                {
                    if (((DevExpress.XtraBars.BarEditItem)owner).EditValue == null)
                    {
                        ((DevExpress.XtraBars.BarEditItem)owner).EditValue = "0";
                    }
                    regKey.SetValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori, Convert.ToString(((DevExpress.XtraBars.BarEditItem)owner).EditValue ?? "0"));
                }
            }
        }
        #endregion

        #region Toolbar

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            getreport();
        }

        private void barButtonItem3_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTixMain.Reportlanguage = Convert.ToString(LangbarEditItem1.EditValue);
            Getir();
        }

        private void barButtonItem2_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Duzelt();
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Yenile();
        }
        private void barButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Exc = true;
            Getir();
            Exc = false;
        }

        #endregion

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            formGroupBindingSource3.DataSource = BelteTixMain.rClient.GetFormGroupList("Araçlar");
            if (formGroupBindingSource3.Count > 0)
            {
                VehiclelookUpEdit1.EditValue = null;
                AracgrplookUpEdit1.Visible = true;
                AracgrplookUpEdit1.BringToFront();
                AracgrplookUpEdit1.ShowPopup();
            }
        }

        private void AracgrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            {
                AracgrplookUpEdit1.Visible = false;
                ((LookUpEdit)sender).EditValue = null;
                VehiclelookUpEdit1.BringToFront();
            }
        }

        private void checkedComboBoxEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void OpGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            {
                ((LookUpEdit)sender).EditValue = null;
                OpGrplookUpEdit1.Visible = false;
                OperatorgridLookUpEdit1.BringToFront();
            }
        }

        private void simpleButton2_Click_1(object sender, EventArgs e)
        {
            formGroupBindingSource7.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            if (formGroupBindingSource7.Count > 0)
            {
                OperatorgridLookUpEdit1.EditValue = null;
                OpGrplookUpEdit1.Visible = true;
                OpGrplookUpEdit1.BringToFront();
                OpGrplookUpEdit1.ShowPopup();
            }
        }
    }
}
