/*
 * Shows reservation data in a pivot grid and lets the user save the grid's layout to the server,
 * print it or export it to Excel. The constructor binds lookup editors to lists already held in
 * BelteTixMain and to form groups and service types fetched through BelteTixMain.rClient, then
 * fills the flight sources through FlightSourceRefresh, which caches flights in oInfo and filters
 * them by radioGroup1. On load, radio captions and the form are localized, the transfer dates are
 * set to today, and saved layouts whose Category equals category are listed in
 * pivotReportBindingSource. The save button writes the current layout to XML and sends it as a new
 * or updated PivotReport, chosen by barEditItem1, then refreshes that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Controls;




namespace BelteTix.Reports
{
    public partial class ReservationPivot : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// These fields hold the form's panels, bar items, editors, binding sources and pivot
        /// fields; the constructor and handlers only touch them after InitializeComponent has run.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        /// <summary>
        /// Popup holding the code and remark editors for saving a layout; simpleButton3_Click hides
        /// it only after the server reports success, so on failure the user can correct the entry
        /// and retry.
        /// </summary>
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        /// <summary>
        /// Its text becomes the saved PivotReport's Remark, for both new and updated layouts.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit remarkTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Its text becomes the saved PivotReport's Code, for both new and updated layouts.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit codeTextEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        /// <summary>
        /// Holds the id of the saved layout to overwrite; a blank or zero value makes the save
        /// button create a new PivotReport instead.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAdult1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAirPortName1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldArrTransfer1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldArrTransferCurr1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldArrivalNummer1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldBaby1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCapacity1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldChild1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDeppTransfer1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDeppTransferCurr1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDriverCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDriverCode21;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDriverName1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDriverName21;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDutyCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFlightCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFlightTime1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldGD1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldGroupCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldGuideCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldGuideName1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldHotelName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldLineNummer1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldMark1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldMeetingPlaceCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldMeetingTime1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldModel1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldMpRemark;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOnlyTansfer1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOperationCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOperatorName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPickUpTime1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPlate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRecId1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRecordDate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRecordUser1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRegionName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRemark1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRouteCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRouteRemark1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldServiceTypeName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSubRegionName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTourVehicleId1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTrGuideCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTrGuideName1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTransferCurr1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTransferDate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTransferRemark1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldUpdateDate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldUpdateUser1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldVehicleRemark1;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        private System.Windows.Forms.BindingSource Regionsource;
        private System.Windows.Forms.BindingSource SubRegionSource;
        /// <summary>
        /// Arrival flight list, rebuilt by FlightSourceRefresh from the cached oInfo.
        /// </summary>
        private System.Windows.Forms.BindingSource FlightArrSource;
        private System.Windows.Forms.BindingSource customerDetailBindingSource;
        private System.Windows.Forms.BindingSource customerDetailBindingSource3;
        private System.Windows.Forms.BindingSource TransferInforBinding;
        private System.Windows.Forms.BindingSource customerDetailBindingSource2;
        private System.Windows.Forms.BindingSource customerDetailBindingSource1;
        private System.Windows.Forms.BindingSource tourVehicleBindingSource;
        private System.Windows.Forms.BindingSource driverBindingSource;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private System.Windows.Forms.BindingSource meetingPlaceBindingSource;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private System.Windows.Forms.BindingSource vehicleTypeBindingSource;
        private System.Windows.Forms.BindingSource routePlanningBindingSource;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.BindingSource serviceTypeBindingSource;
        private System.Windows.Forms.BindingSource transferVehicleDetailsBindingSource1;
        private System.Windows.Forms.BindingSource transferVehicleDetailsBindingSource;
        /// <summary>
        /// Departure flight list, filled by the same RoundTrip filter as FlightArrSource.
        /// </summary>
        private System.Windows.Forms.BindingSource FlightDepSource;
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.BindingSource bindingSource3;
        private System.Windows.Forms.BindingSource marketBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LookUpEdit ServicelookUpEdit1;
        private DevExpress.XtraEditors.SearchLookUpEdit OperatorsearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.DateEdit EndTime;
        private DevExpress.XtraEditors.DateEdit BeginTime;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LookUpEdit IsyerilookUpEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SearchLookUpEdit OtelsearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName2;
        private DevExpress.XtraEditors.RadioGroup ServisradioGroup2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Its SelectedIndex is compared directly with FlightInfo.RoundTrip in FlightSourceRefresh,
        /// so the item order matters.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.DateEdit dtTransferEnd;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit2;
        private DevExpress.XtraEditors.DateEdit dtTransferBegin;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.SearchLookUpEdit MarketsearchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit3View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraEditors.SearchLookUpEdit BolgelookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark3;
        private DevExpress.XtraEditors.SearchLookUpEdit TrBolgelookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        private DevExpress.XtraEditors.LookUpEdit BolgeGrouplookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit OperatorLookup;
        /// <summary>
        /// Lists the saved layouts filtered to this form's category; it is reset after each
        /// successful save so a new or renamed layout shows up at once.
        /// </summary>
        private System.Windows.Forms.BindingSource pivotReportBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField2;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField5;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField6;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField7;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stamped on every layout this form saves and used to filter the server's report list on
        /// load and after each save, so layouts saved under a different category never appear in
        /// this form's list.
        /// </summary>
        private int category = 33;
        public ReservationPivot()
        {
            // Must run before any assignment below, because the binding sources and editors are
            // null until it creates them.
            InitializeComponent();
            // The lookup lists come from lists already held in BelteTixMain, so opening the form
            // does not reload them. Only form groups, service types and flights are requested from
            // the server here.
            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            Regionsource.DataSource = BelteTixMain.regionList;
            SubRegionSource.DataSource = BelteTixMain.SubregionList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            driverBindingSource.DataSource = BelteTixMain.DriverList;
            meetingPlaceBindingSource.DataSource = BelteTixMain.MeetingPlaceList;
            routePlanningBindingSource.DataSource = BelteTixMain.RoutePlanningList;
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            marketBindingSource.DataSource = BelteTixMain.MarketList;
            // This editor is pointed straight at the shared list rather than through a binding
            // source, so it sees the same objects BelteTixMain holds.
            searchLookUpEdit1.Properties.DataSource = BelteTixMain.VehicleList;
            searchLookUpEdit2.Properties.DataSource = BelteTixMain.MeetingPlaceList;

           


            // Service types are fetched from the server on every open and kept in ServiceTypeList
            // as well as in the binding source.
            ServiceTypeList = BelteTixMain.rClient.GetServiceTypeList(); serviceTypeBindingSource.DataSource = ServiceTypeList;
            // Called last because it reads radioGroup1.SelectedIndex, which only exists after
            // InitializeComponent.
            FlightSourceRefresh();
        }

        public List<TransferInfo> TransferInfoList = new List<TransferInfo>();
        /// <summary>
        /// Cache of every flight returned by GetFlightInfo with an empty argument;
        /// FlightSourceRefresh filters it locally instead of calling the server again.
        /// </summary>
        private List<FlightInfo> oInfo = new List<FlightInfo>();
        private List<ServiceType> ServiceTypeList = new List<ServiceType>();


        /// <summary>
        /// Fills the arrival and departure flight sources from oInfo according to radioGroup1.
        /// Selecting index 1, for example, gives both sources only flights whose RoundTrip is 1,
        /// while index 2 leaves both sources as they were.
        /// </summary>
        private void FlightSourceRefresh()
        {
            // The cache is only refilled when empty, so if the server returns no flights the next
            // call asks again.
            if (oInfo.Count == 0)
            { oInfo = BelteTixMain.rClient.GetFlightInfo(""); }
            if (radioGroup1.SelectedIndex != 2)
            {
                // ToList gives each source its own list, so the arrival and departure sources do
                // not share one list instance.
                FlightArrSource.DataSource = oInfo.Where(r => r.RoundTrip == radioGroup1.SelectedIndex).ToList();
                FlightDepSource.DataSource = oInfo.Where(r => r.RoundTrip == radioGroup1.SelectedIndex).ToList();
                // With nothing selected (index -1) both sources first get flights with RoundTrip
                // -1; the arrival source is then replaced with RoundTrip 0 flights, while the
                // departure source keeps the -1 result.
                if (radioGroup1.SelectedIndex == -1) { FlightArrSource.DataSource = oInfo.Where(r => r.RoundTrip == 0).ToList(); }
            }
        }
        public byte[] fileToByteArray()
        {
            var returnByteArray = new MemoryStream();
            return returnByteArray.ToArray();

        }
        public void ConvertTofile(byte[] byteArrayIn)
        {
            var stream = new MemoryStream(byteArrayIn);
        }



        /// <summary>
        /// Saves the pivot grid's current layout as a PivotReport after the user confirms. Both the
        /// add and update paths send the object through UpdatePivotReport; its State field tells
        /// the server which case it is.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // Validate pushes any value still being typed in the focused editor into its binding
            // before the report fields are read.
            Validate();
            // Commits the pending edit on the report list binding so the current item reflects
            // what the user entered.
            this.pivotReportBindingSource.EndEdit();
            if (MessageBox.Show("Kaydı onaylıyormusunuz?", "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                  DialogResult.Yes)
            {
                // A null or empty EditValue turns into an empty string through Convert.ToString
                // and is replaced with 0, so the check below takes the add branch rather than
                // failing on an empty value.
                if (Convert.ToString(barEditItem1.EditValue) == "") { barEditItem1.EditValue = 0; }
                if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Fetches the existing report by id so fields not set below keep their stored
                    // values; only Code, Remark, Category, State and XmlData are overwritten.
                    PivotReport ReportTmp = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(barEditItem1.EditValue));
                    ReportTmp.Category = category;
                    ReportTmp.Code = codeTextEdit.Text;
                    ReportTmp.Remark = remarkTextEdit.Text;

                    ReportTmp.State = State.Updated;
                    ReportTmp.Category = category;
                    // The layout goes through a file named from the form name and the user code
                    // plus "Temp.xml" in the current working directory; each user therefore has
                    // one temporary file per form, overwritten on every save.
                    pivotGridControl1.SaveLayoutToXml(this.Name + BelteTixMain.bizimUser.UserCode + "Temp.xml");
                    // The file's whole text becomes XmlData, which is what the server stores as
                    // the layout.
                    var MemStream = new StreamReader(this.Name + BelteTixMain.bizimUser.UserCode + "Temp.xml");
                    ReportTmp.XmlData = MemStream.ReadToEnd();
                    MemStream.Close();
                    var message = BelteTixMain.rClient.UpdatePivotReport(ReportTmp);
                    this.Cursor = Cursors.Default;
                    // On any non-success result the server's message is shown and the method
                    // returns, leaving the popup open and the list unchanged.
                    if (message.ErrorType != ApplicationErrorType.Success)
                    {
                        MessageBox.Show(message.Message, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    popupControlContainer1.Visible = false;
                    // Reloads the full report list from the server and filters it by category
                    // again, so the lookup shows the saved entry.
                    pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category).ToList();
                }
                else
                {
                    // A fresh PivotReport has no id yet; State.Added tells UpdatePivotReport to
                    // insert rather than update.
                    PivotReport ReportTmp = new PivotReport();

                    ReportTmp.Code = codeTextEdit.Text;
                    ReportTmp.Remark = remarkTextEdit.Text;
                    ReportTmp.State = State.Added;
                    ReportTmp.Category = category;
                    pivotGridControl1.SaveLayoutToXml(this.Name + BelteTixMain.bizimUser.UserCode + "Temp.xml");
                    var MemStream = new StreamReader(this.Name + BelteTixMain.bizimUser.UserCode + "Temp.xml");
                    ReportTmp.XmlData = MemStream.ReadToEnd();
                    MemStream.Close();
                    // Same server call as the update branch; only the State value differs.
                    var message = BelteTixMain.rClient.UpdatePivotReport(ReportTmp);
                    this.Cursor = Cursors.Default;
                    if (message.ErrorType != ApplicationErrorType.Success)
                    {
                        MessageBox.Show(message.Message, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    popupControlContainer1.Visible = false;
                    pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category).ToList();
                }
            }

        }


        /// <summary>
        /// Localizes radio captions and the form, sets the transfer date range to today and loads
        /// the saved layouts for this category.
        /// </summary>
        private void ReservationPivot_Load(object sender, EventArgs e)
        {
            // Each item's Description is replaced by what kelimeKontrol returns for this form's
            // name and the current caption, so the caption text in the designer serves as the
            // lookup input.
            for (int i = 0; i < radioGroup2.Properties.Items.Count; ++i)
            {
                radioGroup2.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup2.Properties.Items[i].Description, false);

            }
            for (int i = 0; i < radioGroup1.Properties.Items.Count; ++i)
            {
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup1.Properties.Items[i].Description, false);

            }
            for (int i = 0; i < ServisradioGroup2.Properties.Items.Count; ++i)
            {
                ServisradioGroup2.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, ServisradioGroup2.Properties.Items[i].Description, false);

            }
            // Runs after the radio items are handled, as a separate step from the per-item caption
            // lookups above.
            this.localize(false, this.Name);
            // Both ends default to today, giving a one-day range until the user changes them.
            dtTransferBegin.DateTime = DateTime.Today;
            dtTransferEnd.DateTime = DateTime.Today;
            // Only layouts whose Category equals category are listed, matching what the save
            // button writes.
            pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category).ToList();

            // The same ExportExcelTool.ChangeControlDefaults call is applied to each of these
            // three lookup editors.
            ExportExcelTool.ChangeControlDefaults(lookUpEdit2);
            ExportExcelTool.ChangeControlDefaults(searchLookUpEdit1);
            ExportExcelTool.ChangeControlDefaults(searchLookUpEdit2);
        }
        /// <summary>
        /// Closes the form from the bar button; the Escape key in ReservationPivot_KeyDown does the
        /// same.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closes the form when Escape is pressed while the form receives the key event.
        /// </summary>
        private void ReservationPivot_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Clears the editor's value when its Delete button is pressed; other button kinds are left
        /// to the editor's default handling. The editor is taken from sender, so the handler is not
        /// tied to one control.
        /// </summary>
        private void gridLookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as DevExpress.XtraEditors.GridLookUpEdit).EditValue = null;

            }
        }

        /// <summary>
        /// Exports the pivot grid to Excel and opens the result with the application registered for
        /// .xls files.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The relative path writes Pivot.xls into the current working directory, replacing the
            // file from any earlier export.
            pivotGridControl1.ExportToXls(@"Pivot.xls");
            System.Diagnostics.Process pro = new System.Diagnostics.Process();
            pro.StartInfo.FileName = "Pivot.xls";
            // The "Open" verb goes through the shell, which picks the program associated with the
            // file type rather than running the file itself.
            pro.StartInfo.Verb = "Open";
            pro.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            pro.Start();
            // Dispose only releases this Process object; the spreadsheet application that was
            // started keeps running.
            pro.Dispose();
        }

        /// <summary>
        /// Opens the pivot grid's print preview, from which the user can print or save the report.
        /// </summary>
        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            pivotGridControl1.ShowPrintPreview();
        }
    }
}
