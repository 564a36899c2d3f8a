/*
 * Sets up a form, built on DevExpress controls, for changing transfers. The constructor binds the
 * operator, service-type and extra lookups to shared BelteTixMain data and hands the main grid to
 * BelteTixMain.loadGrid. The Load handler then copies hotels, regions and flights into
 * TransferChouseInfo lists held by the form. Every control and binding source is a field with no
 * initializer of its own, so the constructor only touches them after InitializeComponent has run.
 * The TransferChouseInfo lists start empty and are filled only when Load runs, so anything reading
 * them before the form loads sees no entries. Two button handlers close the arrival From and
 * arrival To popup edits.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Transport.TransportForms
{
    public partial class OnlyTransferChangeForm : XtraForm
    {
        /// <summary>
        /// None of these control fields has an initializer, so each stays null until assigned; that
        /// is why the constructor reads the binding sources and gridControl1 only after its
        /// InitializeComponent call.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private DevExpress.XtraBars.BarButtonItem barButtonItem29;
        private DevExpress.XtraBars.BarButtonItem barButtonItem30;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem31;
        private DevExpress.XtraBars.BarButtonItem barButtonItem32;
        private DevExpress.XtraBars.BarButtonItem barButtonItem33;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem34;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem36;
        private DevExpress.XtraBars.BarButtonItem barButtonItem35;
        private DevExpress.XtraBars.BarButtonItem barButtonItem37;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem38;
        private DevExpress.XtraBars.BarButtonItem barButtonItem39;
        private DevExpress.XtraBars.BarButtonItem barButtonItem42;
        private DevExpress.XtraBars.BarButtonItem barButtonItem40;
        private DevExpress.XtraBars.BarSubItem barSubItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem41;
        private DevExpress.XtraBars.BarButtonItem barButtonItem43;
        private DevExpress.XtraBars.BarButtonItem barButtonItem44;
        private DevExpress.XtraBars.BarSubItem barSubItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem45;
        private DevExpress.XtraBars.BarButtonItem barButtonItem46;
        private DevExpress.XtraBars.BarButtonItem barButtonItem47;
        private DevExpress.XtraBars.BarSubItem barSubItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem48;
        private DevExpress.XtraBars.BarButtonItem barButtonItem49;
        private DevExpress.XtraBars.BarSubItem barSubItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem50;
        private DevExpress.XtraBars.BarButtonItem barButtonItem52;
        private DevExpress.XtraBars.BarButtonItem barButtonItem51;
        private DevExpress.XtraBars.BarSubItem barSubItem11;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar2;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem53;
        private DevExpress.XtraBars.BarButtonItem barButtonItem54;
        private DevExpress.XtraBars.BarButtonItem barButtonItem55;
        private DevExpress.XtraBars.BarButtonItem barButtonItem56;
        private DevExpress.XtraBars.BarButtonItem barButtonItem57;
        private DevExpress.XtraBars.BarButtonItem barButtonItem58;
        private DevExpress.XtraBars.BarSubItem barSubItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem59;
        private DevExpress.XtraBars.BarButtonItem barButtonItem60;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarSubItem barSubItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem61;
        private DevExpress.XtraBars.BarButtonItem barButtonItem62;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl6;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUpdate;
        private DevExpress.XtraEditors.GroupControl grpFiltre;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFilter;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit dtChckOutBgn;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit dtChckinBgn;
        private DevExpress.XtraEditors.DateEdit dtChckinEnd;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.DateEdit dtChckOutEnd;
        private DevExpress.XtraEditors.MemoEdit VouchertextEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEditOperator;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtLastname;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtFirstname;
        /// <summary>
        /// The constructor assigns BelteTixMain.operatorList itself to this source, the same list
        /// object with no filter or ToList, unlike the service-type and extra sources, which get
        /// new filtered lists.
        /// </summary>
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlArrFrom;
        private DevExpress.XtraGrid.GridControl gridControlArrFrom;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewArrFrom;
        private DevExpress.XtraGrid.Columns.GridColumn colCodex3;
        private DevExpress.XtraGrid.Columns.GridColumn colNamex;
        private DevExpress.XtraGrid.Columns.GridColumn colFromIdx2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private DevExpress.XtraGrid.Columns.GridColumn colToIdx2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionx3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton BtnArrFrom;
        private DevExpress.XtraEditors.RadioGroup radioGroupArrFrom;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditDepTo;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditDepFrom;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// BtnArrTo_Click closes this edit's popup.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditArrTo;
        /// <summary>
        /// BtnArrFrom_Click closes this edit's popup.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditArrFrom;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlDepTo;
        private DevExpress.XtraGrid.GridControl gridControlDepTo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDepTo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton BtnDepTo;
        private DevExpress.XtraEditors.RadioGroup radioGroupDepTo;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlDepFrom;
        private DevExpress.XtraGrid.GridControl gridControlDepFrom;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDepFrom;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton BtnDepFrom;
        private DevExpress.XtraEditors.RadioGroup radioGroupDepFrom;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlArrTo;
        private DevExpress.XtraGrid.GridControl gridControlArrTo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewArrTo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton BtnArrTo;
        private DevExpress.XtraEditors.RadioGroup radioGroupArrTo;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlUpdateDepTo;
        private DevExpress.XtraGrid.GridControl gridControlUpdateDepTo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUpdateDepTo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton BtnUpdateDepTo;
        private DevExpress.XtraEditors.RadioGroup radioGroupUpdateDepTo;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlUpdateDepFrom;
        private DevExpress.XtraGrid.GridControl gridControlUpdateDepFrom;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUpdateDepFrom;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.SimpleButton BtnUpdateDepFrom;
        private DevExpress.XtraEditors.RadioGroup radioGroupUpdateDepFrom;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditUpdateDepTo;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditUpdateDepFrom;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditUpdateArrTo;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditUpdateArrFrom;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlUpdateArrTo;
        private DevExpress.XtraGrid.GridControl gridControlUpdateArrTo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUpdateArrTo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.SimpleButton BtnUpdateArrTo;
        private DevExpress.XtraEditors.RadioGroup radioGroupUpdateArrTo;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlUpdateArrFrom;
        private DevExpress.XtraGrid.GridControl gridControlUpdateArrFrom;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUpdateArrFrom;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.SimpleButton BtnUpdateArrFrom;
        private DevExpress.XtraEditors.RadioGroup radioGroupUpdateArrFrom;
        private System.Windows.Forms.BindingSource ArrivalInfoBindingSource;
        private System.Windows.Forms.BindingSource DepartureInfoBindingSource;
        /// <summary>
        /// This grid is passed to BelteTixMain.loadGrid together with the form's Name, as the last
        /// step of the constructor.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem63;
        private System.Windows.Forms.BindingSource customersbindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucher;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraGrid.Columns.GridColumn colTitler;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAge;
        private DevExpress.XtraGrid.Columns.GridColumn colArrTransfer;
        private DevExpress.XtraGrid.Columns.GridColumn colArrFreeTransfer;
        private DevExpress.XtraGrid.Columns.GridColumn colArrTransferDate;
        private DevExpress.XtraGrid.Columns.GridColumn colArrServiceType;
        private DevExpress.XtraGrid.Columns.GridColumn colArrFrom;
        private DevExpress.XtraGrid.Columns.GridColumn colArrTo;
        private DevExpress.XtraGrid.Columns.GridColumn colDepTransfer;
        private DevExpress.XtraGrid.Columns.GridColumn colDepFreeTransfer;
        private DevExpress.XtraGrid.Columns.GridColumn colDepTransferDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDepServiceType;
        private DevExpress.XtraGrid.Columns.GridColumn colDepFrom;
        private DevExpress.XtraGrid.Columns.GridColumn colDepTo;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colArrRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colDepRemark;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEditDepServiceType;
        private System.Windows.Forms.BindingSource serviceTypeBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEditArrServiceType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colArrVehicle;
        private DevExpress.XtraGrid.Columns.GridColumn colDepVehicle;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem64;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditLock;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colOnlyTransferId;
        private DevExpress.XtraEditors.CheckEdit checkEditSubTransfer;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEditUpdateToTrType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEditUpdateFromTrType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.DateEdit dateEditUpdateDepDate;
        private DevExpress.XtraEditors.DateEdit dateEditUpdateArrDate;
        private System.Windows.Forms.BindingSource RegionSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEditDepExtra;
        /// <summary>
        /// Filled from the same ServiceType source as serviceTypeBindingSource but with the
        /// opposite test on type 4, so the two sources never hold the same entry.
        /// </summary>
        private System.Windows.Forms.BindingSource extraBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEditArrExtra;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        private DevExpress.XtraEditors.LabelControl labelControl21;

        /// <summary>
        /// Field initializers run before the constructor body, so this request exists even before
        /// InitializeComponent, and one form instance keeps the same object for its whole life.
        /// </summary>
        BelteTix.Data.OnlyTransferChangeRequest changeRequest = new BelteTix.Data.OnlyTransferChangeRequest();
        /// <summary>
        /// Like the change request, created once per form instance before the constructor body
        /// runs.
        /// </summary>
        BelteTix.Data.OnlyTransferUpdateRequest updateRequest = new BelteTix.Data.OnlyTransferUpdateRequest();
        /// <summary>
        /// Starts as an empty list, one per form instance.
        /// </summary>
        List<BelteTix.Data.OnlyTransferChangeCustomer> customerList = new List<BelteTix.Data.OnlyTransferChangeCustomer>();
        /// <summary>
        /// Filled in Load with flights whose RoundTrip is 0; it holds no entries until the form has
        /// loaded.
        /// </summary>
        List<TransferChouseInfo> FlightList = new List<TransferChouseInfo>();
        /// <summary>
        /// Load puts flights whose RoundTrip is 1 here; a flight with any other RoundTrip value, or
        /// none, lands in neither this list nor FlightList.
        /// </summary>
        List<TransferChouseInfo> FlightToList = new List<TransferChouseInfo>();
        /// <summary>
        /// Load adds one entry per hotel, with the matching region's name copied in as text rather
        /// than as a region id.
        /// </summary>
        List<TransferChouseInfo> HotelList = new List<TransferChouseInfo>();
        /// <summary>
        /// Load fills this with region copies carrying only RecId, Code and Name; it does not set
        /// Region or the flight fields on these entries.
        /// </summary>
        List<TransferChouseInfo> RegionList = new List<TransferChouseInfo>();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Order matters here: InitializeComponent comes first so the binding sources and grid
        /// exist, then the three data sources are set, and loadGrid runs last, after every source
        /// already has its data.
        /// </summary>
        public OnlyTransferChangeForm()
        {
            InitializeComponent();

            // Assigning a reference does not copy the list, so the operator lookup reads whatever
            // BelteTixMain.operatorList holds at the time the lookup reads it.
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            // Types 3 and 4 are left out of the service-type choices, and type 4 goes to the
            // extras list on the next line instead. Type 3 appears in neither list. ToList takes a
            // snapshot, so later changes to BelteTixMain.ServiceType do not show here until a
            // new form is opened.
            serviceTypeBindingSource.DataSource = BelteTixMain.ServiceType.Where(p => p.SType != 3 && p.SType != 4).ToList();
            // ToList always returns a list, even when nothing matches, so with no type-4 entries
            // the extras lookup gets an empty list rather than null.
            extraBindingSource.DataSource = BelteTixMain.ServiceType.Where(p => p.SType == 4).ToList();
            // Name is this form's Name property at the moment of the call; the call comes after
            // all three binding sources have been set.
            BelteTixMain.loadGrid(Name, gridControl1);
        }

        /// <summary>
        /// WinForms raises Load once, before the form is first shown and after the constructor, so
        /// these lists are built a single time per form instance. Load only appends to the lists
        /// and never clears them, so each list holds exactly one pass of copies because of that
        /// single call.
        /// </summary>
        private void OnlyTransferChangeForm_Load(object sender, EventArgs e)
        {
            // The update button starts disabled each time this form loads; nothing in this handler
            // enables it.
            simpleButtonUpdate.Enabled = false;

            // For each hotel, the region name is found by matching the hotel's Region value
            // against region RecIds, scanning the whole region list once per hotel. FirstOrDefault
            // gives null when no region matches, so such a hotel gets a null Region; if two
            // regions share a RecId, the first one's name wins. Example: a hotel whose Region is
            // 7, with a region whose RecId is 7 and whose name is North, yields an entry with
            // Region = North.
            BelteTixMain.hotelList.ForEach(r => HotelList.Add(new TransferChouseInfo()
            {
                RecId = r.RecId,Code = r.HotelCode,Name = r.HotelName,
                Region= BelteTixMain.regionList.Where(c=> c.RecId == r.Region).Select(c=>c.RegionName).FirstOrDefault()
            }));
            // RegionList and RegionSource are independent: this list holds new TransferChouseInfo
            // objects with three copied values, while the source below shows the original region
            // objects.
            BelteTixMain.regionList.ForEach(r => RegionList.Add(new TransferChouseInfo()
            {
                RecId = r.RecId,Code = r.RegionCode,Name = r.RegionName
            }));
            // Binding the raw BelteTixMain.regionList rather than RegionList lets the region
            // lookups see every property of the region objects, not just RecId, Code and Name.
            RegionSource.DataSource = BelteTixMain.regionList;

            // Each flight is tested against RoundTrip 0 and then against 1; the two tests cannot
            // both match, so no flight is added to both lists.
            foreach(var d in BelteTixMain.FlightList)
            {
                // RoundTrip.Value is read only after the equality test has matched, so it is never
                // read on a flight whose RoundTrip is null; such a flight fails both tests and is
                // skipped. A missing FromId or ToId becomes 0 through GetValueOrDefault.
                if (d.RoundTrip == 0) FlightList.Add(new TransferChouseInfo()
                {
                    RecId = d.RecId,Code = d.FlightCode,FromId = d.FromId.GetValueOrDefault(),ToId = d.ToId.GetValueOrDefault(), RoundTrip = d.RoundTrip.Value
                });
                // Example: flights with RoundTrip 0, 1 and 2 give one entry in FlightList, one in
                // FlightToList, and nothing for the third flight.
                if (d.RoundTrip == 1) FlightToList.Add(new TransferChouseInfo() 
                {
                    RecId = d.RecId,Code = d.FlightCode,FromId = d.FromId.GetValueOrDefault(),ToId = d.ToId.GetValueOrDefault(), RoundTrip = d.RoundTrip.Value
                });
            }

        }

        /// <summary>
        /// The button closes only popupContainerEditArrFrom; it leaves the grid and radio group
        /// inside the popup as they are, and it does not touch the other popup edits.
        /// </summary>
        private void BtnArrFrom_Click(object sender, EventArgs e)
        {
            popupContainerEditArrFrom.ClosePopup();
        }

        /// <summary>
        /// Same pattern for the arrival To side: the button closes only popupContainerEditArrTo and
        /// changes nothing else on the form.
        /// </summary>
        private void BtnArrTo_Click(object sender, EventArgs e)
        {
            popupContainerEditArrTo.ClosePopup();
        }
    }
}
