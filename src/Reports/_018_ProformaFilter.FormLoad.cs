/*
 * The proforma filter form is prepared when it loads. The report-designer edit button is shown
 * according to the user's rights. The hotel, operator and date filter panel is hidden when a
 * reservation or detail list was supplied. The form is titled by category, the server's report
 * list is bound together with an added "Default" entry, and this category's saved choices are
 * restored from the current user's registry. Option captions are translated once the form is
 * shown, and Escape closes it.
 */
using DevExpress.XtraEditors.Controls;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;

namespace BelteTix.Reports
{
    public partial class _018_ProformaFilter : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Load handler; everything below uses the category number in kategori to pick titles,
        /// reports and registry values.
        /// </summary>
        private void Yukle(object sender, EventArgs e)
        {

            if (BelteTixMain.bizimUser.ReportDesigner)
                this.edit.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                this.edit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;


            // The count check further down needs a list, so a caller that set no details gets an
            // empty one.
            if (details == null)
                details = new List<Int32>();

            ExportExcelTool.ChangeControlDefaults(OtelsearchLookUpEdit1);
            ExportExcelTool.ChangeControlDefaults(OperatorsearchLookUpEdit1);
            ExportExcelTool.ChangeControlDefaults(ciBeg);
            ExportExcelTool.ChangeControlDefaults(CiEnd);
            ExportExcelTool.ChangeControlDefaults(coBeg);
            ExportExcelTool.ChangeControlDefaults(coEnd);

            // The filter panel appears only when no reservation, reservation detail or detail list
            // was given; the height is 542 with the panel and 341 without it.
            if (ReservationId == 0 && ResDetayId == 0 && details.Count==0)
            {
                panelControl1.Visible = true;
                this.Size = new Size(521, 542);
            }
            else
            {
                panelControl1.Visible = false;
                this.Size = new Size(521, 341);
            }

            if (panelControl1.Visible == true)
            {
                // Only the check-in range gets today's date; the check-out editors keep their
                // designer values.
                ciBeg.DateTime = DateTime.Today;
                CiEnd.DateTime = DateTime.Today;
            }


            FormExtensions.localize(this, false, this.Name);
            // Only categories 18 and 22 get a translated title; any other category keeps the title
            // set by localize.
            if (kategori == 18) this.Text = BelteTixMain.kelimeKontrol(this.Name, "Alış Proforma");
            if (kategori == 22) this.Text = BelteTixMain.kelimeKontrol(this.Name, "Satış Proforma");


            LangbarEditItem1.EditValue = BelteTixMain.language;
            oReportList = BelteTixMain.rClient.getReportList(kategori);

            // A local "Default" entry with recId 0 and deleted 0 is added to the server list;
            // after sorting by ascending recId it precedes every entry with a positive id.
            ReportInfo rr = new ReportInfo();
            rr.deleted = new byte?(Convert.ToByte(0));
            rr.fileName = "Default";
            rr.hash = "";
            rr.recId = Convert.ToInt32(0);
            rr.updateDate = new DateTime?(DateTime.Today);
            oReportList.Add(rr);

            // Entries whose deleted value is null are dropped too, because a lifted comparison of
            // null with 0 is false.
            this.reportInfoBindingSource.DataSource = (from cl in oReportList
                                                      where (Int32?)cl.deleted == 0
                                                      orderby cl.recId
                                                      select cl).ToList();

            // Each setting lives under HKCU\Software\BelteTix with the category number as suffix,
            // so purchase (18) and sales (22) keep separate choices. A missing value is written
            // with its default and the control keeps its designer value; a present value is read
            // back into the control.
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true);
            // The value names are read once, so every presence check below tests this snapshot.
            string[] regkeynames = regKey.GetValueNames();
            if (!regkeynames.Contains("ProformaDefaultReport_" + this.kategori.ToString()))
            {
                regKey.SetValue("ProformaDefaultReport_" + this.kategori.ToString(), "0");
                // On first run the lookup gets the integer 0, while a stored value is assigned as
                // a trimmed string.
                reportFileLookUpEdit.EditValue = 0;
            }
            else
                reportFileLookUpEdit.EditValue = regKey.GetValue("ProformaDefaultReport_" + this.kategori.ToString()).ToString().Trim();


            // On first run the default "0,1,2,3,4" is only written; the check combo keeps its
            // designer selection.
            if (!regkeynames.Contains("ProformaReportShow_" + this.kategori.ToString()))
                regKey.SetValue("ProformaReportShow_" + this.kategori.ToString(), "0,1,2,3,4");
            else
                checkedComboBoxEdit1.EditValue = regKey.GetValue("ProformaReportShow_" + this.kategori.ToString()).ToString().Trim();


            if (!regkeynames.Contains("ProformaShowAllRecord_" + this.kategori.ToString()))
                regKey.SetValue("ProformaShowAllRecord_" + this.kategori.ToString(), "0");
            else
                ParamradioGroup1.SelectedIndex = Convert.ToInt32(regKey.GetValue("ProformaShowAllRecord_" + this.kategori.ToString()).ToString().Trim());


            if (!regkeynames.Contains("ProformaLang_" + this.kategori.ToString()))
                regKey.SetValue("ProformaLang_" + this.kategori.ToString(), "Tur");
            else
                LangbarEditItem1.EditValue = Convert.ToString(regKey.GetValue("ProformaLang_" + this.kategori.ToString()).ToString().Trim());


            if (!regkeynames.Contains("ProformaShowAtBottom_" + this.kategori.ToString()))
                regKey.SetValue("ProformaShowAtBottom_" + this.kategori.ToString(), "true");
            else
                checkEdit1.EditValue = Convert.ToBoolean(regKey.GetValue("ProformaShowAtBottom_" + this.kategori.ToString()).ToString().Trim());
            // The key is closed only after all five values have been handled.
            regKey.Close();

        }
        private void _018_ProformaFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            
            // A new CheckedComboBoxEdit instance is passed as the fourth argument to GetGroup;
            // this form does not keep a reference to it.
            GetGroup("Otel", OtelsearchLookUpEdit1, OtelGrouplookUpEdit1, new DevExpress.XtraEditors.CheckedComboBoxEdit());
        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
        
            GetGroup("Operatör", OperatorsearchLookUpEdit1, OperatorGrouplookUpEdit1, new DevExpress.XtraEditors.CheckedComboBoxEdit());

        }

        /// <summary>
        /// Reservation detail ids set by the caller; a non-empty list hides the filter panel on
        /// load.
        /// </summary>
        public List<int> details { get; set; }


        private void _018_ProformaFilter_Shown(object sender, EventArgs e)
        {
            // Each item caption is replaced in place with its kelimeKontrol translation, looked up
            // under the form's name.
            for (int i = 0; i < checkedComboBoxEdit1.Properties.Items.Count; i++)
                checkedComboBoxEdit1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, checkedComboBoxEdit1.Properties.Items[i].Description);
            for (int i = 0; i < ParamradioGroup1.Properties.Items.Count; i++)
                ParamradioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, ParamradioGroup1.Properties.Items[i].Description);
            for (int i = 0; i < radioGroup1.Properties.Items.Count; i++)
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup1.Properties.Items[i].Description);
            for (int i = 0; i < radioGroup2.Properties.Items.Count; i++)
                radioGroup2.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup2.Properties.Items[i].Description);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on explicit disposal, and only if
            // it exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
