/*
 * Builds the filter form for the tour general report in category 2 and remembers each user's
 * filter choices in the registry. The constructor binds the lookups to the shared lists on
 * BelteTixMain. Load then sets up the export column chooser, the list of report files and the
 * three tour code fields. LoadRegedit and SetRegedit read and write one control's value under
 * HKCU\Software\BelteTix, using a value name made from the control's Name, an underscore and
 * kategori. LoadRegedit checks the list of names read when the form was built to decide whether to
 * seed a default or restore a saved value.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


namespace BelteTix.Reports {
    public partial class _002_TourGnReportFilter : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Read once, when the form is built, and never refreshed, so LoadRegedit decides whether a
        /// key exists from this snapshot; a value written later in the same session still counts as
        /// missing. The key Software\BelteTix must already exist under the current user, or
        /// OpenSubKey returns null and the form's construction throws.
        /// </summary>
        string[] regRootDegerler = ReadRegValueNames();
        /// <summary>
        /// Filled in Load from rClient.getReportList(kategori), with a "Default" entry of recId 0
        /// added to it. It stays null when the server returns no list, and in that case Load stops
        /// before it fills the report list and the code fields.
        /// </summary>
        List<ReportInfo> oReportList;
        bool ListCancel = false;
        bool ListCancelOnly = false;
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;

        List<TourDateReport> oTourGuideListReport = new List<TourDateReport>();


        _002_TourGeneralReport OrePort2= new _002_TourGeneralReport();
        /// <summary>
        /// Category number. It is passed to getReportList and added to the end of each registry
        /// value name built here, so the same control keeps separate values per category. With 2,
        /// checkedComboBoxEdit1 is stored as "checkedComboBoxEdit1_2".
        /// </summary>
        int kategori = 2;
        /// <summary>
        /// Report group fields keyed on the TourId, TourDate and SubRegionId columns, created with
        /// the form.
        /// </summary>
        DevExpress.XtraReports.UI.GroupField tur = new DevExpress.XtraReports.UI.GroupField("TourId");
        DevExpress.XtraReports.UI.GroupField turDate = new DevExpress.XtraReports.UI.GroupField("TourDate");
        DevExpress.XtraReports.UI.GroupField region = new DevExpress.XtraReports.UI.GroupField("SubRegionId");

        ReportTool oTool = new ReportTool();
        int GetRep = 0;
        bool excel=false;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit tourLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit subRegionLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit guideLookUpEdit;
        private System.Windows.Forms.BindingSource tourBindingSource;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private System.Windows.Forms.BindingSource reportInfoBindingSource;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LookUpEdit VehiclelookUpEdit1;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        private DevExpress.XtraEditors.LabelControl Code3labelControl6;
        private DevExpress.XtraEditors.LabelControl Code1labelControl7;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.LabelControl Code2labelControl8;
        private DevExpress.XtraEditors.LookUpEdit TurGrouplookUpEdit1;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.LookUpEdit bolgeguruplookUpEdit1;
        private System.Windows.Forms.BindingSource formGroupBindingSource1;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.LookUpEdit RehberGruplookUpEdit1;
        private System.Windows.Forms.BindingSource formGroupBindingSource2;
        private DevExpress.XtraEditors.LookUpEdit AracgrplookUpEdit1;
        private System.Windows.Forms.BindingSource formGroupBindingSource3;
        private System.Windows.Forms.BindingSource tourDateBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private System.Windows.Forms.BindingSource formGroupBindingSource4;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit BolgecheckEdit3;
        private DevExpress.XtraEditors.CheckEdit TarihcheckEdit2;
        private DevExpress.XtraEditors.CheckEdit TurcheckEdit1;
        private DevExpress.XtraEditors.LabelControl SiralamalabelControl7;
        private DevExpress.XtraEditors.CheckEdit Gizlechk;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        /// <summary>
        /// Bar item that holds the chosen report file. Load sets it to 0, which is the recId given
        /// to the added Default entry.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem reportFileLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraBars.BarEditItem LangbarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.CheckEdit LogocheckEdit3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Export column chooser. Load fills it from ExportExcelTool.GetExcelColums and then
        /// restores its checked values from the registry.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GridLookUpEdit OperatorgridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName1;
        private DevExpress.XtraEditors.LookUpEdit OpGrplookUpEdit1;
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit2;
        private System.Windows.Forms.BindingSource noshowtype;
        private DevExpress.XtraEditors.CheckEdit checkEditteenager;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LookUpEdit SalesRegionlookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LookUpEdit TrfRegionlookUpEdit;

        /// <summary>
        /// The regRootDegerler field initializer has already read the registry before this body
        /// runs. The data sources are assigned after InitializeComponent because the binding
        /// sources and editors do not exist until it has run. The form shares these lists with
        /// BelteTixMain by reference, so it reads the same collections the rest of the program
        /// uses.
        /// </summary>
        public _002_TourGnReportFilter() {
            InitializeComponent();
            tourBindingSource.DataSource = BelteTixMain.tourList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            OperatorgridLookUpEdit1.Properties.DataSource = BelteTixMain.operatorList;
            gridLookUpEdit1.Properties.DataSource = BelteTixMain.hotelList;
            noshowtype.DataSource = BelteTixMain.TicketNoShowTypeList;
        }
        
        /// <summary>
        /// Opens the key read-only and disposes it after the names are read. It supplies the one
        /// snapshot that LoadRegedit checks names against.
        /// </summary>
        private static string[] ReadRegValueNames() {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\BelteTix")) {
                return key.GetValueNames();
            }
        }

        /// <summary>
        /// Returns the raw stored object, or null when no value of that name exists. Callers call
        /// ToString on the result, so they depend on the name having been found in regRootDegerler
        /// first.
        /// </summary>
        private static object ReadRegValue(string name) {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\BelteTix")) {
                return key.GetValue(name);
            }
        }

        /// <summary>
        /// Opens the key writable for each call and disposes it afterwards. SetValue picks the
        /// registry value kind from the runtime type, so an int is stored as a DWORD and a string
        /// as a string value.
        /// </summary>
        private static void WriteRegValue(string name, object value) {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true)) {
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// Either seeds or restores one control's value. If the name Name_kategori is missing from
        /// the snapshot, the control's current or default value is written and the control is left
        /// unchanged. Otherwise the stored text is trimmed and assigned to the control. The type
        /// checks compare exact types, so a control of a derived type matches only its own branch,
        /// or no branch at all. A control of any other type is ignored.
        /// </summary>
        private void LoadRegedit(Object owner) {
            // The seed is SelectedIndex as an int, stored as a DWORD. On restore, the number is
            // parsed with Convert.ToInt32 and set as the group's EditValue.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.RadioGroup)) {
                if (!this.regRootDegerler.Contains(((DevExpress.XtraEditors.RadioGroup)owner).Name + "_" + kategori.ToString())) {
                    WriteRegValue(((DevExpress.XtraEditors.RadioGroup)owner).Name + "_" + kategori.ToString(), ((RadioGroup)owner).SelectedIndex);
                }
                else {
                    ((RadioGroup)owner).EditValue = Convert.ToInt32(ReadRegValue(((DevExpress.XtraEditors.RadioGroup)owner).Name + "_" + kategori.ToString()).ToString().Trim());
                }

            }
            // Seeds the string "0". A restore assigns the trimmed stored text, so the EditValue is
            // a string whatever type the saved value had.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit)) {
                if (!this.regRootDegerler.Contains(((DevExpress.XtraEditors.LookUpEdit)owner).Name + "_" + kategori.ToString())) {
                    WriteRegValue(((DevExpress.XtraEditors.LookUpEdit)owner).Name + "_" + kategori.ToString(), "0");
                }
                else {
                    ((LookUpEdit)owner).EditValue = ReadRegValue(((DevExpress.XtraEditors.LookUpEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }
            // A checkbox is stored as "1" or "0". On restore, only the exact text "1" checks it,
            // and any other stored text unchecks it.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.CheckEdit)) {
                if (!this.regRootDegerler.Contains(((DevExpress.XtraEditors.CheckEdit)owner).Name + "_" + kategori.ToString())) {
                    if (((CheckEdit)owner).Checked) {
                        WriteRegValue(((DevExpress.XtraEditors.CheckEdit)owner).Name + "_" + kategori.ToString(), "1");
                    }
                    else {
                        WriteRegValue(((DevExpress.XtraEditors.CheckEdit)owner).Name + "_" + kategori.ToString(), "0");
                    }
                }
                else {
                    if (ReadRegValue(((DevExpress.XtraEditors.CheckEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim() == "1") {
                        ((CheckEdit)owner).Checked = true;
                    }
                    else {
                        ((CheckEdit)owner).Checked = false;
                    }
                }
            }
            // Handled the same way as LookUpEdit: seed "0", and on restore assign the trimmed
            // stored text.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.SearchLookUpEdit)) {
                if (!this.regRootDegerler.Contains(((DevExpress.XtraEditors.SearchLookUpEdit)owner).Name + "_" + kategori.ToString())) {
                    WriteRegValue(((DevExpress.XtraEditors.SearchLookUpEdit)owner).Name + "_" + kategori.ToString(), "0");
                }
                else {
                    ((SearchLookUpEdit)owner).EditValue = ReadRegValue(((DevExpress.XtraEditors.SearchLookUpEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }
            // Seeds an empty string, which leaves nothing checked. The restored text is assigned
            // to EditValue as it is stored.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.CheckedComboBoxEdit)) {
                if (!this.regRootDegerler.Contains(((DevExpress.XtraEditors.CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString())) {
                    WriteRegValue(((DevExpress.XtraEditors.CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString(), "");
                }
                else {
                    ((CheckedComboBoxEdit)owner).EditValue = ReadRegValue(((DevExpress.XtraEditors.CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }
            // Seeds an empty string rather than "0", which matches the empty text that SetRegedit
            // writes for a null GridLookUpEdit value.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.GridLookUpEdit)) {
                if (!this.regRootDegerler.Contains(((DevExpress.XtraEditors.GridLookUpEdit)owner).Name + "_" + kategori.ToString())) {
                    WriteRegValue(((DevExpress.XtraEditors.GridLookUpEdit)owner).Name + "_" + kategori.ToString(), "");
                }
                else {
                    ((GridLookUpEdit)owner).EditValue = ReadRegValue(((DevExpress.XtraEditors.GridLookUpEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }

            // Seeds "0". A restored value must parse as an integer, because Convert.ToInt32 throws
            // FormatException on other text.
            if (owner.GetType() == typeof(DevExpress.XtraBars.BarEditItem)) {
                if (!this.regRootDegerler.Contains(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori.ToString())) {
                    WriteRegValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori.ToString(), "0");
                }
                else {
                    // SetRegedit saves a bar item's value with Convert.ToString, and for a plain
                    // object that gives the text "System.Object". Such a value is mapped to 0 here
                    // instead of being parsed. A stored "3" becomes the int 3.
                    if (Convert.ToString(ReadRegValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori.ToString()).ToString().Trim() ?? "0").Contains("System.Object")) {
                        ((DevExpress.XtraBars.BarEditItem)owner).EditValue = Convert.ToInt32(0);
                    }
                    else { ((DevExpress.XtraBars.BarEditItem)owner).EditValue = Convert.ToInt32(ReadRegValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori.ToString()).ToString().Trim() ?? "0"); }
                }
            }
        }
        /// <summary>
        /// Saves a control's current value under the same Name_kategori name that LoadRegedit uses.
        /// It does not update the regRootDegerler snapshot, so a name first written here still
        /// counts as missing for LoadRegedit in this form instance.
        /// </summary>
        private void SetRegedit(Object owner) {
            if (owner.GetType() == typeof(DevExpress.XtraEditors.RadioGroup)) {
                // A group with no selection has SelectedIndex -1, which is stored as "0" so that a
                // later restore selects the first entry's value instead. The index is written as
                // text, while LoadRegedit's seed writes an int.
                if (((RadioGroup)owner).SelectedIndex != -1) {
                    WriteRegValue(((DevExpress.XtraEditors.RadioGroup)owner).Name + "_" + kategori.ToString(), ((RadioGroup)owner).SelectedIndex.ToString());
                }
                else {
                    WriteRegValue(((DevExpress.XtraEditors.RadioGroup)owner).Name + "_" + kategori.ToString(), "0");
                }

            }
            if (owner.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit)) {
                // EditValue is passed to SetValue as an object. A null value is stored as "0",
                // and a non-string value is stored in a different registry value kind than the
                // strings that LoadRegedit writes.
                WriteRegValue(((DevExpress.XtraEditors.LookUpEdit)owner).Name + "_" + kategori.ToString(), ((LookUpEdit)owner).EditValue ?? "0");
            }
            // Uses the same "1"/"0" encoding that LoadRegedit checks for on restore.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.CheckEdit)) {
                if (((CheckEdit)owner).Checked) {
                    WriteRegValue(((DevExpress.XtraEditors.CheckEdit)owner).Name + "_" + kategori.ToString(), "1");
                }
                else {
                    WriteRegValue(((DevExpress.XtraEditors.CheckEdit)owner).Name + "_" + kategori.ToString(), "0");
                }
            }
            // A null value is stored as "0". Any other value is passed as an object, so its
            // runtime type decides the registry value kind.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.SearchLookUpEdit)) {
                WriteRegValue(((DevExpress.XtraEditors.SearchLookUpEdit)owner).Name + "_" + kategori.ToString(), ((SearchLookUpEdit)owner).EditValue ?? "0");
            }
            // A null value becomes an empty string, which is the same as LoadRegedit's seed for
            // this control type.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.CheckedComboBoxEdit)) {
                WriteRegValue(((DevExpress.XtraEditors.CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString(), ((CheckedComboBoxEdit)owner).EditValue ?? "");
            }
            // Convert.ToString turns a null EditValue into an empty string, so a value is always
            // written.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.GridLookUpEdit)) {
                WriteRegValue(((DevExpress.XtraEditors.GridLookUpEdit)owner).Name + "_" + kategori.ToString(), Convert.ToString(((GridLookUpEdit)owner).EditValue));
            }
            if (owner.GetType() == typeof(DevExpress.XtraBars.BarEditItem)) {
                // A null value is replaced on the bar item itself before saving, so after this
                // call the item shows "0" as well as storing it.
                if(((DevExpress.XtraBars.BarEditItem)owner).EditValue ==null) {
                    ((DevExpress.XtraBars.BarEditItem)owner).EditValue = "0";
                }
                WriteRegValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori.ToString(), Convert.ToString(((DevExpress.XtraBars.BarEditItem)owner).EditValue??"0"));
            }
        }

        /// <summary>
        /// Runs the setup in a fixed order: rights-based toolbar visibility, the column chooser and
        /// its restored value, default dates, the report file list, and then the tour code fields.
        /// An early return after getReportList skips both the report list and the code fields.
        /// </summary>
        private void _002_TourGnReportFilter_Load(object sender, EventArgs e) {
            this.localize(false, Name);
            // barButtonItem2 is shown only to users whose ReportDesigner flag is true, and hidden
            // from everyone else.
            if (BelteTixMain.bizimUser.ReportDesigner == true) {
                barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else {
                barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // A list holding one blank TourDateReport is passed to GetExcelColums. The items it
            // returns expose the DisplayMember and ValueMember properties that are named below.
            List<TourDateReport> columnSource = new List<TourDateReport>();
            TourDateReport sampleRow = new TourDateReport();
            columnSource.Add(sampleRow);
            checkedComboBoxEdit1.Properties.DataSource = ExportExcelTool.GetExcelColums(columnSource, null, this);
            checkedComboBoxEdit1.Properties.DisplayMember = "DisplayMember";
            checkedComboBoxEdit1.Properties.ValueMember = "ValueMember";

            // Restoring after the data source and member names are set means the saved checked
            // values are applied to a list that is already filled. On a first run, an empty string
            // is seeded instead.
            LoadRegedit(checkedComboBoxEdit1);
            // Both ends of the date range start at today. They are not restored from the registry.
            dateEdit1.DateTime = DateTime.Today;
            dateEdit2.DateTime = DateTime.Today;
            oReportList = BelteTixMain.rClient.getReportList( kategori);
            if (oReportList == null) {
                return;
            }
            // A local "Default" entry with recId 0, not deleted, is added so that the report list
            // always has a choice besides the server's reports.
            ReportInfo oReport = new ReportInfo();
            oReport.deleted = 0;
            oReport.fileName = "Default";
            oReport.hash = "";
            oReport.recId = Convert.ToInt32(0);
            oReport.updateDate = DateTime.Today;
            oReportList.Add(oReport);
            // Keeps only entries with deleted == 0 and sorts them by recId. The Default entry with
            // recId 0 therefore comes before any entry with a larger recId.
            reportInfoBindingSource.DataSource = oReportList.Where<ReportInfo>(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();
            reportFileLookUpEdit.EditValue = 0;
            // Selects the second option on each load. No registry restore for radioGroup1 happens
            // here.
            radioGroup1.SelectedIndex = 1;

            // Each code caption is the first entry for table "Tours" with the code name Code1,
            // Code2 or Code3, or null when there is none.
            CodeCaption codeCaption1 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code1").FirstOrDefault();
            CodeCaption codeCaption2 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code2").FirstOrDefault();
            CodeCaption codeCaption3 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code3").FirstOrDefault();
            // All three captions must exist. If any one is missing, the labels, visibility, data
            // sources and values of all three code fields keep their designer settings.
            if (codeCaption1 != null && codeCaption2 != null && codeCaption3 != null) {
                // A caption whose text is null falls back to "Kod1", "Kod2" or "Kod3" for its
                // label.
                Code1labelControl7.Text = codeCaption1.Caption == null ? "Kod1" : codeCaption1.Caption;
                Code2labelControl8.Text = codeCaption2.Caption == null ? "Kod2" : codeCaption2.Caption;
                Code3labelControl6.Text = codeCaption3.Caption == null ? "Kod3" : codeCaption3.Caption;

                //1.Alan deðiþken setleri       
                if (codeCaption1.CodeDefaults != null) {
                    // A code field uses the lookup only when it has at least one default value.
                    // With a null or empty list, the free-text edit is shown instead.
                    if (codeCaption1.CodeDefaults.Count > 0) {
                        code1LookUpEdit.Visible = true;
                        code1TextEdit.Visible = false;
                    }
                    else {
                        code1LookUpEdit.Visible = false;
                        code1TextEdit.Visible = true;
                    }
                }
                else {
                    code1LookUpEdit.Visible = false;
                    code1TextEdit.Visible = true;
                }

                //2.Alan deðiþken setleri
                if (codeCaption2.CodeDefaults != null) {
                    if (codeCaption2.CodeDefaults.Count > 0) {
                        code2LookUpEdit.Visible = true;
                        code2TextEdit.Visible = false;
                    }
                    else {
                        code2LookUpEdit.Visible = false;
                        code2TextEdit.Visible = true;
                    }
                }
                else {
                    code2LookUpEdit.Visible = false;
                    code2TextEdit.Visible = true;
                }
                //3.Alan deðiþken setleri
                if (codeCaption3.CodeDefaults != null) {
                    if (codeCaption3.CodeDefaults.Count > 0) {
                        code3LookUpEdit.Visible = true;
                        code3TextEdit.Visible = false;
                    }
                    else {
                        code3LookUpEdit.Visible = false;
                        code3TextEdit.Visible = true;
                    }
                }
                else {
                    code3LookUpEdit.Visible = false;
                    code3TextEdit.Visible = true;
                }

                // The default lists are bound even when they are null or empty, and in that case
                // the hidden lookups simply have no rows.
                codeDefaultsBindingSource.DataSource = codeCaption1.CodeDefaults;
                codeDefaultsBindingSource1.DataSource = codeCaption2.CodeDefaults;
                codeDefaultsBindingSource2.DataSource = codeCaption3.CodeDefaults;

                // All three lookups start with no selection, whichever editor is visible.
                code1LookUpEdit.EditValue = null;
                code2LookUpEdit.EditValue = null;
                code3LookUpEdit.EditValue = null;

                // The text boxes are cleared as well, so neither kind of editor carries a value
                // into the filter.
                code1TextEdit.Text = "";
                code2TextEdit.Text = "";
                code3TextEdit.Text = "";
            }
              
            }

      

       
    }
}
