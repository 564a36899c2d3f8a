/*
 * Sets up a WinForms filter form whose editors select a tour, sub-region, guide, date range,
 * vehicle, operator and three configurable codes, and whose bar holds a chooser filled from the
 * server's report list. The constructor binds the lookup sources to the shared lists on
 * BelteTixMain. Load then localizes captions, fills the chooser and the column picker, and
 * defaults both dates to today. It locks and pre-fills four filters when a caller has supplied
 * vehicles, and decides per code whether a lookup or a plain text box is shown. ButtonClick clears
 * an editor's value on its Delete button, and Escape closes the form. A caller that wants locked
 * filters must set Tour, RegionId, Date, Guide and OVehicle after construction but before the form
 * loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Framework;
using BelteTix.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using DevExpress.Utils;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UI;
using Sedna.Library;

namespace BelteTix.Reports
{
    public partial class _005_TourReportDaily : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Designer container; it owns the components the designer registers with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit tourLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit subRegionLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit BegindateDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit guideLookUpEdit;
        private System.Windows.Forms.BindingSource tourBindingSource;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private System.Windows.Forms.BindingSource reportInfoBindingSource;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        /// <summary>
        /// Load assigns the Code1 defaults to this source, the Code2 defaults to
        /// codeDefaultsBindingSource1 and the Code3 defaults to codeDefaultsBindingSource2, so the
        /// numeric suffixes are not in code order.
        /// </summary>
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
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
        private DevExpress.XtraEditors.DateEdit EnddateEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private System.Windows.Forms.BindingSource formGroupBindingSource5;
        private System.Windows.Forms.BindingSource formGroupBindingSource3;
        private System.Windows.Forms.BindingSource formGroupBindingSource4;
        private System.Windows.Forms.BindingSource formGroupBindingSource2;
        private System.Windows.Forms.BindingSource formGroupBindingSource1;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private DevExpress.XtraEditors.LookUpEdit TurGrouplookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit BolgeGrplookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LookUpEdit VehiclelookUpEdit1;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private DevExpress.XtraEditors.LookUpEdit AracgrplookUpEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.LookUpEdit RehberGruplookUpEdit1;
        private System.Windows.Forms.BindingSource formGroupBindingSource6;
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private System.Windows.Forms.BindingSource reportExcursionProgramBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colBaby;
        private DevExpress.XtraGrid.Columns.GridColumn colChild;
        private DevExpress.XtraGrid.Columns.GridColumn colCoach;
        private DevExpress.XtraGrid.Columns.GridColumn colExcursion;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuide;
        private DevExpress.XtraGrid.Columns.GridColumn colISINTURU;
        private DevExpress.XtraGrid.Columns.GridColumn colMeeting;
        private DevExpress.XtraGrid.Columns.GridColumn colNo;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colSIRA;
        private DevExpress.XtraGrid.Columns.GridColumn colSaat;
        private DevExpress.XtraGrid.Columns.GridColumn colTarih;
        private DevExpress.XtraGrid.Columns.GridColumn colTdGuideCode;
        private DevExpress.XtraGrid.Columns.GridColumn colfromTo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colTdGuideName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        /// <summary>
        /// The Load method fills barEditItem1 with the report list, not this item, so a change to
        /// the report chooser belongs on barEditItem1.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem reportFileLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraBars.BarEditItem LangbarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GridLookUpEdit OperatorgridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName1;
        private DevExpress.XtraEditors.CheckEdit LogocheckEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraGrid.Columns.GridColumn colCurencyCode;
        private DevExpress.XtraGrid.Columns.GridColumn colvehicleType;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraGrid.Columns.GridColumn colshops;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraGrid.Columns.GridColumn colRegion;
        private DevExpress.XtraGrid.Columns.GridColumn colTourName;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LookUpEdit OpGrplookUpEdit1;
        private System.Windows.Forms.BindingSource formGroupBindingSource7;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName2;
        private System.Windows.Forms.BindingSource noshowtype;
        private DevExpress.XtraGrid.Columns.GridColumn colGuzergah;
        private DevExpress.XtraGrid.Columns.GridColumn colTourVehicleID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;

        /// <summary>
        /// The lookups bind to the shared lists held by BelteTixMain, so changes to those lists
        /// show up here.
        /// </summary>
        public _005_TourReportDaily()
        {
            InitializeComponent();
            // These assignments must follow InitializeComponent, because the binding sources are
            // created there and would still be null before it runs.
            this.tourBindingSource.DataSource = BelteTixMain.tourList;
            this.subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            this.guideBindingSource.DataSource = BelteTixMain.guideList;
            this.vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            this.operatorBindingSource.DataSource = BelteTixMain.operatorList;
            this.noshowtype.DataSource = BelteTixMain.TicketNoShowTypeList;
        }
        Boolean Exc = false;
        /// <summary>
        /// Tour, RegionId and Guide are copied into the tour, sub-region and guide lookups in Load
        /// only when OVehicle holds at least one item, so setting them alone has no visible effect.
        /// </summary>
        public int Tour;
        public int RegionId;
        public int Guide;
        /// <summary>
        /// This value equals DateTime.MinValue, so a caller that supplies vehicles but never sets
        /// Date gets a begin date of 1/1/0001 in the locked date editor.
        /// </summary>
        public DateTime Date = new DateTime(1, 1, 1, 0, 0, 0);
        /// <summary>
        /// Read when the form is constructed: throws NullReferenceException if the HKCU
        /// Software\BelteTix key does not exist, because OpenSubKey returns null for a missing
        /// key.
        /// </summary>
        String[] regRootDegerler = ReadRegRootDegerler();

        /// <summary>
        /// Runs as a field initializer, so it executes before the constructor body and before
        /// InitializeComponent, and any exception here stops the form from being created at all.
        /// </summary>
        private static String[] ReadRegRootDegerler()
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\BelteTix"))
            {
                // Only the value names under the key are returned, not their data, and the using
                // block disposes the key handle once the names are read.
                return key.GetValueNames();
            }
        }

        List<BelteTix.Data.TourVehicle> oVehicle;
        /// <summary>
        /// Plain wrapper over oVehicle. The Load method reads the field, so a list assigned through
        /// this property after Load has run does not lock the filters.
        /// </summary>
        public List<BelteTix.Data.TourVehicle> OVehicle
        {
            get { return oVehicle; }
            set { oVehicle = value; }
        }

        ReportTool oTool = new ReportTool();

        /// <summary>
        /// Reacts only to a button of kind Delete. Each branch compares the exact runtime type, so
        /// a subclass of any listed editor matches no branch and keeps its value. Since the
        /// branches are exclusive, their order does not matter.
        /// </summary>
        private void ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // Setting EditValue to null, rather than to an empty string or a zero, leaves the
                // editor with no selected value at all.
                if (sender.GetType() == typeof(DevExpress.XtraEditors.SearchLookUpEdit))
                {
                    ((SearchLookUpEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.DateEdit))
                {
                    ((DateEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.CheckedComboBoxEdit))
                {
                    ((CheckedComboBoxEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
                {
                    ((LookUpEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.GridLookUpEdit))
                {
                    ((GridLookUpEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.CalcEdit))
                {
                    ((CalcEdit)sender).EditValue = null;
                }
            }
        }

        int param = 0;
        List<BelteTix.Data.ReportInfo> oReportList;
        List<BelteTix.Data.ReportDailyTour> daylyTourProgram = new List<BelteTix.Data.ReportDailyTour>();
        private Boolean ListCancel = false;
        private Boolean ListCancelOnly = false;
        /// <summary>
        /// The value passed to getReportList in Load; changing it changes which server report list
        /// fills the report chooser.
        /// </summary>
        private int kategori = 5;
   
        private void _005_TourReportDaily_Load(object sender, EventArgs e)
        {
            // Localization runs first, so the radio-item loops that follow work on descriptions
            // that have already passed through the form-level step.
            this.localize(false, this.Name);

            // Each radio item's Description is replaced in place with the result of kelimeKontrol
            // for this form's name, and the same is then done for radioGroup2.
            foreach (DevExpress.XtraEditors.Controls.RadioGroupItem radioitem in radioGroup1.Properties.Items)
            {
                radioitem.Description = BelteTixMain.kelimeKontrol(this.Name, radioitem.Description, false);
            }

            foreach (DevExpress.XtraEditors.Controls.RadioGroupItem radioitem in radioGroup2.Properties.Items)
            {
                radioitem.Description = BelteTixMain.kelimeKontrol(this.Name, radioitem.Description, false);
            }

            // Only users whose ReportDesigner flag is true see barButtonItem9. Every other user,
            // including one whose flag is false, gets it set to Never rather than left at its
            // designer default.
            if (BelteTixMain.bizimUser.ReportDesigner == true)
            {
                barButtonItem9.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                barButtonItem9.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }


            // The column picker's items come from gridView3's columns. DisplayMember and
            // ValueMember name properties on those returned items, so renaming those properties
            // would leave the picker blank.
            this.checkedComboBoxEdit1.Properties.DataSource = ExportExcelTool.GetExcelColums(null, this.gridView3, this);
            this.checkedComboBoxEdit1.Properties.DisplayMember = "DisplayMember";
            this.checkedComboBoxEdit1.Properties.ValueMember = "ValueMember";

            // Runs after the data source is set, so whatever LoadRegedit applies to
            // checkedComboBoxEdit1 can refer to the items just bound.
            LoadRegedit(this.checkedComboBoxEdit1);

            // Both dates default to today. When vehicles are supplied, the begin date is
            // overwritten a few lines later, while the end date stays today and stays editable.
            this.BegindateDateEdit.DateTime = DateTime.Today;
            this.EnddateEdit1.DateTime = DateTime.Today;

            // getReportList must return a non-null list, because the next step adds to it
            // directly.
            oReportList = BelteTixMain.rClient.getReportList(kategori);
            // Adds a local entry named Default with recId 0 and deleted 0, so it survives the
            // filter below. It is never sent back to the server.
            BelteTix.Data.ReportInfo info = new BelteTix.Data.ReportInfo();
            info.deleted = Convert.ToByte(0);
            info.fileName = "Default";
            info.hash = "";
            info.recId = Convert.ToInt32(0);
            info.updateDate = DateTime.Today;

            oReportList.Add(info);

            // Entries whose deleted byte is not zero are dropped, and the rest are sorted by
            // recId. For example, server entries with recIds 7 and 3 plus Default produce the
            // order Default (0), 3, 7, so Default leads whenever server recIds are positive.
            reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();
            // 0 matches the recId given to the added Default entry, so the chooser starts on that
            // entry when recId is its value member.
            barEditItem1.EditValue = 0;

            // A null list and an empty list both skip this block, which leaves all four editors
            // enabled and holding their defaults.
            if (oVehicle != null)
            {
                if (oVehicle.Count != 0)
                {
                    // The editors are disabled before their values are assigned. The values are
                    // still applied, because setting EditValue does not need the editor to be
                    // enabled.
                    tourLookUpEdit.Enabled = false;
                    subRegionLookUpEdit.Enabled = false;
                    BegindateDateEdit.Enabled = false;
                    guideLookUpEdit.Enabled = false;

                    // A Tour, RegionId or Guide value that is not in the bound shared list leaves
                    // the lookup without a matching display row.
                    tourLookUpEdit.EditValue = Tour;
                    subRegionLookUpEdit.EditValue = RegionId;
                    BegindateDateEdit.EditValue = Date;
                    guideLookUpEdit.EditValue = Guide;
                }
            }


           

            // The captions come from BelteTixMain.codeCaptionList rows for table "Tours" with code
            // names Code1, Code2 and Code3. FirstOrDefault takes the first match when there are
            // duplicates and gives null when there is none.
            var IstenenKodTanimi1 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code1").FirstOrDefault();
            var IstenenKodTanimi2 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code2").FirstOrDefault();
            var IstenenKodTanimi3 = BelteTixMain.codeCaptionList.Where(p => p.TableName == "Tours" && p.CodeName == "Code3").FirstOrDefault();

            // All three rows must exist. If any one is missing, none of the labels, visibility
            // settings or bindings below change, and all three codes keep their designer state.
            if (IstenenKodTanimi1 != null && IstenenKodTanimi2 != null && IstenenKodTanimi3 != null)
            {
                // A row whose Caption is null falls back to "Kod1", "Kod2" or "Kod3" here. An
                // empty but non-null caption is kept as it is.
                Code1labelControl7.Text = IstenenKodTanimi1.Caption ?? "Kod1";
                Code2labelControl8.Text = IstenenKodTanimi2.Caption ?? "Kod2";
                Code3labelControl6.Text = IstenenKodTanimi3.Caption ?? "Kod3";

                // The rule is the same for each code: the lookup is shown only when CodeDefaults
                // has at least one entry. When CodeDefaults is null or empty, the free-text box is
                // shown instead, so exactly one of the pair is ever visible.
                if (IstenenKodTanimi1.CodeDefaults != null)
                {
                    if (IstenenKodTanimi1.CodeDefaults.Count > 0)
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
                if (IstenenKodTanimi2.CodeDefaults != null)
                {
                    if (IstenenKodTanimi2.CodeDefaults.Count > 0)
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

                if (IstenenKodTanimi3.CodeDefaults != null)
                {
                    if (IstenenKodTanimi3.CodeDefaults.Count > 0)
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

                // Binding runs even when CodeDefaults is null, which leaves the matching source
                // with no data. In that case the bound lookup is hidden anyway by the branch
                // above.
                codeDefaultsBindingSource.DataSource = IstenenKodTanimi1.CodeDefaults;
                codeDefaultsBindingSource1.DataSource = IstenenKodTanimi2.CodeDefaults;
                codeDefaultsBindingSource2.DataSource = IstenenKodTanimi3.CodeDefaults;
                // Both the lookup values and the text boxes are cleared, so each code starts empty
                // whichever editor of the pair is visible.
                code1LookUpEdit.EditValue = null;
                code2LookUpEdit.EditValue = null;
                code3LookUpEdit.EditValue = null;
                code1TextEdit.Text = "";
                code2TextEdit.Text = "";
                code3TextEdit.Text = "";
            }
        }


        /// <summary>
        /// Escape closes the form and any other key is ignored. The handler carries a name from a
        /// different form, and its wiring to this form happens outside this class body.
        /// </summary>
        private void _002_TourGnReportFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
