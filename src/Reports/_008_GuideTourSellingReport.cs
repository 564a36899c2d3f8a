/*
 * Builds a guide tour-sales report from a filter dialog and shows it in a preview or in the layout
 * designer. The constructor binds each lookup to the shared lists on BelteTixMain, and Load fills
 * the layout picker and switches the three code fields between grid lookups and text boxes. The
 * Getir button reads every filter into ids, codes and dates, asks
 * rClient.GetTourGuideSellingReport for rows, and loads the chosen .repx layout when the picker is
 * not 0. The small report buttons place group lookups over the single-item lookups. barEditItem1's
 * value is the one setting kept between sessions, through LoadRegedit and SetRegedit under a key
 * ending in kategori.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Framework;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraLayout;
using Renlator.Library;
using Microsoft.Win32;

namespace BelteTix.Reports
{
    public partial class _008_GuideTourSellingReport : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Report category 8 is sent to the server report-list and sync calls and is the suffix of
        /// every registry key this form writes, so a picked layout is remembered separately from
        /// other report forms.
        /// </summary>
        int kategori = 8;
        /// <summary>
        /// Keeps the full list, deleted entries and the local "Default" entry included, because
        /// layout ids chosen in barEditItem1 are looked up here by recId rather than in the
        /// filtered binding list.
        /// </summary>
        List<ReportInfo> oReportList;

        /// <summary>
        /// Set each time the designer opens, so mdiController_DesignPanelLoaded can work with the
        /// designer that just loaded.
        /// </summary>
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;
        /// <summary>
        /// Replaced by the server result on each run; the report's DataSource points at the list
        /// from the latest run.
        /// </summary>
        List<TourGuideSell> oTourGuideListReport = new List<TourGuideSell>();
        /// <summary>
        /// Cancelled-ticket mode sent to the server: 0, 1 or 2, copied from radioGroup1's selected
        /// index. If no item is selected, the value from the previous run stays, which starts as 0.
        /// </summary>
        private int Cancels = 0;

        ReportTool oTool = new ReportTool();
        
        /// <summary>
        /// A snapshot of the registry value names, taken once when the form is constructed.
        /// LoadRegedit checks key existence against this array, so a key first written during this
        /// session is not seen until a new form instance is created.
        /// </summary>
        private string[] regRootDegerler = ReportTool.ReadRegNames();

        /// <summary>
        /// InitializeComponent must run first because it creates the BindingSources; the
        /// assignments then replace their design-time type sources with the live lists held on
        /// BelteTixMain.
        /// </summary>
        public _008_GuideTourSellingReport()
        {
            InitializeComponent();
            tourBindingSource.DataSource = BelteTixMain.tourList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            noshowtype.DataSource = BelteTixMain.TicketNoShowTypeList;
           
        }
        /// <summary>
        /// Restores a control's last value from HKCU\Software\BelteTix. If no value exists yet, it
        /// writes the control's current or default value instead. Matching uses the exact runtime
        /// type, so a subclass of these editors matches no branch.
        /// </summary>
        private void LoadRegedit(object owner)
        {

            if (owner.GetType() == typeof(RadioGroup))
            {
                // The key is the control name plus "_" plus kategori, e.g. "radioGroup1_8". With
                // no stored value, the current selected index is written as the default.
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
                // A missing lookup value is stored as "0"; when one is found, it is restored as a
                // trimmed string, not converted back to the lookup's value type.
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
                // Check state is stored as "1" or "0"; on restore, any stored text other than "1"
                // clears the box.
                if (!regRootDegerler.Contains(((CheckEdit)owner).Name + "_" + kategori))
                {
                    if (((CheckEdit)owner).Checked)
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

                // Checked-combo and grid-lookup keys default to an empty string rather than "0",
                // so a first run restores no selection.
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

                // Only this branch is used by this form, for barEditItem1. A first run stores "0",
                // which is the recId of the local "Default" layout entry.
                if (!regRootDegerler.Contains(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori))
                {

                    ReportTool.SetRegValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori, "0");
                }
                else
                {
                    // A stored text containing "System.Object" is treated as no choice and becomes
                    // 0; any other text is parsed as an integer layout id, so a non-numeric value
                    // makes Convert.ToInt32 throw.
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
        /// <summary>
        /// Writes current values under the same Name_kategori keys that LoadRegedit reads, matching
        /// on the exact runtime type in the same way.
        /// </summary>
        private void SetRegedit(object owner)
        {

            if (owner.GetType() == typeof(RadioGroup))
            {
                // SelectedIndex is -1 when nothing is selected, and that case is stored as "0" so
                // a later restore picks the first item.
                if (((RadioGroup)owner).SelectedIndex != -1)
                {
                    ReportTool.SetRegValue(((RadioGroup)owner).Name + "_" + kategori, ((RadioGroup)owner).SelectedIndex.ToString());
                }
                else
                {
                    ReportTool.SetRegValue(((RadioGroup)owner).Name + "_" + kategori, "0");
                }
            }
            
            if (owner.GetType() == typeof(LookUpEdit))
            {
                // EditValue is passed as-is, so the stored form depends on what
                // ReportTool.SetRegValue does with the object, null included.
                ReportTool.SetRegValue(((LookUpEdit)owner).Name + "_" + kategori, ((LookUpEdit)owner).EditValue);
            }
            if (owner.GetType() == typeof(CheckEdit))
            {
                if (((CheckEdit)owner).Checked)
                {
                    ReportTool.SetRegValue(((CheckEdit)owner).Name + "_" + kategori, "1");
                }
                else
                {
                    ReportTool.SetRegValue(((CheckEdit)owner).Name + "_" + kategori, "0");
                }
            }
            if (owner.GetType() == typeof(SearchLookUpEdit))
            {

                ReportTool.SetRegValue(((SearchLookUpEdit)owner).Name + "_" + kategori, ((SearchLookUpEdit)owner).EditValue);
            }
            if (owner.GetType() == typeof(CheckedComboBoxEdit))
            {

                ReportTool.SetRegValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori, ((CheckedComboBoxEdit)owner).EditValue);
            }
            if (owner.GetType() == typeof(GridLookUpEdit))
            {

                ReportTool.SetRegValue(((GridLookUpEdit)owner).Name + "_" + kategori, ((GridLookUpEdit)owner).EditValue);
            }
            if (owner.GetType() == typeof(DevExpress.XtraBars.BarEditItem))
            {
                // A null layout choice is set to "0" on the item itself before saving, so both the
                // picker and the registry end up holding the Default id.
                if (((DevExpress.XtraBars.BarEditItem)owner).EditValue == null)
                {
                    ((DevExpress.XtraBars.BarEditItem)owner).EditValue = "0";
                }
                ReportTool.SetRegValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori, ((DevExpress.XtraBars.BarEditItem)owner).EditValue);
            }
        }

        /// <summary>
        /// Prepares defaults: designer button visibility, today's tour dates, the first currency,
        /// the layout list, the code fields, and the saved layout choice.
        /// </summary>
        private void _008_GuideTourSellingReport_Load(object sender, EventArgs e)
        {
            // barButtonItem6 is the status-bar "Düzeltme" item that opens the layout designer;
            // only users with the ReportDesigner flag see it.
            if (BelteTixMain.bizimUser.ReportDesigner)
            {
                barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            TourDateBegin.DateTime = DateTime.Today;
            TourDateEnd.DateTime = DateTime.Today;
            // ItemIndex 0 selects the first currency row, so CurrencyId is sent as non-zero unless
            // the user clears the field.
            CurrlookUpEdit1.ItemIndex = 0;
            oReportList = BelteTixMain.rClient.getReportList(kategori);
            // Adds a local "Default" entry with recId 0; a layout id of 0 means the report's
            // built-in layout is used and no .repx file is loaded.
            ReportInfo oTemp = new ReportInfo();
            oTemp.deleted = 0;
            oTemp.fileName = "Default";
            oTemp.hash = "";
            oTemp.recId = Convert.ToInt32(0);
            oTemp.updateDate = DateTime.Today;
            oReportList.Add(oTemp);
            // A null deleted flag counts as 0 (not deleted). Sorting by recId places the Default
            // entry before any entries with positive ids. oReportList itself stays unfiltered.
            reportInfoBindingSource.DataSource = oReportList.Where(cl => (cl.deleted == null ? 0 : cl.deleted) == 0).OrderBy(cl => cl.recId).ToList();
            barEditItem1.EditValue = 0;

            // Captions come from codeCaptionList rows for the "Tours" table; if any of the three
            // is missing, labels and editors keep their designer state.
            CodeCaption Code1 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code1").FirstOrDefault();
            CodeCaption Code2 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code2").FirstOrDefault();
            CodeCaption Code3 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code3").FirstOrDefault();
            if (Code1 != null && Code2 != null && Code3 != null)
            {
                Code1labelControl7.Text = Code1.Caption ?? "Kod1";
                Code2labelControl8.Text = Code2.Caption ?? "Kod2";
                Code3labelControl6.Text = Code3.Caption ?? "Kod3";
                // The grid lookup and the text box for a code share the same position, so exactly
                // one is made visible: the lookup when the caption has at least one default value,
                // otherwise free text.
                if (Code1.CodeDefaults != null)
                {
                    if (Code1.CodeDefaults.Count > 0)
                    {
                        code1LookUpEdit.Visible = true;
                        code1TextEdit.Visible = false;
                    }
                    else
                    {
                        code1LookUpEdit.Visible = false;
                        code1TextEdit.Visible = true;
                    }
                }
                else
                {
                    code1LookUpEdit.Visible = false;
                    code1TextEdit.Visible = true;
                }
                if (Code2.CodeDefaults != null)
                {
                    if (Code2.CodeDefaults.Count > 0)
                    {
                        code2LookUpEdit.Visible = true;
                        code2TextEdit.Visible = false;
                    }
                    else
                    {
                        code2LookUpEdit.Visible = false;
                        code2TextEdit.Visible = true;
                    }
                }
                else
                {
                    code2LookUpEdit.Visible = false;
                    code2TextEdit.Visible = true;
                }
                if (Code3.CodeDefaults != null)
                {
                    if (Code3.CodeDefaults.Count > 0)
                    {
                        code3LookUpEdit.Visible = true;
                        code3TextEdit.Visible = false;
                    }
                    else
                    {
                        code3LookUpEdit.Visible = false;
                        code3TextEdit.Visible = true;
                    }
                }
                else
                {
                    code3LookUpEdit.Visible = false;
                    code3TextEdit.Visible = true;
                }
                // The defaults lists are set as DataSource after the visibility choice; a null
                // CodeDefaults leaves that lookup with no rows, and its text box is the one shown.
                codeDefaultsBindingSource.DataSource = Code1.CodeDefaults;
                codeDefaultsBindingSource1.DataSource = Code2.CodeDefaults;
                codeDefaultsBindingSource2.DataSource = Code3.CodeDefaults;


                // Clears both editors of each code, because simpleButton1_Click prefers the lookup
                // value whenever it is non-empty.
                code1LookUpEdit.EditValue = null;
                code2LookUpEdit.EditValue = null;
                code3LookUpEdit.EditValue = null;

                code1TextEdit.Text = "";
                code2TextEdit.Text = "";
                code3TextEdit.Text = "";
            }
            // Restores the layout chosen last time; the check after it resets null, empty or
            // "System.Object" values to 0, the Default entry.
            LoadRegedit(barEditItem1);
            if(!(barEditItem1.EditValue != null && !Convert.ToString(barEditItem1.EditValue).Equals("System.Object")) || Convert.ToString(barEditItem1.EditValue) == "")
            {
                    barEditItem1.EditValue = 0;
            }

        }

        /// <summary>
        /// The form sets KeyPreview, so Escape closes it even while a child editor has focus.
        /// </summary>
        private void _002_TourGnReportFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Runs the report. Sequence: store language and layout choice, collect filters, call the
        /// server, optionally load a saved layout, set header texts and the Logo parameter, then
        /// open the preview.
        /// </summary>
        private void simpleButton1_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The radio value ("Tur", "Eng" or "Rus") is stored globally, where other code can
            // read it for the report language.
            BelteTixMain.Reportlanguage = Convert.ToString(LangbarEditItem1.EditValue);

            // Normalises the layout choice to 0 when it is empty before it is saved, so the save
            // stores a number and the Convert.ToInt32 below does not fail.
            if (!(barEditItem1.EditValue != null && !Convert.ToString(barEditItem1.EditValue).Equals("System.Object")) || Convert.ToString(barEditItem1.EditValue) == "")
            {
                barEditItem1.EditValue = 0;
            }
            SetRegedit(barEditItem1);

            List<string> ReportCodeList = new List<string>();
            marqueeProgressBarControl1.Visible = true;
            _008_TourGuideSellingReportList report = new _008_TourGuideSellingReportList();
            try
            {
                
                
                // ItemIndex < 0 means no row matches the current value, so such filters are sent
                // as 0. The same pattern is used for the group lookups, which stay 0 while hidden
                // and cleared.
                int tourId = TourLookupEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(TourLookupEdit.EditValue);
                int subRegionId = subRegionLookUpEdit.ItemIndex < 0 ? 0 : Convert.ToInt32(subRegionLookUpEdit.EditValue);
                int turgroupId = TurGrouplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(TurGrouplookUpEdit1.EditValue);
                int bolgegroupid = BolgeGrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(BolgeGrplookUpEdit1.EditValue);
                int regionsalegroupid = SellRegionGrouplookUpEdit3.ItemIndex < 0 ? 0 : Convert.ToInt32(SellRegionGrouplookUpEdit3.EditValue);
                int hotelgroupid = OtelGrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(OtelGrplookUpEdit1.EditValue);
                int operatorgroupid = OperatorGrplookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(OperatorGrplookUpEdit1.EditValue);
                int CurrencyId = CurrlookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(CurrlookUpEdit1.EditValue);
                // Operator, hotel and guide use EditValue ?? 0 instead of ItemIndex; a cleared
                // editor sends 0, and a value not in the list is still sent.
                int tourOperId = Convert.ToInt32(OperatorlookUpEdit2.EditValue ?? 0);
                int tourHotelId = Convert.ToInt32(HotellookUpEdit1.EditValue ?? 0);
                int guideId = Convert.ToInt32(SellGuideLookUpEdit.EditValue ?? 0);
                int packetId = PacketlookUpEdit1.ItemIndex < 0 ? 0 : Convert.ToInt32(PacketlookUpEdit1.EditValue);
                int salesRegionId = SellRegionlookUpEdit2.ItemIndex < 0 ? 0 : Convert.ToInt32(SellRegionlookUpEdit2.EditValue);
                string seri = SeritextEdit1.Text ?? "";
                // The ticket number editor has a numeric "n0" mask; an empty editor becomes 0.
                int no = Convert.ToInt32(NotextEdit2.EditValue ?? 0);

                if(radioGroup1.SelectedIndex== 0)
                {
                    Cancels = 0;
                }else if(radioGroup1.SelectedIndex == 1)
                {
                    Cancels = 1;
                }
                else if (radioGroup1.SelectedIndex == 2)
                {
                    Cancels = 2;
                }

                DateTime tourDateBegin = TourDateBegin.DateTime;
                DateTime tourDateEnd = TourDateEnd.DateTime;
                DateTime salesDateBegin = BiletdateBegin.DateTime;
                DateTime salesDateEnd = BiletdateEnd.DateTime;


                // ReportCodeList always holds three entries in Code1, Code2, Code3 order. A
                // non-empty grid lookup value wins over the text box, and an empty pair adds "".
                if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.EditValue)))
                {
                    ReportCodeList.Add(code1TextEdit.Text ?? "");
                }
                else
                {
                    ReportCodeList.Add(Convert.ToString(code1LookUpEdit.EditValue ?? ""));
                }
                if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.EditValue)))
                {
                    ReportCodeList.Add(code2TextEdit.Text ?? "");
                }
                else
                {
                    ReportCodeList.Add(Convert.ToString(code2LookUpEdit.EditValue ?? ""));
                }

                if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.EditValue)))
                {
                    ReportCodeList.Add(code3TextEdit.Text ?? "");
                }
                else
                {
                    ReportCodeList.Add(Convert.ToString(code3LookUpEdit.EditValue ?? ""));
                }
                

                oTourGuideListReport.Clear();
                // Every filter goes to the server in one call; the checked no-show types are
                // passed as the combo's EditValue text, or "" when null.
                oTourGuideListReport = BelteTixMain.rClient.GetTourGuideSellingReport(tourOperId, tourHotelId, tourId, tourDateBegin, tourDateEnd, salesDateBegin, salesDateEnd, subRegionId, salesRegionId, guideId, packetId, seri, no, ReportCodeList,turgroupId,bolgegroupid,operatorgroupid, hotelgroupid,regionsalegroupid, Cancels , CurrencyId, (checkedComboBoxEdit2.EditValue ?? "").ToString());
                report.DataSource = oTourGuideListReport;
                // A non-zero id means a saved layout: the entry is looked up in oReportList,
                // checkReport is run on it, and the .repx file is loaded from reportPath on top of
                // the built-in report class.
                if (Convert.ToInt32((barEditItem1.EditValue)) != 0)
                {
                    int reportId = Convert.ToInt32(barEditItem1.EditValue);
                    ReportInfo reportInfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                    oTool.checkReport(reportInfo);
                    report.LoadLayout(BelteTixMain.reportPath + "\\" + reportInfo.fileName.Trim());

                }
                marqueeProgressBarControl1.Visible = false;
                // The preview gets this form's owner as its owner, not this dialog, so it is not
                // tied to the filter dialog.
                ReportPreview reportPreview = new ReportPreview();
                reportPreview.Owner = this.Owner;

                // The header shows only the tour departure range, in the short date format; sale
                // dates are not printed here.
                report.taribas.Text = TourDateBegin.DateTime.ToShortDateString();
                report.tarihbit.Text = TourDateEnd.DateTime.ToShortDateString();

                // A hidden "Logo" parameter with value 1 is added only when the box is checked;
                // otherwise all report parameters are cleared, including any that came with a
                // loaded layout.
                if (LogocheckEdit1.Checked)
                {
                    DevExpress.XtraReports.Parameters.Parameter oPara = new DevExpress.XtraReports.Parameters.Parameter();
                    oPara.Name = "Logo";
                    oPara.Value = 1;
                    oPara.Visible = false;
                    report.Parameters.Add(oPara);
                }
                else
                {
                   report.Parameters.Clear();
                }

                reportPreview.Show(report, BelteTixMain.kelimeKontrol(Name, "Tur Rehber Satış Listesi", false));
            }
            catch (Exception ex)
            {
                // Any failure in reading filters, calling the server or loading the layout hides
                // the progress bar and shows only the exception message.
                marqueeProgressBarControl1.Visible = false;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the report designer on the built-in layout or on the chosen saved layout, and
        /// disposes the designer form and report once the modal dialog closes.
        /// </summary>
        private void simpleButton3_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            DevExpress.XtraReports.UserDesigner.XRDesignForm frm = new DevExpress.XtraReports.UserDesigner.XRDesignForm();
            mdiController = frm.DesignMdiController;
            // This handler is attached before OpenReport, so it runs when the panel loads, sets
            // the save path, and restores the cursor.
            mdiController.DesignPanelLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);
            _008_TourGuideSellingReportList report = new _008_TourGuideSellingReportList();

            if (Convert.ToInt32((barEditItem1.EditValue)) != 0)
            {

                int reportId = Convert.ToInt32(barEditItem1.EditValue);
                ReportInfo reportInfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                try
                {
                    report.LoadLayout(BelteTixMain.reportPath + "\\" + reportInfo.fileName.Trim());
                }
                catch (Exception ex)
                {
                    // If the layout file cannot be loaded, the cursor is reset here because the
                    // panel-loaded handler that would reset it never runs.
                    this.Cursor = Cursors.Default;
                    report.Dispose();
                    frm.Dispose();
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            mdiController.OpenReport(report);
            frm.ShowDialog();
            // The panel's report is closed before the form and report are disposed.
            if (mdiController.ActiveDesignPanel != null)
            {
                mdiController.ActiveDesignPanel.CloseReport();
            }
            frm.Dispose();
            report.Dispose();
        }

        /// <summary>
        /// Sets the designer panel's FileName, so saving writes to the chosen layout file or to a
        /// new file named after the report class.
        /// </summary>
        private void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            DevExpress.XtraReports.UserDesigner.XRDesignPanel panel = e.DesignerHost.GetService(typeof(DevExpress.XtraReports.UserDesigner.XRDesignPanel))
                as DevExpress.XtraReports.UserDesigner.XRDesignPanel;

            if (Convert.ToInt32((barEditItem1.EditValue)) != 0)
            {
                int reportId = Convert.ToInt32(barEditItem1.EditValue);
                ReportInfo reportInfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                panel.FileName = BelteTixMain.reportPath + "\\" + reportInfo.fileName.Trim();
            }
            else
            {
                // The first character of the report's Name is dropped and ".repx" is appended; a
                // Name of "xSales" would give reportPath + "\Sales.repx".
                panel.FileName = BelteTixMain.reportPath + "\\" + panel.Report.Name.Substring(1, panel.Report.Name.Length - 1) + ".repx";
                panel.Refresh();
            }
            this.Cursor = Cursors.Default;

        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The "Yenile" handler: after the report sync, rebuilds the layout list the same way Load
        /// does, but leaves the current layout choice as it is.
        /// </summary>
        private void simpleButton4_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            marqueeProgressBarControl1.Visible = true;
            // SyncReport(kategori) runs before getReportList, so the list reflects the result of
            // the sync for this category.
            oTool.SyncReport(kategori);
            oReportList = BelteTixMain.rClient.getReportList(kategori);
            ReportInfo oTemp = new ReportInfo();
            oTemp.deleted = 0;
            oTemp.fileName = "Default";
            oTemp.hash = "";
            oTemp.recId = Convert.ToInt32(0);
            oTemp.updateDate = DateTime.Today;
            oReportList.Add(oTemp);
            reportInfoBindingSource.DataSource = oReportList.Where(cl => (cl.deleted == null ? 0 : cl.deleted) == 0).OrderBy(cl => cl.recId).ToList();
            marqueeProgressBarControl1.Visible = false;
        }

        private void _008_GuideTourSellingReport_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Shared by the plain lookups: the Delete button clears the value, which makes ItemIndex
        /// negative and the filter go out as 0.
        /// </summary>
        private void tourLookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;
            }
        }

        /// <summary>
        /// The Delete button clears a date editor; the code does not set a default date in its
        /// place.
        /// </summary>
        private void dateEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.DateEdit)sender).EditValue = null;
            }
        }

        /// <summary>
        /// Used by the three code grid lookups; clearing one makes simpleButton1_Click fall back to
        /// its text box, which Load leaves empty.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((GridLookUpEdit)sender).EditValue = null;
            }
        }


        /// <summary>
        /// Swaps the tour filter to tour groups: loads the "Tur" group list and, only if it has
        /// rows, clears the single tour, shows the group lookup on top at the same position and
        /// opens its popup.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {

            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Tur");
            // With no groups, nothing changes and the single tour lookup stays in use.
            if (formGroupBindingSource.Count > 0)
            {
                // Clearing the single tour means tourId goes out as 0, so only the group id
                // filters tours.
                TourLookupEdit.EditValue = null;
                TurGrouplookUpEdit1.Visible = true;
                TurGrouplookUpEdit1.BringToFront();

                TurGrouplookUpEdit1.ShowPopup();
            }
        }

        private void TurGrouplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;
                TurGrouplookUpEdit1.Visible = false;
                TourLookupEdit.BringToFront();
            }
        }

        /// <summary>
        /// Hotel version of the group swap, using the "Otel" list.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {

            formGroupBindingSource1.DataSource = BelteTixMain.rClient.GetFormGroupList("Otel");
            if (formGroupBindingSource1.Count > 0)
            {
                HotellookUpEdit1.EditValue = null;
                OtelGrplookUpEdit1.Visible = true;
                OtelGrplookUpEdit1.BringToFront();

                OtelGrplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Region version of the group swap, using the "Bölge" list over subRegionLookUpEdit.
        /// </summary>
        private void simpleButton10_Click(object sender, EventArgs e)
        {

            formGroupBindingSource2.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            if (formGroupBindingSource2.Count > 0)
            {
                subRegionLookUpEdit.EditValue = null;
                BolgeGrplookUpEdit1.Visible = true;
                BolgeGrplookUpEdit1.BringToFront();

                BolgeGrplookUpEdit1.ShowPopup();
            }

        }

        /// <summary>
        /// Operator version of the group swap, using the "Operatör" list.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {

            formGroupBindingSource3.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            if (formGroupBindingSource3.Count > 0)
            {
                OperatorlookUpEdit2.EditValue = null;
                OperatorGrplookUpEdit1.Visible = true;
                OperatorGrplookUpEdit1.BringToFront();

                OperatorGrplookUpEdit1.ShowPopup();
            }

        }

        /// <summary>
        /// Delete on a group lookup clears it, hides it and brings its single-item lookup back to
        /// the front. The same pattern repeats for the other group lookups below.
        /// </summary>
        private void BolgeGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;
                BolgeGrplookUpEdit1.Visible = false;
                subRegionLookUpEdit.BringToFront();
            }
        }
        /// <summary>
        /// Wired to TurGrouplookUpEdit1: clearing hides the group lookup, so turgroupId becomes 0
        /// and the single tour lookup is used again.
        /// </summary>
        private void TurGrouplookUpEdit1_ButtonClick_1(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;
                TurGrouplookUpEdit1.Visible = false;
                TourLookupEdit.BringToFront();
            }
        }
        private void OtelGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;
                OtelGrplookUpEdit1.Visible = false;
                HotellookUpEdit1.BringToFront();
            }
        }
        private void OperatorGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;
                OperatorGrplookUpEdit1.Visible = false;
                OperatorlookUpEdit2.BringToFront();
            }
        }

        /// <summary>
        /// Handler for the sales-region group lookup; it returns control to SellRegionlookUpEdit2.
        /// </summary>
        private void lookUpEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;
                SellRegionGrouplookUpEdit3.Visible = false;
                SellRegionlookUpEdit2.BringToFront();
            }
        }

        /// <summary>
        /// The sales-region group button loads the same "Bölge" group list as the region button,
        /// into its own binding source.
        /// </summary>
        private void simpleButton8_Click_1(object sender, EventArgs e)
        {
            formGroupBindingSource6.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            if (formGroupBindingSource6.Count > 0)
            {
                SellRegionlookUpEdit2.EditValue = null;
                SellRegionGrouplookUpEdit3.Visible = true;
                SellRegionGrouplookUpEdit3.BringToFront();

                SellRegionGrouplookUpEdit3.ShowPopup();
            }
        }

        /// <summary>
        /// Reloads the packet list for the selected tour. When the tour is cleared, the previous
        /// packet list and the packet selection stay as they are.
        /// </summary>
        private void TourLookupEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Convert.ToString(TourLookupEdit.EditValue)))
            {
                tourPacketBindingSource.DataSource = BelteTixMain.rClient.getTourPacketList(Convert.ToInt32(TourLookupEdit.EditValue));
            }
        }

        /// <summary>
        /// The "Vazgeç" items close the form without running the report or saving the layout
        /// choice.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
    }
}
