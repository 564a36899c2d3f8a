/*
 * Provides a modal editor for one Flight record, opened through Show, which loads or creates the
 * Flight according to the requested mode, binds it to FlightSource and then blocks in ShowDialog.
 * The constructor fills the lookup binding sources from BelteTixMain's shared lists and service
 * client before any record is shown. Edits to the bound Flight raise PropertyChanged, and the
 * handler marks an already stored record as Modified. The save button calls SaveFlight, calls
 * SaveDailyDetail for FlightType 1 when the popup is visible, refreshes the opener passed to Show
 * and closes. FlightType also decides which panel and bar buttons appear.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraMap;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class FlightEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key shared by the authority lookup, the code caption search (as TableName) and the label
        /// update, so all three read entries for the same table.
        /// </summary>
        private string formname = "Flights";
        /// <summary>
        /// The record being edited. Show replaces it on every call and binds it to FlightSource;
        /// being public, it can still be read after ShowDialog returns.
        /// </summary>
        public Flight oFlight;
        /// <summary>
        /// Mode passed to Show; it chooses whether oFlight is created, copied or fetched, and
        /// whether the form is made read-only.
        /// </summary>
        private islemTipi islem;
        /// <summary>
        /// Authority entries returned for formname; the first entry's RecId becomes the default
        /// Authority of a new Flight.
        /// </summary>
        private List<Authority> yetki = new List<Authority>();
        private CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// Opener passed to Show; after a successful save its exact runtime type decides which
        /// refresh methods are called on it.
        /// </summary>
        private object acanForm;
        List<FlightCapacity> flightCapacity = new List<FlightCapacity>();
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.BindingSource FlightSource;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraEditors.LookUpEdit yetkiKoduLookUpEdit;
        private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource authorityBindingSource;
        private System.Windows.Forms.BindingSource SubRegionSource;
        private System.Windows.Forms.BindingSource subRegionsBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark4;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark3;
        private System.Windows.Forms.BindingSource companySource;
        private DevExpress.XtraGrid.Columns.GridColumn colCode6;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.BindingSource FlightDetailSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBeginDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEndDate;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightDay;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private System.Windows.Forms.BindingSource weekDaysSource;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        /// <summary>
        /// Its visibility, together with FlightType 1, decides whether the save button also calls
        /// SaveDailyDetail.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.CheckEdit AllcheckEdit8;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.DateEdit BitdateEdit2;
        private DevExpress.XtraEditors.DateEdit BasdateEdit1;
        private DevExpress.XtraEditors.CheckEdit chSunday;
        private DevExpress.XtraEditors.CheckEdit chSaturday;
        private DevExpress.XtraEditors.CheckEdit chFriday;
        private DevExpress.XtraEditors.CheckEdit chThursday;
        private DevExpress.XtraEditors.CheckEdit chWednesday;
        private DevExpress.XtraEditors.CheckEdit chTuesday;
        private DevExpress.XtraEditors.CheckEdit chMonday;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.DateEdit FdateEdit1;
        private DevExpress.XtraEditors.DateEdit FdateEdit2;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private System.Windows.Forms.BindingSource MeetingPlacebindingSource1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        /// <summary>
        /// Hidden by Show when FlightType is 1.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.BindingSource flightCapacitiesBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn colMainClassId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraGrid.Columns.GridColumn colSubClassId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.CalcEdit calcSeatnumber;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.BindingSource SubClassSource;
        private System.Windows.Forms.BindingSource mainClassBindingSource;
        /// <summary>
        /// Hidden by default in Show and made visible only when FlightType is 1.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private System.Windows.Forms.BindingSource supplierBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit9;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit9View;
        private DevExpress.XtraGrid.Columns.GridColumn colSuplierCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle1;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle2;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthorizedPerson;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl5;

        public FlightEdit()
        {
            // Must run first, because every binding source and radio group used below is created
            // here.
            InitializeComponent();

            // The same list feeds the lookup and the yetki field, which Show later uses for the
            // default Authority of a new flight.
            authorityBindingSource.DataSource = yetki = BelteTixMain.yetki(formname);
            // Only regions whose AirPort is 1 are offered.
            SubRegionSource.DataSource = BelteTixMain.regionList.Where(r => r.AirPort == 1).ToList();
            // Flight companies are fetched from the service once for each form instance.
            companySource.DataSource =
                BelteTixMain.rClient.GetFlightCompanyList("","");
            // Fixed list of seven days with RecId 1 to 7, Monday first, fed to weekDaysSource.
            List<ContractRemarkId> dayList = new List<ContractRemarkId>();
            dayList.Add(new ContractRemarkId() { RecId = 1, Remark = "Pazartesi" });
            dayList.Add(new ContractRemarkId() { RecId = 2, Remark = "Salı" });
            dayList.Add(new ContractRemarkId() { RecId = 3, Remark = "Çarşamba" });
            dayList.Add(new ContractRemarkId() { RecId = 4, Remark = "Perşembe" });
            dayList.Add(new ContractRemarkId() { RecId = 5, Remark = "Cuma" });
            dayList.Add(new ContractRemarkId() { RecId = 6, Remark = "Cumartesi" });
            dayList.Add(new ContractRemarkId() { RecId = 7, Remark = "Pazar" });
            weekDaysSource.DataSource = dayList.ToList();
            // Suppliers come from the list already held by BelteTixMain rather than from a new
            // service call.
            supplierBindingSource.DataSource = BelteTixMain.supplierList;
            #region Class
            // One request with ClassType 3 returns classes that are then split locally by their
            // own ClassType: 2 goes to SubClassSource, 1 to mainClassBindingSource, and any other
            // value is dropped.
            MainClassFilter classFilter = new MainClassFilter();
            classFilter.ClassType = 3;
            var classlistesi = BelteTixMain.rClient.GetMainClasses(classFilter);
            // When the result is empty, both sources are left as InitializeComponent set them.
            if (classlistesi.Any())
            {
                SubClassSource.DataSource = classlistesi.Where(r => r.ClassType == 2).ToList();
                mainClassBindingSource.DataSource = classlistesi.Where(r => r.ClassType == 1).ToList();
            }

            #endregion
            #region Dil Destegi
            // Each radio item's Description is passed with this form's Name to kelimeKontrol and
            // replaced by the returned text; both groups are handled the same way.
            for (int i = 0; i < radioGroup1.Properties.Items.Count; i++)
            {
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup1.Properties.Items[i].Description, false);
            }
            for (int i = 0; i < radioGroup2.Properties.Items.Count; i++)
            {
                radioGroup2.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup2.Properties.Items[i].Description, false);
            }
            #endregion
        }
        /// <summary>
        /// Show sets the opener through this property, while the save handler reads the field
        /// directly.
        /// </summary>
        public object AcanForm { get => acanForm; set => acanForm = value; }

        /// <summary>
        /// Prepares the form for the given mode and record, then blocks in ShowDialog, so every
        /// step below must finish before the user sees the form. recId is read only in the branches
        /// that fetch a stored Flight; for Yeni it is ignored.
        /// </summary>
        public void Show(islemTipi iIslem, int recId, object form)
        {
            islem = iIslem;
            AcanForm = form;
            textEdit1.Focus();
            // Defaults to hidden; the FlightType 1 branch below turns it back on and also hides
            // panelControl1 and barButtonItem5.
            barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            if (FlightType == 1)
            {
                panelControl1.Visible = false;
                barButtonItem5.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            if (islem == islemTipi.Yeni)
            {
                // A new Flight starts with an empty detail list, zero RoundTrip and LineInfo,
                // RecId 0 and State Added. Authority is set only when yetki has at least one
                // entry.
                oFlight = new Flight();
                oFlight.FlightDetails = new List<FlightDetail>();
                oFlight.RoundTrip = 0;
                oFlight.LineInfo = 0;
                oFlight.FlightType = FlightType;
                oFlight.State = State.Added;
                oFlight.RecId = 0;
                if (yetki.Count > 0) oFlight.Authority= yetki[0].RecId;
            }
            else
            {
                if (islem == islemTipi.Kopyala)
                {
                    // The fetched Flight is passed through DataContractSerialization, and the
                    // result is reset like a new record: details emptied, RecId 0, State Added.
                    // Authority and every other field this branch does not touch keep the source
                    // flight's values.
                    Flight gelenDeger = BelteTixMain.rClient.GetFlight(recId);
                    oFlight = BelteTixMain.DataContractSerialization<Flight>(gelenDeger);
                    oFlight.FlightDetails = new List<FlightDetail>();
                    oFlight.RoundTrip = 0;
                    oFlight.LineInfo = 0;
                    oFlight.FlightType = FlightType;
                    oFlight.State = State.Added;
                    oFlight.RecId = 0;
                }
                else
                {
                    // Every other mode, including Izleme, works on the stored flight as fetched
                    // and keeps its State.
                    oFlight = BelteTixMain.rClient.GetFlight(recId);
                }
            }
            FlightSource.DataSource = oFlight;
            // Tests the parameter, which equals islem. View mode makes the controls read-only and
            // disables barButtonItem1, whose click handler is the save path.
            if (iIslem == islemTipi.Izleme)
            {
                this.readOnlyYap();
                barButtonItem1.Enabled = false;
            }
            // Subscribed only after the defaults above are assigned, so those assignments do not
            // go through the handler.
            oFlight.PropertyChanged += oFlight_PropertyChanged;

            #region Personelin belirlenen CodeCaption'a sahip çıkmasını sağlıyoruz
            // Each of Code1 to Code3 takes its caption entry for this table; the three blocks
            // below follow the same rule.
            var activity1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == formname).FirstOrDefault();
            var activity2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == formname).FirstOrDefault();
            var activity3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == formname).FirstOrDefault();
            // With default values, the lookup editor is used and fed the CodeDefaults, and the
            // text editor is hidden with its bindings cleared. With none, the lookup is hidden and
            // unbound instead, so only one editor of each pair stays bound.
            if (activity1.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;
                codeDefaultsBindingSource.DataSource = activity1.CodeDefaults;
            }
            else
            {
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }
            if (activity2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = activity2.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }
            if (activity3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = activity3.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }
            // The three code labels are passed to UpdateLabel with formname in Code1, Code2, Code3
            // order.
            List<LabelControl> labels = new List<LabelControl>();
            labels.Add(labelControl8);
            labels.Add(labelControl9);
            labels.Add(labelControl10);
            oTool.UpdateLabel(labels, formname);
            #endregion
            // Modal call; Show returns only after the form closes.
            this.ShowDialog();
        }
        /// <summary>
        /// Any property change marks a stored flight as Modified, while an Added flight keeps
        /// Added. For example, a flight fetched in edit mode becomes Modified after its first bound
        /// change, but a new or copied one stays Added.
        /// </summary>
        private void oFlight_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (oFlight.State != State.Added)
                oFlight.State = State.Modified;
        }
       

        private void FlightEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form without calling SaveFlight; ShowDialog in Show then returns.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void FlightEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        /// <summary>
        /// Everything below runs only when SaveFlight returns true; on false nothing else happens
        /// and the form stays open.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (SaveFlight())
            {
                // Daily details are saved only for FlightType 1, and only when the popup panel is
                // visible.
                if (FlightType == 1 && popupContainerControl1.Visible)
                {
                    SaveDailyDetail();
                }

                // Exact type comparison, so a subclass of FlightList would not match. FlightList
                // gets both Yenile and FlightRefresh.
                if (acanForm.GetType() == typeof(FlightList))
                {
                    ((FlightList)acanForm).Yenile();
                    ((FlightList)acanForm).FlightRefresh();
                }
                if (acanForm.GetType() == typeof(ReservationEdit))
                {
                }

                // FlightManagementList is refreshed with Yenile only.
                if (acanForm.GetType() == typeof(FlightManagementList))
                {
                    ((FlightManagementList)acanForm).Yenile();
                }

                // Closing ends ShowDialog in Show, which then returns to its caller.
                this.Close();
            }
        }
    }
}
