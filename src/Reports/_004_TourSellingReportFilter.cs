/*
 * Sets up a filter dialog for tour sales reports (kategori 4) and tour quotation reports (kategori
 * 40). The constructor binds the lookup sources to lists already held in BelteTixMain. The Load
 * handler then localizes and reshapes the controls for the chosen kategori, fetches that
 * kategori's report files, and adds a "Default" entry. It also restores the saved control values
 * through LoadRegedit. LoadRegedit keys each saved value by control name and kategori, so that
 * kategori must be final before any restore runs.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using Microsoft.Win32;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace BelteTix.Reports
{
    public partial class _004_TourSellingReportFilter : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Chooses the report kind and the registry value suffix. Load treats 0 as 4, and 40
        /// switches the form to the quotation layout, so it must be set before the form loads.
        /// </summary>
        public int kategori = 0;
        /// <summary>
        /// Report files returned by the server for this kategori, plus the "Default" entry that
        /// Load appends before filtering.
        /// </summary>
        private List<BelteTix.Data.ReportInfo> oReportList;
        List<TourGuideSell> TourSellingReport = new List<TourGuideSell>();
        List<MyTour> TourCostReport = new List<MyTour>();
        DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;
        /// <summary>
        /// A snapshot of the saved value names, read once when the form is built. LoadRegedit
        /// checks it to choose between seeding and restoring, so a value written later in the same
        /// form's life is not in it.
        /// </summary>
        string[] regRootDegerler = ReportTool.ReadRegNames();
        int Cancels = 0;
        ReportTool oTool = new ReportTool();

        private LabelControl labelControl2;
        private LookUpEdit TourLookupEdit;
        private LabelControl labelControl3;
        private LookUpEdit subRegionLookUpEdit;
        private BindingSource tourBindingSource;
        private BindingSource regionBindingSource;
        private BindingSource guideBindingSource;
        private BindingSource subRegionBindingSource;
        private BindingSource reportInfoBindingSource;
        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private DateEdit TourDateBegin;
        private DateEdit TourDateEnd;
        private LabelControl labelControl6;
        private BindingSource vehicleBindingSource;
        private DateEdit BiletdateEnd;
        private DateEdit BiletdateBegin;
        private LabelControl labelControl7;
        private LookUpEdit HotellookUpEdit1;
        private BindingSource hotelBindingSource;
        private LabelControl labelControl8;
        private LookUpEdit OperatorlookUpEdit2;
        private BindingSource operatorBindingSource;
        private LabelControl labelControl9;
        private LabelControl labelControl4;
        private LookUpEdit CurrlookUpEdit1;
        private BindingSource currencyBindingSource;
        private BindingSource codeDefaultsBindingSource;
        private BindingSource codeCaptionBindingSource;
        private BindingSource codeDefaultsBindingSource2;
        private BindingSource codeCaptionBindingSource2;
        private BindingSource codeDefaultsBindingSource1;
        private BindingSource codeCaptionBindingSource1;
        private GridLookUpEdit code3LookUpEdit;
        private GridView gridView2;
        private GridColumn colRemark2;
        private GridColumn colCode2;
        private GridLookUpEdit code2LookUpEdit;
        private GridView gridView1;
        private GridColumn colRemark1;
        private GridColumn colCode1;
        private GridLookUpEdit code1LookUpEdit;
        private GridView gridLookUpEdit1View;
        private GridColumn colRemark;
        private GridColumn colCode;
        private TextEdit code3TextEdit;
        private LabelControl Code3labelControl6;
        private LabelControl Code1labelControl7;
        private TextEdit code2TextEdit;
        private TextEdit code1TextEdit;
        private LabelControl Code2labelControl8;
        private BindingSource formGroupBindingSource1;
        private BindingSource formGroupBindingSource2;
        private BindingSource formGroupBindingSource3;
        private BindingSource formGroupBindingSource4;
        private BindingSource formGroupBindingSource5;
        private BindingSource formGroupBindingSource;
        private LookUpEdit TurGrouplookUpEdit1;
        private LookUpEdit OperatorGrplookUpEdit1;
        private LookUpEdit BolgeGrplookUpEdit1;
        private LookUpEdit OtelGrplookUpEdit1;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton7;
        private SimpleButton simpleButton8;
        private RadioGroup radioGroup1;
        private GroupControl groupControl1;
        private BarManager barManager1;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem1;
        private BarEditItem reportFileLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl1;
        private BarManager barManager2;
        private Bar bar3;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem6;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private BarEditItem LangbarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar2;
        private CheckEdit checkEdit1;
        private SearchLookUpEdit SefsearchLookUpEdit2;
        private GridView gridView3;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private SearchLookUpEdit SatansearchLookUpEdit1;
        private GridView searchLookUpEdit1View;
        private GridColumn colGuideCode;
        private GridColumn colGuideName;
        private LabelControl labelControl5;
        private LabelControl labelControl1;
        private CheckEdit LogocheckEdit1;
        private BarButtonItem barButtonItem9;
        private LabelControl labelControl10;
        private CheckedComboBoxEdit checkedComboBoxEdit1;
        private LabelControl labelControl11;
        private LabelControl labelControl12;
        private CheckedComboBoxEdit checkedComboBoxEdit2;
        private BindingSource noshowtype;
        private CheckEdit checkEdit2;
        private LabelControl labelControl13;
        private SearchLookUpEdit turguideFilter;
        private GridView gridView4;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private IContainer components = null;

        public _004_TourSellingReportFilter()
        {
            // Creates the binding sources and editors, so it has to run before the lines that set
            // their DataSource.
            InitializeComponent();
            // The lists come from the shared BelteTixMain data, so the choices match the rest of
            // the program without another fetch.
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

        private void _004_TourSellingReportFilter_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < radioGroup1.Properties.Items.Count; i++)
            {
                // Each option caption is replaced with whatever BelteTixMain.kelimeKontrol returns
                // for this form's name and the current caption.
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup1.Properties.Items[i].Description, false);
            }

            // The button is shown only when the signed-in user's ReportDesigner flag is set.
            // Otherwise it is hidden outright rather than disabled.
            if (BelteTixMain.bizimUser.ReportDesigner)
            {
                barButtonItem6.Visibility = BarItemVisibility.Always;
            }
            else
            {
                barButtonItem6.Visibility = BarItemVisibility.Never;
            }

            // A kategori left at 0 falls back to the tour sales list. Every later check, and the
            // registry suffix, then sees 4.
            if (kategori == 0)
                kategori = 4;
            if (kategori == 4) { this.Text = "Tur Satış Listesi"; }
            // The quotation layout hides the group box, the column chooser with its label, and
            // barButtonItem9, and shows checkEdit1, checkEdit2 and labelControl11.
            if (kategori == 40) { this.Text = "Tur Kotasyon Raporu"; groupControl1.Visible = false; checkEdit1.Visible = true; labelControl11.Visible = true; labelControl10.Visible = false; checkedComboBoxEdit1.Visible = false; barButtonItem9.Visibility = BarItemVisibility.Never; checkEdit2.Visible = true; }

            this.localize(false, this.Name);

            // GetExcelColums receives a list holding one blank TourGuideSell, so it has an element
            // of the report row type to work with. Its result feeds the column checklist.
            TourGuideSell tg = new TourGuideSell();
            List<TourGuideSell> listTour = new List<TourGuideSell>();
            listTour.Add(tg);
            checkedComboBoxEdit1.Properties.DataSource = ExportExcelTool.GetExcelColums(listTour, null, this); ;
            // The returned items must expose DisplayMember and ValueMember properties, because the
            // checklist binds to those names.
            checkedComboBoxEdit1.Properties.DisplayMember = "DisplayMember";
            checkedComboBoxEdit1.Properties.ValueMember = "ValueMember";

            // This runs after the DataSource is set, so the restored selection is applied to a
            // checklist that already holds its items.
            LoadRegedit(checkedComboBoxEdit1);

            // Both tour dates start at today on every open and are not restored from the registry.
            TourDateBegin.DateTime = DateTime.Today;
            TourDateEnd.DateTime = DateTime.Today;

            // Only the sales list preselects the first currency. The quotation view leaves the
            // currency empty.
            if (kategori == 4) CurrlookUpEdit1.ItemIndex = 0;
            // Each kategori has its own set of report files on the server.
            oReportList = BelteTixMain.rClient.getReportList(kategori);

            ReportInfo defaultReport = new ReportInfo();
            // The Default entry gets deleted = 0 so that it passes the filter below, and recId 0
            // so that it sorts ahead of any entry with a larger recId.
            defaultReport.deleted = new byte?(Convert.ToByte((object)0));
            defaultReport.fileName = "Default";
            defaultReport.hash = "";
            defaultReport.recId = Convert.ToInt32((object)0);
            defaultReport.updateDate = new DateTime?(DateTime.Today);
            this.oReportList.Add(defaultReport);
            // Only entries whose deleted value is present and equal to 0 are kept, and entries
            // with no deleted value are dropped. Sorting is by recId: entries with recIds 5 and 2
            // plus Default give the order 0, 2, 5.
            this.reportInfoBindingSource.DataSource = this.oReportList.Where<ReportInfo>(cl => cl.deleted.HasValue && cl.deleted.Value == 0).OrderBy<ReportInfo, int>(cl => cl.recId).ToList();

            // Each lookup returns null when no caption row exists for that Tours code, and the
            // check below depends on that.
            var c1 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code1").FirstOrDefault();
            var c2 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code2").FirstOrDefault();
            var c3 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code3").FirstOrDefault();


            // All three captions must be found. If any one is missing, none of the code labels or
            // editors are touched and they keep their designer state.
            if (c1 != null && c2 != null && c3 != null)
            {
                // A caption row whose Caption is null falls back to a fixed label such as "Kod1".
                Code1labelControl7.Text = c1.Caption ?? "Kod1";
                Code2labelControl8.Text = c2.Caption ?? "Kod2";
                Code3labelControl6.Text = c3.Caption ?? "Kod3";

                // The dropdown is shown only when the defaults list exists and holds at least one
                // item. A null or empty list shows the free-text box instead.
                if (c1.CodeDefaults != null)
                {
                    if (c1.CodeDefaults.Count > 0)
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
                else { code1LookUpEdit.Visible = false; code1TextEdit.Visible = true; }

                if (c2.CodeDefaults != null)
                {
                    if (c2.CodeDefaults.Count > 0)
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
                else { code2LookUpEdit.Visible = false; code2TextEdit.Visible = true; }


                if (c3.CodeDefaults != null)
                {
                    if (c3.CodeDefaults.Count > 0)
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
                else { code3LookUpEdit.Visible = false; code3TextEdit.Visible = true; }

                // Each dropdown binds to its own code's defaults. A null list still binds, with
                // its dropdown already hidden above.
                codeDefaultsBindingSource.DataSource = c1.CodeDefaults;
                codeDefaultsBindingSource1.DataSource = c2.CodeDefaults;
                codeDefaultsBindingSource2.DataSource = c3.CodeDefaults;

                // Both the dropdowns and the text boxes are cleared, so no code filter is preset
                // whichever of the two is visible.
                code1LookUpEdit.EditValue = null;
                code2LookUpEdit.EditValue = null;
                code3LookUpEdit.EditValue = null;


                code1TextEdit.Text = "";
                code2TextEdit.Text = "";
                code3TextEdit.Text = "";

            }


            // The bar editor is set to 0 when its value is null, empty, or prints as the plain
            // System.Object type name. That gives the restore below a numeric starting value.
            if (barEditItem1.EditValue is null || Convert.ToString(barEditItem1.EditValue) == typeof(System.Object).ToString() || Convert.ToString(barEditItem1.EditValue) == "")
            {
                barEditItem1.EditValue = 0;
            }

            LoadRegedit(barEditItem1);


            // The two check boxes restore their saved states for this kategori. A first run stores
            // their current states instead.
            LoadRegedit(checkEdit1);
            LoadRegedit(checkEdit2);

            // The same guard runs again after the restore, so the bar editor does not stay null,
            // empty, or an object's type name.
            if (barEditItem1.EditValue is null || Convert.ToString(barEditItem1.EditValue) == typeof(System.Object).ToString() || Convert.ToString(barEditItem1.EditValue) == "")
                barEditItem1.EditValue = 0;





        }


        private void _002_TourGnReportFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form and discards the current filter choices.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Restores a control's value from HKCU\Software\BelteTix, or seeds a default when the key
        /// is absent. The value name is the control name plus "_" plus kategori, so each report
        /// kind keeps its own settings, e.g. "checkEdit1_40".
        /// </summary>
        private void LoadRegedit(object owner)
        {
            // Each branch compares the exact runtime type. A derived editor does not fall into its
            // base type's branch, so only controls of the listed types are handled.
            if (owner.GetType() == typeof(RadioGroup))
            {
                // Value names look like "radioGroup1_4". A name missing from the snapshot means
                // nothing has been saved yet for this control and kategori.
                if (!this.regRootDegerler.Contains<string>(((RadioGroup)owner).Name + "_" + this.kategori.ToString()))
                {
                    // On first use the current index is stored as the default. The restore path
                    // parses the text with Convert.ToInt32, which throws on non-numeric text.
                    ReportTool.SetRegValue(((RadioGroup)owner).Name + "_" + this.kategori.ToString(), ((RadioGroup)owner).SelectedIndex);
                }
                else
                {
                    ((RadioGroup)owner).EditValue = Convert.ToInt32(ReportTool.GetRegValue(((RadioGroup)owner).Name + "_" + this.kategori.ToString()).ToString().Trim());
                }
            }

            if (owner.GetType() == typeof(LookUpEdit))
            {
                if (!this.regRootDegerler.Contains<string>(((LookUpEdit)owner).Name + "_" + this.kategori.ToString()))
                {
                    // Lookups are seeded with "0" and restored as trimmed text, not as a number,
                    // so the editor's key type has to accept a string.
                    ReportTool.SetRegValue(((LookUpEdit)owner).Name + "_" + this.kategori.ToString(), "0");
                }
                else
                {
                    ((LookUpEdit)owner).EditValue = ReportTool.GetRegValue(((LookUpEdit)owner).Name + "_" + this.kategori.ToString()).ToString().Trim();
                }
            }

            if (owner.GetType() == typeof(CheckEdit))
            {
                if (!this.regRootDegerler.Contains<string>(((CheckEdit)owner).Name + "_" + this.kategori.ToString()))
                {
                    // The seed records the check box's current state as "1" or "0".
                    if (((CheckEdit)owner).Checked)
                        ReportTool.SetRegValue(((CheckEdit)owner).Name + "_" + this.kategori.ToString(), "1");
                    else
                        ReportTool.SetRegValue(((CheckEdit)owner).Name + "_" + this.kategori.ToString(), "0");
                }

                else
                {
                    // Only the exact text "1" checks the box. Any other saved text, including an
                    // empty one, clears it.
                    if (ReportTool.GetRegValue(((CheckEdit)owner).Name + "_" + this.kategori.ToString()).ToString().Trim() == "1")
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
                if (!this.regRootDegerler.Contains<string>(((SearchLookUpEdit)owner).Name + "_" + this.kategori.ToString()))
                {
                    // Search lookups follow the plain lookup rule: seed "0" and restore the
                    // trimmed text.
                    ReportTool.SetRegValue(((SearchLookUpEdit)owner).Name + "_" + this.kategori.ToString(), "0");
                }
                else
                {
                    ((SearchLookUpEdit)owner).EditValue = ReportTool.GetRegValue(((SearchLookUpEdit)owner).Name + "_" + this.kategori.ToString()).ToString().Trim();
                }
            }


            if (owner.GetType() == typeof(CheckedComboBoxEdit))
            {
                if (!this.regRootDegerler.Contains<string>(((CheckedComboBoxEdit)owner).Name + "_" + this.kategori.ToString()))
                {
                    // Checked lists are seeded with an empty string, meaning no item is selected.
                    // A restored value is handed back as the text previously saved.
                    ReportTool.SetRegValue(((CheckedComboBoxEdit)owner).Name + "_" + this.kategori.ToString(), "");
                }
                else
                {
                    ((CheckedComboBoxEdit)owner).EditValue = ReportTool.GetRegValue(((CheckedComboBoxEdit)owner).Name + "_" + this.kategori.ToString()).ToString().Trim();
                }
            }
            if (owner.GetType() == typeof(GridLookUpEdit))
            {
                if (!this.regRootDegerler.Contains<string>(((GridLookUpEdit)owner).Name + "_" + this.kategori.ToString()))
                {
                    // Grid lookups also start with an empty saved value instead of "0".
                    ReportTool.SetRegValue(((GridLookUpEdit)owner).Name + "_" + this.kategori.ToString(), "");
                }
                else
                {
                    ((GridLookUpEdit)owner).EditValue = ReportTool.GetRegValue(((GridLookUpEdit)owner).Name + "_" + this.kategori.ToString()).ToString().Trim();
                }
            }



            // Bar editors are seeded with "0" and restored as integers.
            if (owner.GetType() == typeof(BarEditItem))
            {
                if (!this.regRootDegerler.Contains<string>(((BarEditItem)owner).Name + "_" + this.kategori.ToString()))
                {
                    ReportTool.SetRegValue(((BarEditItem)owner).Name + "_" + this.kategori.ToString(), "0");
                }
                else
                {
                    // Saved text containing the System.Object type name is restored as 0 instead
                    // of being parsed. Other text is parsed with Convert.ToInt32, which throws if
                    // it is not numeric.
                    if (Convert.ToString(ReportTool.GetRegValue(((BarEditItem)owner).Name + "_" + this.kategori.ToString()).ToString().Trim() ?? "0").Contains(typeof(System.Object).ToString()))
                    {
                        ((BarEditItem)owner).EditValue = 0;
                    }
                    else
                    {
                        ((BarEditItem)owner).EditValue = Convert.ToInt32(ReportTool.GetRegValue(((BarEditItem)owner).Name + "_" + this.kategori.ToString()).ToString().Trim() ?? "0");
                    }


                }
            }

        }



    }

}
