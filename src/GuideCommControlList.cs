/*
 * A DevExpress form that lays out filter editors, lookup boxes, grids, tabs and a bar menu, and
 * wires them to shared reference lists. The constructor runs in a fixed order: it builds the
 * controls, points each lookup BindingSource at a list held by BelteTixMain (one list comes from a
 * call on BelteTixMain.rClient), and then passes the banded ticket view to a CodeCaptioner. The
 * integer-keyed dictionaries and lists at the end of the field block are created empty with each
 * form, so every form instance keeps its own copy of that state.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using DevExpress.XtraGrid;
using System.Linq.Expressions;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;

namespace BelteTix
{
    public partial class GuideCommControlList : XtraForm
    {
        /// <summary>
        /// No access modifier, so it is private, and with no initializer it stays null until
        /// something assigns it; code that reads it must assign it first or test for null.
        /// </summary>
        List<CommissionTotal> ListComTotal;

        /// <summary>
        /// Also private and null until assigned, unlike mergedCells below, which starts as an empty
        /// list.
        /// </summary>
        List<int> kilitListesi;

        /// <summary>
        /// None of the control, editor and BindingSource fields from here to the end of the block
        /// has an initializer, so each is null until InitializeComponent assigns it. The
        /// constructor reads the binding sources only after that call.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl3;
        /// <summary>
        /// The ticket-number pair are SpinEdits, so they hold numbers; the serial pair two lines
        /// below are TextEdits, so they hold free text.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit ticketNoEndSpinEdit;
        private DevExpress.XtraEditors.SpinEdit ticketNoBeginSpinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit serialEndTextEdit;
        private DevExpress.XtraEditors.TextEdit serialBeginTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// The constructor sets this to BelteTixMain.SubregionList.
        /// </summary>
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// Tour dates and sales dates each come as a begin/end pair of DateEdits.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit tourDateEndDateEdit;
        private DevExpress.XtraEditors.DateEdit tourDateBeginDateEdit;
        private DevExpress.XtraEditors.DateEdit salesDateEndDateEdit;
        private DevExpress.XtraEditors.DateEdit salesDateBeginDateEdit;
        /// <summary>
        /// The constructor sets this and tourBindingSource to BelteTixMain.guideList and
        /// BelteTixMain.tourList.
        /// </summary>
        private System.Windows.Forms.BindingSource guideBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.BindingSource tourBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// The banded view declared below, bandedGridView1, is the one the constructor hands to
        /// oTool.UpdateGrid.
        /// </summary>
        private DevExpress.XtraGrid.GridControl TourCommissiongridControl99299;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        /// <summary>
        /// The constructor never sets ticketBindingSource or ticketCommissionsBindingSource, so
        /// they keep whatever InitializeComponent gives them.
        /// </summary>
        private System.Windows.Forms.BindingSource ticketBindingSource;
        private System.Windows.Forms.BindingSource ticketCommissionsBindingSource;
        /// <summary>
        /// Currency, service and supplier sources get their lists from BelteTixMain in the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private System.Windows.Forms.BindingSource serviceBindingSource;
        private System.Windows.Forms.BindingSource supplierBindingSource;
        /// <summary>
        /// This is the only view passed to oTool.UpdateGrid, together with a fixed "Tickets" string
        /// and the form's Name.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrency;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuide;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCancelAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperator;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSalesDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSerial;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSuppliers;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVoucher;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomers;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNetPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiscount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        /// <summary>
        /// A DevExpress repository item holds editor settings for grid cells, and one item can
        /// serve more than one column.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        /// <summary>
        /// The constructor sets this to BelteTixMain.hotelList, and operatorBindingSource two lines
        /// below to BelteTixMain.operatorList.
        /// </summary>
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourDate1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollectAmount;
        /// <summary>
        /// A CalcEdit repository item gives numeric cells a drop-down calculator.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        /// <summary>
        /// These combo box and image repository items are cell editors like the lookups above, not
        /// standalone controls.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleRegionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        /// <summary>
        /// The constructor sets the region, commission type, payment method and collect type
        /// sources from BelteTixMain lists.
        /// </summary>
        private System.Windows.Forms.BindingSource regionBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit23;
        private System.Windows.Forms.BindingSource commissionTypeBindingSource;
        private System.Windows.Forms.BindingSource paymentMethotBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private System.Windows.Forms.BindingSource collectTypeBindingSource;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        /// <summary>
        /// Nine SpinEdits, in three groups of three: iptal, katilan and top, each with Yet, Coc and
        /// Beb variants.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit iptalBebSpinEdit;
        private DevExpress.XtraEditors.SpinEdit iptalCocSpinEdit;
        private DevExpress.XtraEditors.SpinEdit iptalYetSpinEdit;
        private DevExpress.XtraEditors.SpinEdit katilanBebSpinEdit;
        private DevExpress.XtraEditors.SpinEdit katilanCocSpinEdit;
        private DevExpress.XtraEditors.SpinEdit katilanYetspinEdit;
        private DevExpress.XtraEditors.SpinEdit topBebSpinEdit;
        private DevExpress.XtraEditors.SpinEdit topCocSpinEdit;
        private DevExpress.XtraEditors.SpinEdit topYetSpinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraGrid.GridControl gridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraGrid.GridControl gridControl7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSubRegionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        /// <summary>
        /// Of all the lookup sources, this is the one the constructor fills through a call on
        /// BelteTixMain.rClient rather than from a stored list.
        /// </summary>
        private System.Windows.Forms.BindingSource chiefGuideListBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFree;
        /// <summary>
        /// A CheckEdit repository item shows true/false cell values as check boxes.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketLock;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// In a CheckedComboBoxEdit the user can tick several items at once, and by default its
        /// edit value is one string that joins the checked values with its separator character.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit CancelcheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicket;
        /// <summary>
        /// The constructor never sets tourPacketBindingSource or ticketCommBindingSource.
        /// </summary>
        private System.Windows.Forms.BindingSource tourPacketBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicket1;
        /// <summary>
        /// These date and text repository items edit single grid cells, not the form-level filter
        /// editors.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicketRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.BindingSource ticketCommBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTComAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTComCommissionId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTComRecId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit32;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTicket2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit33;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit34;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTComGuideRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit35;
        /// <summary>
        /// Each SearchLookUpEdit shows its drop-down list in a GridView, and that GridView is the
        /// field declared right after it.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit tourLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colTourCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTourName;
        private DevExpress.XtraEditors.SearchLookUpEdit CommGuidelookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName;
        private DevExpress.XtraEditors.SearchLookUpEdit guideLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName1;
        private DevExpress.XtraEditors.SearchLookUpEdit chiefGuideLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName2;
        private DevExpress.XtraEditors.SearchLookUpEdit subRegionLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraEditors.SearchLookUpEdit TransferRegionlookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        /// <summary>
        /// simpleButton2 to simpleButton7 have no handlers in the code shown; whatever they do is
        /// wired up elsewhere.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        /// <summary>
        /// searchLookUpEdit1 to searchLookUpEdit6 each pair with a GridView from gridView12 to
        /// gridView17, and the GroupCode/GroupName columns further down are the popup columns for
        /// these views.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView16;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView15;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView13;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView12;
        /// <summary>
        /// The constructor never sets formGroupBindingSource, formGroupDetailsBindingSource,
        /// guideCommControlBindingSource or formGroupBindingSource1.
        /// </summary>
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode5;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName5;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName4;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName3;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName2;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName1;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName;
        private System.Windows.Forms.BindingSource formGroupDetailsBindingSource;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private System.Windows.Forms.BindingSource guideCommControlBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChfGuideCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChfGuideName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuideName3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperatorName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourName1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourRegionName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransRegionName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTComGuideCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTComCommCode;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTComGuideId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTComVoucherNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTComVoucherDate;
        /// <summary>
        /// A second CheckedComboBoxEdit, followed by a begin/end date pair and a begin/end voucher
        /// text pair.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit HesaplascheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.DateEdit AccEnddateEdit2;
        private DevExpress.XtraEditors.DateEdit AccBegdateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit VoucherEndtextEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit VoucherBegtextEdit1;
        /// <summary>
        /// The tab control holds three pages: xtraTabPage1, xtraTabPage2 and xtraTabPage3.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.DateEdit CollectDateBegin;
        /// <summary>
        /// The editors on this line and the next few form a CheckedComboBoxEdit with a date pair
        /// and a voucher text pair, the same pattern as above.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit CollectFiltercheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.DateEdit CollectDateEnd;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit CollectVoucherEnd;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit CollectVoucherBegin;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.DateEdit PayDateEnd;
        /// <summary>
        /// The set begun by OdemecheckedComboBoxEdit, with PayDate and PayVoucher begin/end
        /// editors, follows the same combo-plus-range pattern a third time.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit OdemecheckedComboBoxEdit;
        private DevExpress.XtraEditors.DateEdit PayDateBeg;
        private DevExpress.XtraEditors.TextEdit PayVoucherBeg;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.TextEdit PayVoucherEnd;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTComPayVoucherDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTComPayVoucherNo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTComCommLock;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        /// <summary>
        /// These two SearchLookUpEdits also show their lists through the GridView declared after
        /// each.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit OperatorsearchLookUp;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.SearchLookUpEdit OperatorGroupsearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private System.Windows.Forms.BindingSource formGroupBindingSource1;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        /// <summary>
        /// A GridBand is a header row that groups banded columns beneath it, and the seven bands
        /// here belong to the banded grid's header area.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollectControl;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        /// <summary>
        /// spinEdit2, spinEdit4 and spinEdit6 to spinEdit11 sit next to labelControl28 to
        /// labelControl35, and flowLayoutPanel1 above lays its children out one after another in a
        /// flow.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.SpinEdit spinEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.SpinEdit spinEdit8;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.SpinEdit spinEdit9;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.SpinEdit spinEdit10;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.SpinEdit spinEdit11;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraEditors.SpinEdit spinEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        /// <summary>
        /// The LayoutControl places panelControl3 to panelControl6 through layoutControlItem1 to
        /// layoutControlItem4, and the three SplitterItems let the user resize neighbouring items
        /// while the form runs.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        /// <summary>
        /// A PopupMenu is a bar-manager menu that has to be shown from code; barButtonItem9 and
        /// barButtonItem10 are bar items declared around it.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;

        /// <summary>
        /// Starts as an empty list, not null, so it can be read or added to at once.
        /// </summary>
        private List<int> mergedCells = new List<int>();
        /// <summary>
        /// Keyed by int and created empty. Calling Add with a key already present throws, while
        /// assigning through the indexer replaces the old value.
        /// </summary>
        private Dictionary<int, Ticket> oSelTicket = new Dictionary<int, Ticket>();
        /// <summary>
        /// Same key rules as oSelTicket, but it holds TicketCommission values.
        /// </summary>
        private Dictionary<int, TicketCommission> oSelColect = new Dictionary<int, TicketCommission>();
        /// <summary>
        /// Field initializers run before the constructor body, so oTool already exists when the
        /// constructor calls UpdateGrid.
        /// </summary>
        private CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// Starts empty, so code reading it before anything is added sees zero items, not null.
        /// </summary>
        private List<GuideCommControl> oFilteredTicketList = new List<GuideCommControl>();
        /// <summary>
        /// sumObject holds TicketComm values and sumObjectCom below holds TicketCommission values;
        /// both are keyed by int, start empty, and follow the same duplicate-key rules as the
        /// dictionaries above.
        /// </summary>
        private Dictionary<int, TicketComm> sumObject = new Dictionary<int, TicketComm>();
        private Dictionary<int, TicketCommission> sumObjectCom = new Dictionary<int, TicketCommission>();
        /// <summary>
        /// Starts null, so any code that uses or disposes it has to allow for it never being
        /// assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order of steps matters: controls first, then data sources, then grid setup. Each
        /// step reads fields that only exist once the step before it has run.
        /// </summary>
        public GuideCommControlList()
        {
            // Must come first, because every BindingSource and the banded view are null until this
            // call assigns them; setting a DataSource before it would throw a
            // NullReferenceException.
            this.InitializeComponent();

            // Most of these lists are read from static members of BelteTixMain. The filters and
            // lookup columns show whatever those members hold when the form is constructed.
            // Nothing here reloads them, so changes made to those members after this point only
            // appear if they change the same list instance.
            tourBindingSource.DataSource = BelteTixMain.tourList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            // Unlike its neighbours, this list comes from a call on BelteTixMain.rClient, and that
            // call is repeated every time the form is constructed. If the call throws, the
            // exception leaves the constructor and no form is created.
            chiefGuideListBindingSource.DataSource = BelteTixMain.rClient.GetChiefGuideFromInfoList();
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            supplierBindingSource.DataSource = BelteTixMain.supplierList;
            serviceBindingSource.DataSource = BelteTixMain.ServiceList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            paymentMethotBindingSource.DataSource = BelteTixMain.PaymentMethodList;
            collectTypeBindingSource.DataSource = BelteTixMain.CollectTypeList;
            commissionTypeBindingSource.DataSource = BelteTixMain.CommissionTypeList;


            // This runs last, after the lookup sources have their lists, so the banded view and
            // the lookup columns bound to those sources are already populated when it is
            // configured.
            oTool.UpdateGrid(bandedGridView1, "Tickets", Name);

        }

        private void SetFilterGrid() { }
    }
}
