/*
 * Sets up a vehicle-assignment list form. The constructor builds the designer controls, and the
 * load handler fills the lookup binding sources before restoring the main grid through
 * BelteTixMain.loadGrid. Most of those sources come from lists cached on BelteTixMain, while pivot
 * reports, break points, form groups and the full service-type list are requested through
 * BelteTixMain.rClient on every load. The handler then enables or disables the New and Edit bar
 * buttons from the current user's rights, hides three auxiliary panels and sets both date editors
 * to today. The load handler does not fill tourVehicleBindingSource, so the main grid starts
 * without rows from this code.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraGrid.Columns;
using System.Linq;
using DevExpress.XtraNavBar;
using DevExpress.XtraLayout;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid.Views.Grid;


namespace BelteTix.VehicleOperation
{
    public partial class VehicleManagementList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The bar manager owns the toolbar bar3 and the four dock controls that hold bars on each
        /// edge of the form, and the bar button items declared further down belong to it.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Main grid of the form, whose layout is passed to BelteTixMain.loadGrid at the end of the
        /// load handler, and gridView1 is its view, carrying the col* columns declared below.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// The begin and end date editors are both set to DateTime.Today as the last step of
        /// loading, so the form opens on a single-day range.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit BeginDateEditor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit EndDateEditor;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton SearchButton;
        /// <summary>
        /// Every BindingSource field is created by InitializeComponent; the load handler assigns
        /// their DataSource values, so bindings that use them show nothing until the form has
        /// loaded.
        /// </summary>
        private System.Windows.Forms.BindingSource tourVehicleBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleId;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverId;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideId;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingPlaceId;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingTime;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleType;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colChild;
        private DevExpress.XtraGrid.Columns.GridColumn colBaby;
        private DevExpress.XtraGrid.Columns.GridColumn colDriver2Id;
        private DevExpress.XtraGrid.Columns.GridColumn colTransferVehicle;
        private DevExpress.XtraGrid.Columns.GridColumn colTourGuideId;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationCode;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colTourDateId;
        private DevExpress.XtraGrid.Columns.GridColumn colRouteId;
        private DevExpress.XtraGrid.Columns.GridColumn colDutyCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraGrid.Columns.GridColumn colCostType;
        private DevExpress.XtraGrid.Columns.GridColumn colCostCurrencyId;
        private DevExpress.XtraGrid.Columns.GridColumn colInfoGuideId;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colLocalAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colLock;
        private DevExpress.XtraGrid.Columns.GridColumn colRate;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSpecialPrice;
        private System.Windows.Forms.BindingSource meetingPlaceBindingSource;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private System.Windows.Forms.BindingSource vehicleTypeBindingSource;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private System.Windows.Forms.BindingSource driverBindingSource;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private System.Windows.Forms.BindingSource Regionsource;
        private System.Windows.Forms.BindingSource SubRegionSource;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        private System.Windows.Forms.BindingSource serviceTypeBindingSource;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraBars.BarButtonItem NewButton;
        private DevExpress.XtraBars.BarButtonItem EditButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private System.Windows.Forms.BindingSource routePlanningBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraGrid.Columns.GridColumn colServiceTypeId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraGrid.Columns.GridColumn colStartPlace;
        private DevExpress.XtraGrid.Columns.GridColumn colReturnPlace;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraGrid.Columns.GridColumn colDistance;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.BindingSource vehicleCompanyBindingSource;
        /// <summary>
        /// This checked combo box and vehicletypelookup, VehicleComboBoxEdit, regionlookup and
        /// bolgelookup are not filled in the load handler, so their items depend on their designer
        /// bindings.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit VehicleCompanyCBox;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateType;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// RecordTypeCBox receives its three entries in the load handler, and its default selection
        /// is set there by index.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit RecordTypeCBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraBars.BarButtonItem Lockbutton;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem Unlockbutton;
        private DevExpress.XtraGrid.Columns.GridColumn colRouteId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraBars.BarButtonItem SMSSend;
        private DevExpress.XtraBars.BarButtonItem AllSMS;
        private DevExpress.XtraGrid.Columns.GridColumn colSms;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SpinEdit PaxSpinEdit2;
        private DevExpress.XtraEditors.SpinEdit PaxSpinEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingTime1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private System.Windows.Forms.BindingSource ServiceTypeAllBindingSource;
        private DevExpress.XtraBars.BarButtonItem exportexcelbtn;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LookUpEdit mainregionlookup;
        private DevExpress.XtraGrid.Columns.GridColumn colRouteId2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private DevExpress.XtraGrid.Columns.GridColumn colStartTime;
        private DevExpress.XtraGrid.Columns.GridColumn colEndTime;
        private DevExpress.XtraGrid.Columns.GridColumn colTransferTypeId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckedComboBoxEdit vehicletypelookup;
        private DevExpress.XtraEditors.SimpleButton filtretemizle;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.CheckedComboBoxEdit VehicleComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckedComboBoxEdit regionlookup;
        private DevExpress.XtraEditors.CheckedComboBoxEdit bolgelookup;
        /// <summary>
        /// After loading, bindingSource2 holds one anonymous object per vehicle with a display Name
        /// and the vehicle's RecId, rather than the Vehicle objects themselves.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource2;
        /// <summary>
        /// panelControlDriver, panelControlhatalar and panelControl2 are all made invisible during
        /// loading, so any code that shows them must set Visible back to true.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControlDriver;
        private DevExpress.XtraEditors.LookUpEdit DriverSelect;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton ChangeDriverBtn;
        private DevExpress.XtraBars.BarButtonItem ChangeDriver;
        private DevExpress.XtraEditors.PanelControl panelControlhatalar;
        private DevExpress.XtraEditors.SimpleButton controlexcelbtn;
        private DevExpress.XtraEditors.SimpleButton deleterowbtn;
        private DevExpress.XtraEditors.SimpleButton aktarbtn;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonExcelImport;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem TransferListReport;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        /// <summary>
        /// checkedComboBoxEdit1 gets its DataSource assigned directly on its Properties during
        /// load, not through a BindingSource field.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit1;
        private System.Windows.Forms.BindingSource TaskTypebindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colTaskType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private DevExpress.XtraGrid.Columns.GridColumn colBreakPoint;
        /// <summary>
        /// Holds only route plannings whose RouteType is 1, fetched from the service during load.
        /// </summary>
        private System.Windows.Forms.BindingSource BreakPointbindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditTrfGrup;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private System.Windows.Forms.BindingSource pivotReportBindingSource;
        private DevExpress.XtraEditors.PopupContainerControl popupControlContainer3;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit remarkTextEdit;
        private DevExpress.XtraEditors.TextEdit codeTextEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideId2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit23;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTourName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private System.Windows.Forms.BindingSource tourBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit28;
        private DevExpress.XtraGrid.Columns.GridColumn colDriver2Code;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit27;
        private DevExpress.XtraGrid.Columns.GridColumn colTransportCompany;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit29;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private System.ComponentModel.IContainer components = null;

        List<ServiceType> ServiceTypeList = new List<ServiceType>();
        /// <summary>
        /// routelist and regionlist start as empty lists and are replaced in the load handler, so
        /// code that runs before Load sees empty lists.
        /// </summary>
        List<RoutePlanning> routelist = new List<RoutePlanning>();
        List<BelteTix.Data.Region> regionlist = new List<BelteTix.Data.Region>();
        /// <summary>
        /// Value compared with each pivot report's Category when the pivot report list is loaded; a
        /// different value here changes which reports pivotReportBindingSource offers.
        /// </summary>
        int category = 779;
        bool edit = true;
        public VehicleManagementList()
        {
            // InitializeComponent creates every control, column, repository item and binding
            // source declared above; the load handler dereferences them directly, so it has to run
            // before that handler.
            InitializeComponent();
        }
        private void VehicleManagementList_Load(object sender, EventArgs e)
        {
            // Localization runs first, before any list is bound or any combo item is added.
            FormExtensions.localize(this, false, Name);

            // Fetches the whole pivot report list from rClient and keeps only the entries whose
            // Category equals the category field, 779 as initialized; ToList gives the binding
            // source a separate list, so later changes to the service's data need a reload of the
            // form.
            pivotReportBindingSource.DataSource =BelteTixMain.rClient.GetPivotReportList().Where(p=>p.Category==category).ToList();

            #region Standart CMB olayları
            //fillCombos
            tourBindingSource.DataSource = BelteTixMain.tourList.Where(p=>p.Passive!=true).ToList();
            // Unlike the tour list assigned just above, which keeps only tours whose Passive is
            // not true (so null counts as active), these lookups are bound to BelteTixMain's lists
            // without filtering or copying.
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            Regionsource.DataSource = BelteTixMain.regionList;
            SubRegionSource.DataSource = BelteTixMain.SubregionList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            // Each vehicle becomes Name = "Code (Plate)" plus its RecId; for example Code "A1" and
            // Plate "P1" give "A1 (P1)". Select and ToList build a new list, so vehicles added to
            // VehicleList afterwards do not appear here until the form loads again.
            bindingSource2.DataSource = BelteTixMain.VehicleList.Select(r=> new { Name = String.Format("{0} ({1})",r.Code,r.Plate), r.RecId }).ToList();
            // Guides are shown as GuideCode and GuideName joined by one space, for example "G7"
            // and "Name" become "G7 Name", paired with the guide's RecId.
            checkedComboBoxEdit1.Properties.DataSource = BelteTixMain.guideList.Select(r=> new { r.RecId, Name = String.Format("{0} {1}",r.GuideCode,r.GuideName) }).ToList();
            driverBindingSource.DataSource = BelteTixMain.DriverList;
            meetingPlaceBindingSource.DataSource = BelteTixMain.MeetingPlaceList;
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            // crmlist is a fixed three-entry list with RecIds 1, 2 and 3; each Remark is whatever
            // kelimeKontrol returns for this form's Name and the given key, with false as the
            // third argument.
            List<ContractRemarkId> crmlist = new List<ContractRemarkId>();
            crmlist.Add(new ContractRemarkId() { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "Transfer", false) });
            crmlist.Add(new ContractRemarkId() { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "Tur", false) });
            crmlist.Add(new ContractRemarkId() { RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "Diğer", false) });

            // Break points are fetched fresh from rClient and filtered to RouteType 1, while
            // routePlanningBindingSource further down uses the cached
            // BelteTixMain.RoutePlanningList without filtering.
            BreakPointbindingSource.DataSource = BelteTixMain.rClient.GetRoutePlanningList().Where(p=>p.RouteType==1).ToList();

            // Form groups are requested by the literal key "Transfer Bölge", so that exact text
            // selects which groups lookUpEditTrfGrup can offer.
            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Transfer Bölge");
            panelControl2.Visible = false;
            // VehicleTaskType from BelteTixMain is bound as it is, supplying the task type lookup.
            TaskTypebindingSource.DataSource = BelteTixMain.VehicleTaskType;
            // serviceTypeBindingSource therefore offers only the three fixed crmlist entries, not
            // rows from the service-type table; the full table from GetServiceTypeList goes to
            // ServiceTypeAllBindingSource on the next line.
            serviceTypeBindingSource.DataSource = crmlist;
            ServiceTypeAllBindingSource.DataSource = BelteTixMain.rClient.GetServiceTypeList();
            // These fields hold references to the shared lists, not copies, so changes made
            // through them are seen wherever BelteTixMain's lists are used.
            routelist = BelteTixMain.RoutePlanningList;
            regionlist =BelteTixMain.regionList;
            // These remaining lookups are bound straight to BelteTixMain's cached lists, so they
            // see the same list instances as the rest of the application.
            vehicleTypeBindingSource.DataSource = BelteTixMain.VehicleTypeList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            routePlanningBindingSource.DataSource = BelteTixMain.RoutePlanningList;
            vehicleCompanyBindingSource.DataSource = BelteTixMain.VehicleCompanyList;
            // The three record-type entries are added in a fixed order, and each text comes from
            // kelimeKontrol with this form's Name.
            RecordTypeCBox.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Araç Atama", false));
            RecordTypeCBox.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Manuel Kayıt", false));
            RecordTypeCBox.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Tümü", false));
            // Index 2 selects the third entry added above, so reordering or inserting Add calls
            // changes which record type is chosen by default.
            RecordTypeCBox.SelectedIndex = 2;
            // Runs after every binding source has its data, so the grid is handed to
            // BelteTixMain.loadGrid with its lookups already populated.
            BelteTixMain.loadGrid(this.Name, gridControl1);
            #endregion

            #region BelteTix Profesyonel Versiyon icin- Personel Grubu ve Kategori bazında Kullanım Haklarının Belirlenmesi
            // A UseGroupRight of null or 0 both select the per-user rights in UserRights, and any
            // other value switches to the rights of the user's group in
            // UserGroup1.UserGroupRights.
            if (BelteTixMain.bizimUser.UseGroupRight == null || BelteTixMain.bizimUser.UseGroupRight == 0)//Personel grubu kullanılmıyorsa
            {
                //Yeni tuşunu Personel düzeyindeki kullanıcı haklarına göre ayarlar
                if (BelteTixMain.bizimUser.UserRights.Where(cl => cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 0 && cl.Authorized == 1).Count() == 0)
                {
                    NewButton.Enabled = false;
                }
                else
                {
                    // ActionId 0 controls NewButton and ActionId 1 controls EditButton in both
                    // branches, and the other bar items keep their designer state.
                    NewButton.Enabled = true;
                }
                //Düzenle tuşunu Personel düzeyindeki kullanıcı haklarına göre ayarlar
                if (BelteTixMain.bizimUser.UserRights.Where(cl => cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 1 && cl.Authorized == 1).Count() == 0)
                {
                    EditButton.Enabled = false;
                }
                else
                {
                    EditButton.Enabled = true;
                }
            }
            else//Personel grubu kullanılıyorsa
            {
                //Yeni tuşunu Personel grubu düzeyindeki kullanıcı haklarına göre ayarlar
                if (BelteTixMain.bizimUser.UserGroup1.UserGroupRights.Where(cl => cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 0 && cl.Authorized == 1).Count() == 0)
                {
                    NewButton.Enabled = false;
                }
                else
                {
                    NewButton.Enabled = true;
                }
                //Düzenle tuşunu Personel grubu düzeyindeki kullanıcı haklarına göre ayarlar
                if (BelteTixMain.bizimUser.UserGroup1.UserGroupRights.Where(cl => cl.FormName.Trim() == "VehicleManagementList" && cl.ActionId == 1 && cl.Authorized == 1).Count() == 0)
                {
                    EditButton.Enabled = false;
                }
                else
                {
                    EditButton.Enabled = true;
                }
            }
            #endregion

            // Both auxiliary panels are hidden once the rights checks are done, so the form opens
            // showing only the filter panel, the toolbar and the main grid.
            panelControlDriver.Visible = false;
            panelControlhatalar.Visible = false;
            // DateTime.Today carries a midnight time, so both editors hold the same date with no
            // time part when the form opens.
            BeginDateEditor.DateTime = DateTime.Today;
            EndDateEditor.DateTime = DateTime.Today;
        }
    }
}
