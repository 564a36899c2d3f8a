/*
 * Defines an XtraForm that gathers contract filter choices and holds the working state for writing
 * them to a Microsoft Excel worksheet through Office Interop. The filters are lookups for
 * operator, region, hotel, season, currency and market, plus date editors and check boxes. Its
 * constructor first builds the controls, then points the lookup binding sources at lists that
 * BelteTixMain holds. Several fields also read BelteTixMain lists as field initializers, so both
 * paths see the shared data at the moment the form is created. The remaining fields are counters,
 * lists and cursors that start empty or at fixed values.
 */
namespace BelteTix
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using global::BelteTix.Data;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;

    public partial class ContractCatalogExcel : XtraForm
    {
        private int Dakika;
        private Process[] pArry;
        private int Saat;
        private int Saniye;
        /// <summary>
        /// Holds the Interop worksheet object, which stays null until assigned, so any code that
        /// writes cells must set it first.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Worksheet sayfa;
        private int x;
        private int y;
        private RadioGroup radioGroup1;
        private BindingSource reportInfoBindingSource;
        private BindingSource tourBindingSource;
        private BindingSource subRegionBindingSource;
        private BindingSource guideBindingSource;
        private BindingSource hotelBindingSource;
        private BindingSource operatorBindingSource;
        private BindingSource codeDefaultsBindingSource;
        private BindingSource codeCaptionBindingSource;
        private BindingSource codeDefaultsBindingSource2;
        private BindingSource codeCaptionBindingSource2;
        private BindingSource codeDefaultsBindingSource1;
        private BindingSource codeCaptionBindingSource1;
        private BindingSource formGroupBindingSource;
        private BindingSource formGroupBindingSource1;
        private BindingSource formGroupBindingSource2;
        private BindingSource formGroupBindingSource3;
        private BindingSource tourPacketBindingSource;
        private BindingSource formGroupBindingSource6;
        private BindingSource currencyBindingSource;
        private BindingSource vehicleBindingSource;
        private BindingSource formGroupBindingSource4;
        private BindingSource formGroupBindingSource5;
        private BindingSource regionBindingSource;
        /// <summary>
        /// Each form instance gets its own ContractExcelRep, created before the constructor body
        /// runs.
        /// </summary>
        private ContractExcelRep alt = new ContractExcelRep();
        /// <summary>
        /// Starts at 1; with Rowi at 6 and Colin at 3 below, these are the fixed starting values
        /// the form's counters hold before any work.
        /// </summary>
        private int basIndex = 1;
        private BarManager barManager1;
        private Bar bar3;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private SimpleButton simpleButton7;
        private LabelControl labelControl9;
        private LookUpEdit OperatorlookUpEdit2;
        private LookUpEdit OperatorGrplookUpEdit1;
        private SimpleButton simpleButton10;
        private LabelControl labelControl3;
        private LookUpEdit subRegionLookUpEdit;
        private LookUpEdit BolgeGrplookUpEdit1;
        private SimpleButton simpleButton6;
        private LabelControl labelControl8;
        private LookUpEdit OtelGrplookUpEdit1;
        private LabelControl labelControl6;
        private DateEdit TourDateEnd;
        private DateEdit TourDateBegin;
        private LookUpEdit SeasonlookUpEdit1;
        private BindingSource seasonBindingSource;
        private LabelControl labelControl1;
        private LookUpEdit CurrlookUpEdit1;
        private BindingSource currencyBindingSource1;
        private CheckEdit HidecheckEdit1;
        private ProgressBarControl progressBarControl1;
        private LabelControl labelControl2;
        private ComboBoxEdit comboBoxEdit1;
        /// <summary>
        /// new DateTime(1, 1, 1) equals DateTime.MinValue, so BeginDate, RecBegin, RecEnd and
        /// EndDate all start at the smallest value a DateTime can hold.
        /// </summary>
        private DateTime BeginDate = new DateTime(1, 1, 1);
        private DateTime RecBegin = new DateTime(1, 1, 1);
        private DateTime RecEnd = new DateTime(1, 1, 1);
        private int BuySale = 0;
        private int Colin = 3;
        private int ContractId = 0;
        private int CurrId = 0;
        private TextEdit textEdit1;
        private string dd = "";
        private LabelControl labelControl4;
        private LookUpEdit MarketlookUpEdit1;
        private BindingSource marketBindingSource;
        private BindingSource operatorPriceGroupBindingSource;
        private SearchLookUpEdit HotellookUpEdit1;
        private GridView searchLookUpEdit1View;
        private GridColumn colHotelName;
        private GridColumn colHotelCode;
        private DateTime EndDate = new DateTime(1, 1, 1);
        private int ExcelId = 0;
        /// <summary>
        /// This list and liste, grp, Hotels, oteller and minstays are created empty per form, so
        /// code can add to them without a null check.
        /// </summary>
        private System.Collections.Generic.List<ExceleAtilan> exl = new System.Collections.Generic.List<ExceleAtilan>();
        private List<Gurup> grp = new List<Gurup>();
        private CheckedComboBoxEdit checkedComboBoxEdit1;
        /// <summary>
        /// These nullable ids start at 0 rather than null, so HasValue is already true before the
        /// user picks anything, and a check for null alone cannot tell whether a value was set.
        /// </summary>
        private int? HotelGroupId = 0;
        private int? HotelId = 0;
        private System.Collections.Generic.List<string> Hotels = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Field initializers run before the constructor body, so this and the other BelteTixMain
        /// lists are captured at construction. A list that is still null then stays null here, and
        /// a later reassignment in BelteTixMain is not seen.
        /// </summary>
        private System.Collections.Generic.List<Company> IsyeriListesi = BelteTixMain.companyList;
        private System.Collections.Generic.List<HotelCategory> KatagoriListesi = BelteTixMain.HotelCategoryList;
        private System.Collections.Generic.List<ContractExcelRep> liste = new System.Collections.Generic.List<ContractExcelRep>();
        private int? OperatorGroupId = 0;
        private System.Collections.Generic.List<int> OperatorId = new System.Collections.Generic.List<int>();
        private System.Collections.Generic.List<string> oteller = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<ContractMinStay> minstays = new System.Collections.Generic.List<ContractMinStay>();
        /// <summary>
        /// OtelListesi and hotelBindingSource both read BelteTixMain.hotelList during construction,
        /// so the two refer to the same list object unless that field changes in between.
        /// </summary>
        private System.Collections.Generic.List<Hotel> OtelListesi = BelteTixMain.hotelList;
        private LabelControl labelControl5;
        private ProgressBarControl progressBarControl2;
        /// <summary>
        /// A new Stopwatch is not running, and its Elapsed stays zero until Start is called.
        /// </summary>
        private Stopwatch ov = new Stopwatch();
        private System.Collections.Generic.List<Region> RegionList = BelteTixMain.regionList;
        private System.Collections.Generic.List<string> Remark = new System.Collections.Generic.List<string>();
        private int Rowi = 6;
        private int SeasonId = 0;
        private bool ShowExcel = false;
        private int? SubRegionGroupId = 0;
        private int? SubRegionId = 0;
        private LabelControl labelControl7;
        private System.Collections.Generic.List<Xpossition> xPos = new System.Collections.Generic.List<Xpossition>();
        private PanelControl panelControl1;
        private CheckEdit KontenjancheckEdit4;
        private CheckEdit GuncheckEdit3;
        private CheckEdit AvcaragecheckEdit2;
        private CheckEdit PacketscheckEdit1;
        private CheckEdit CarpancheckEdit1;
        private CheckEdit CatalogcheckEdit2;
        private CheckEdit PerPersoncheckEdit1;
        /// <summary>
        /// Uses the MarketSelection type nested in ContractEdit, so changes to that nested type
        /// affect this form too.
        /// </summary>
        private System.Collections.Generic.List<ContractEdit.MarketSelection> HotelView = new System.Collections.Generic.List<ContractEdit.MarketSelection>();

        /// <summary>
        /// Stays null unless assigned, so any disposal of it has to check for null first.
        /// </summary>
        private IContainer components = null;
        private Label label1;
        private LabelControl labelControl10;
        private DateEdit dateEdit1;
        private CheckEdit checkEdit3;
        private CheckEdit checkEdit2;
        private CheckEdit checkEdit1;
        private CheckEdit checkEdit4;
        private CheckEdit checkEdit5;
        private CheckEdit showquota;
        private LabelControl lblPublish;
        private ComboBoxEdit cmbPublish;
        private CheckEdit checkEditKB;
        private CheckEdit checkEditOnlyRemark;
        private LabelControl labelControl11;
        private DateEdit RecEnddateEdit;
        private DateEdit RecBegindateEdit;
        private PopupContainerControl popupContainerControl1;
        private PanelControl panelControl2;
        private SimpleButton simpleButton8;
        private SimpleButton simpleButton4;
        private GridControl gridControl2;
        private GridView gridView7;
        private GridColumn gridColumn2;
        private RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private PopupContainerEdit popHotel;
        private CheckEdit showMarket;
        /// <summary>
        /// Builds the form and binds each lookup's data source to the application-wide lists held
        /// by BelteTixMain.
        /// </summary>
        public ContractCatalogExcel()
        {
            // Must run before the DataSource assignments below. The binding source fields have no
            // initializer and are null until they are set, so reading one of them earlier would
            // throw a NullReferenceException.
            this.InitializeComponent();
            // These lists are assigned by reference, so the lookups show whatever BelteTixMain
            // holds when the form opens, and edits made through the bindings reach the shared
            // lists.
            this.subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            // The hotel lookup and the OtelListesi field read the same static list.
            this.hotelBindingSource.DataSource = BelteTixMain.hotelList;
            this.operatorBindingSource.DataSource = BelteTixMain.operatorList;
            this.seasonBindingSource.DataSource = BelteTixMain.SeasonList;
            // currencyBindingSource1 gets the currency list here, while currencyBindingSource gets
            // no DataSource in this constructor. The same holds for the formGroup, codeDefaults,
            // codeCaption, tour, guide, vehicle and region sources, so editors bound to them show
            // nothing unless another step fills them.
            this.currencyBindingSource1.DataSource = BelteTixMain.currencyList;
            this.marketBindingSource.DataSource = BelteTixMain.MarketList;
            // Operator price groups are the last source set. Because every assignment reads a
            // BelteTixMain static, a list that is still null at that point leaves its lookup with
            // no data source.
            this.operatorPriceGroupBindingSource.DataSource = BelteTixMain.OperatorPriceGroupList;
        }
    }
}
