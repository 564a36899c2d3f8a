/*
 * Holds the input fields and lookup data for a DevExpress dialog that edits a vehicle assigned to
 * a transfer. Callers set the public fields before showing the form. The constructor builds the
 * controls, then links each vehicle to its company object. It then points the form's binding
 * sources at the shared lists in BelteTixMain, so the lookup editors offer the same vehicles,
 * drivers, guides, hotels, regions, currencies and cost definitions as the rest of the program. A
 * cell-paint handler tints rows of the colour lookup's dropdown with the colour they name, but
 * only for names found in colorList.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BelteTix
{
    public partial class TransferVehicleEdit : XtraForm
    {
        /// <summary>
        /// Public fields for the caller to fill in before showing the form. The nullable ones stay
        /// null when the caller leaves them unset.
        /// </summary>
        public byte? gelisyeri;
        public DateTime? meetingTime;
        public DateTime? meetingTime2;
        public List<TourVehicle> araclist;
        public DateTime TransferDate;
        /// <summary>
        /// Passenger counts are plain ints, so they read 0 rather than null when the caller does
        /// not set them.
        /// </summary>
        public int Adult;
        public int Child;
        public int Baby;
        public int? FlightId;
        public byte? yon;

        /// <summary>
        /// Designer-created controls. InitializeComponent builds them, so every one of these is
        /// null until the constructor has called it.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem KaydetbarButtonItem1;
        private DevExpress.XtraBars.BarButtonItem IptalbarButtonItem2;
        /// <summary>
        /// Only some of these binding sources get their DataSource in the constructor: vehicle,
        /// driver, guide, meeting place, route planning, break point, hotel, region, subregion,
        /// currency, cost definition and vehicle type. The others are not assigned in this file.
        /// </summary>
        private System.Windows.Forms.BindingSource tourVehicleBindingSource;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private System.Windows.Forms.BindingSource driverBindingSource;
        private System.Windows.Forms.BindingSource meetingPlaceBindingSource;
        private System.Windows.Forms.BindingSource renlatorColorsBindingSource;
        private System.Windows.Forms.BindingSource routePlanningBindingSource;
        private System.Windows.Forms.BindingSource vehicleTypeBindingSource;
        private System.Windows.Forms.BindingSource FlightArrSource;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private System.Windows.Forms.BindingSource Regionsource;
        private System.Windows.Forms.BindingSource SubRegionSource;
        private System.Windows.Forms.BindingSource vehicleBindingSource1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.SpinEdit TopspinEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.SpinEdit kapSprin;
        private DevExpress.XtraEditors.SpinEdit bebspinEdit2;
        private DevExpress.XtraEditors.SpinEdit cocspinEdit1;
        private DevExpress.XtraEditors.SpinEdit yetpinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit5View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDistance;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn colCapacity;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.SearchLookUpEdit lookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.SearchLookUpEdit lookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        /// <summary>
        /// The dropdown view of this colour lookup is the grid whose cells
        /// gridLookUpEdit1View_CustomDrawCell paints.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        /// <summary>
        /// The handler reads this column's value for each row to decide the row's background
        /// colour.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn ColorName;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.TimeEdit timeEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LookUpEdit CodegridLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private System.Windows.Forms.BindingSource tourVehicleCostsBindingSource;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult1;
        private DevExpress.XtraGrid.Columns.GridColumn colBaby1;
        private DevExpress.XtraGrid.Columns.GridColumn colChild1;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colDriver2Id;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverId;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RehberItemLookUpEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingPlaceId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit BULUSMAItemLookUpEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId1;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn colTourDateId;
        private DevExpress.XtraGrid.Columns.GridColumn colTourGuideId;
        private DevExpress.XtraGrid.Columns.GridColumn colTransferVehicle;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit AraçItemLookUpEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colTourDate;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn colTourVehicleCostDefId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource tourVehicleCostDefBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleCompany;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.LookUpEdit txtspinEdit2;
        private DevExpress.XtraEditors.LookUpEdit aractipilookup;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private System.Windows.Forms.BindingSource BreakPointbindingSource;
        private DevExpress.XtraEditors.SimpleButton btnaraclookupgetir;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit txtTabela;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;

        /// <summary>
        /// Both flags start false, so a caller that sets neither gets the default, non-bulk
        /// behaviour.
        /// </summary>
        public bool Ekle = false;
        public bool TopluDuzeltme = false;
        /// <summary>
        /// Holds the name of every KnownColor member. That covers web colour names such as "Red"
        /// and system colour names such as "Control", all as plain strings.
        /// </summary>
        private string[] allColors = Enum.GetNames(typeof(System.Drawing.KnownColor));
        /// <summary>
        /// Starts as a fresh TourVehicle rather than null, so code reading its properties works
        /// even if the caller never assigns one.
        /// </summary>
        public TourVehicle oTourVehicle = new TourVehicle();
        /// <summary>
        /// Defaults to islemTipi.Yeni when the caller does not choose another mode.
        /// </summary>
        public islemTipi islem = islemTipi.Yeni;
        /// <summary>
        /// Both lists start empty rather than null, so a caller can Add to them or enumerate them
        /// without a null check.
        /// </summary>
        public List<TransferInfo> TransferInfoList = new List<TransferInfo>();
        public bool SecondVehicle = false;
        public List<TransferInfo> selectedTransferInfo = new List<TransferInfo>();
        /// <summary>
        /// The colour-paint handler only tints a row whose colour name matches an entry here. While
        /// the list is empty, the dropdown rows keep their default background.
        /// </summary>
        private List<SednaColors> colorList = new List<SednaColors>();
        private IContainer components = null;

        public TransferVehicleEdit()
        {
            // Must run first: it creates the binding sources that the lines below assign
            // DataSource to, and those fields are null before it runs.
            InitializeComponent();

            // Attaches each vehicle's company object so the vehicle lookups can show company
            // columns. Vehicle is a class, so the change lands on the shared objects in
            // BelteTixMain.VehicleList, and every other form using that list sees it too.
            foreach (var vehicle in BelteTixMain.VehicleList)
            {
                // Vehicles with a CompanyId of zero or less keep whatever VehicleCompany they
                // already had. For the rest, FirstOrDefault yields null when no company has a
                // matching RecId. So a vehicle with CompanyId 7 and no company 7 in the list ends
                // up with VehicleCompany null. Each vehicle scans the whole company list, so 50
                // vehicles and 20 companies cost up to 1000 comparisons each time the form is
                // built.
                if (vehicle.CompanyId > 0)
                {
                    vehicle.VehicleCompany = BelteTixMain.VehicleCompanyList.FirstOrDefault(c => c.RecId == vehicle.CompanyId);
                }
            }

            // The shared lists are bound by reference with no ToList, so they are the same
            // instances BelteTixMain holds and not copies.
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            driverBindingSource.DataSource = BelteTixMain.DriverList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            // Where plus ToList makes a new list here, unlike the direct bindings around it.
            // Passive meeting places are left out. Meeting places added to the shared list after
            // the form is built will not appear in this lookup.
            meetingPlaceBindingSource.DataSource = BelteTixMain.MeetingPlaceList.Where(p => !p.Passive).ToList();
            routePlanningBindingSource.DataSource = BelteTixMain.RoutePlanningList;
            // Fetched afresh through rClient every time the form is constructed, rather than taken
            // from the cached RoutePlanningList bound just above. Only entries with RouteType 1
            // are kept, and ToList makes the result a snapshot for this form.
            BreakPointbindingSource.DataSource = BelteTixMain.rClient.GetRoutePlanningList().Where(p => p.RouteType == 1).ToList();
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            Regionsource.DataSource = BelteTixMain.regionList;
            SubRegionSource.DataSource = BelteTixMain.SubregionList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            driverBindingSource.DataSource = BelteTixMain.DriverList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            tourVehicleCostDefBindingSource.DataSource = BelteTixMain.TourVehicleCostDefList;
            vehicleTypeBindingSource.DataSource = BelteTixMain.VehicleTypeList;
        }

        /// <summary>
        /// Runs for each cell the dropdown grid paints, so it must stay cheap. It changes only the
        /// appearance passed in through e.
        /// </summary>
        private void gridLookUpEdit1View_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Reads the ColorName value of the row being drawn, whatever column the cell belongs
            // to. Every cell in a matching row therefore gets the same background.
            string colorName = Convert.ToString(gridLookUpEdit1View.GetRowCellValue(e.RowHandle, ColorName));
            // Walks the whole colorList for every painted cell. The cost grows with the list size
            // times the number of visible cells.
            foreach (SednaColors color in colorList)
            {
                // String == is ordinal and case-sensitive, so "Red" matches an entry named "Red"
                // but not one named "red". If several entries match, each one sets the same colour
                // again.
                if (colorName == color.ColorName.ToString())
                {
                    var converter = new System.Drawing.ColorConverter();
                    // ColorConverter turns a colour name such as "Red" into the matching
                    // System.Drawing.Color. It returns object, hence the cast. The name converted
                    // is the cell value, not the list entry, but the two are equal at this point.
                    var backColor = (System.Drawing.Color)converter.ConvertFromString(colorName);
                    e.Appearance.BackColor = backColor;
                }
            }
        }
    }
}
