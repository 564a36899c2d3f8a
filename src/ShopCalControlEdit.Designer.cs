// The designer part of ShopCalControlEdit (the shop account control): the form's
// fields, its constructor, and InitializeComponent, which creates the controls that the form's code uses, places
// them, joins the grid to its banded view and columns and the lookups to their lists, and wires the handlers.
using System.Collections.Generic;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace BelteTix
{
    partial class ShopCalControlEdit
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>The rows of the last search (the grid's data source) and a copy of their ids and amounts taken after it.</summary>
        private List<ShopCalcControl> ShopCalcControlList = new List<ShopCalcControl>();
        private List<ShopCalcControl> oOldTicketShopCustomer = new List<ShopCalcControl>();
        /// <summary>The operators' shop groups: each row's OperatorGroup is the name of its operator's group.</summary>
        private List<FormGroup> formGroups = new List<FormGroup>();
        /// <summary>The user may mark rows as entered into the shop (action 25 of TourShopCustomers).</summary>
        private bool GirdiYetkisi;
        /// <summary>The category of this screen's saved grid layouts (pivot reports).</summary>
        private int category = 102;

        public ShopCalControlEdit()
        {
            InitializeComponent();
            formGroups = BelteTixMain.rClient.GetFormGroupList("Operatör Mağaza");
            tourBindingSource.DataSource = BelteTixMain.tourList;
            shopBindingSource.DataSource = BelteTixMain.ShopList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            tourTypeBindingSource.DataSource = BelteTixMain.tourTypeList;
            productBindingSource.DataSource = BelteTixMain.ProductList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            sellTypeBindingSource.DataSource = BelteTixMain.SellTypeList;
            tourGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Tur");
            shopGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Mağaza");
            regionGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            guideGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Rehber");
            operatorGroupBindingSource.DataSource = formGroups;
        }

        private BindingSource shopCalcControlBindingSource;
        private BindingSource hotelBindingSource;
        private BindingSource pivotReportBindingSource;
        private BindingSource CustomerListbindingSource;
        private BindingSource tourBindingSource;
        private BindingSource shopBindingSource;
        private BindingSource subRegionBindingSource;
        private BindingSource guideBindingSource;
        private BindingSource operatorBindingSource;
        private BindingSource tourTypeBindingSource;
        private BindingSource productBindingSource;
        private BindingSource currencyBindingSource;
        private BindingSource sellTypeBindingSource;
        private BindingSource tourGroupBindingSource;
        private BindingSource shopGroupBindingSource;
        private BindingSource regionGroupBindingSource;
        private BindingSource guideGroupBindingSource;
        private BindingSource operatorGroupBindingSource;

        private DevExpress.XtraLayout.LayoutControl ShopLayoutControl;
        private DevExpress.XtraLayout.LayoutControlItem filterLayoutItem;
        private PanelControl filterPanel;
        private SearchLookUpEdit tourlookUpEdit1;
        private LookUpEdit TurGrouplookUpEdit1;
        private SearchLookUpEdit ShoplookUpEdit3;
        private LookUpEdit ShopGrouplookUpEdit4;
        private SearchLookUpEdit RegionlookUpEdit2;
        private LookUpEdit RegionGrouplookUpEdit4;
        private SearchLookUpEdit ShopRegionsearchLookUpEdit1;
        private SearchLookUpEdit GuidesearchLookUpEdit1;
        private SearchLookUpEdit TGsearchLookUpEdit1;
        private SearchLookUpEdit HotelsearchLookUpEdit2;
        private SearchLookUpEdit OperatorsearchLookUpEdit3;
        private LookUpEdit opgrouplookupedit;
        private SearchLookUpEdit tourTypesearchLookUp;
        private CheckedComboBoxEdit TipilookUpEdit1;
        private DateEdit dateEdit3;
        private DateEdit TourEnddateEdit4;
        private DateEdit dateEdit1;
        private DateEdit dateEdit2;
        private DateEdit SellBegindateEdit5;
        private DateEdit SellEnddateEdit4;
        private CheckEdit checkEdit1;
        private CheckEdit checkEdit2;
        private CheckEdit checkEdit3;
        private CheckEdit ControlcheckEdit2;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage listTabPage;
        private DevExpress.XtraTab.XtraTabPage commissionTabPage;
        private DevExpress.XtraTab.XtraTabPage productTabPage;
        private DevExpress.XtraTab.XtraTabPage paxTabPage;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private BandedGridView bandedGridView1;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl2;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl3;

        private GridBand ticketBand;
        private GridBand customerBand;
        private GridBand shopBand;
        private GridBand productBand;
        private GridBand codeBand;
        private BandedGridColumn colTicketId;
        private BandedGridColumn colTicketNo;
        private BandedGridColumn colSerial;
        private BandedGridColumn colTourDate1;
        private BandedGridColumn colTdTourId;
        private BandedGridColumn colOperatorId;
        private BandedGridColumn colOperatorGroup;
        private BandedGridColumn colFirstName;
        private BandedGridColumn colLastName;
        private BandedGridColumn colTitler;
        private BandedGridColumn colAdult;
        private BandedGridColumn colChild;
        private BandedGridColumn colBaby;
        private BandedGridColumn colTeen;
        private BandedGridColumn colShopId;
        private BandedGridColumn colShopDate;
        private BandedGridColumn colInShop;
        private BandedGridColumn colControl;
        private BandedGridColumn colShopAdult;
        private BandedGridColumn colShopChild;
        private BandedGridColumn colShopInfant;
        private BandedGridColumn colShopTeen;
        private BandedGridColumn colAmount;
        private BandedGridColumn colTscCurrencyId;
        private BandedGridColumn colProductId;
        private BandedGridColumn colProductAmount;
        private BandedGridColumn colCsCurrencyId;
        private BandedGridColumn colSellType;
        private BandedGridColumn colBonusAmount;
        private BandedGridColumn colDeliveryDate;
        private BandedGridColumn colCollectDate;
        private BandedGridColumn colCancelDate;
        private BandedGridColumn colCode1;
        private BandedGridColumn colCode2;
        private BandedGridColumn colCode3;
        private BandedGridColumn colTicketShopCustomerId;
        private RepositoryItemCheckEdit icerdeItemCheckEdit1;
        private RepositoryItemCheckEdit onayItemCheckEdit1;
        private RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private RepositoryItemLookUpEdit shopItemLookUpEdit;
        private RepositoryItemLookUpEdit tourItemLookUpEdit;
        private RepositoryItemLookUpEdit operatorItemLookUpEdit;
        private RepositoryItemLookUpEdit productItemLookUpEdit;
        private RepositoryItemLookUpEdit currencyItemLookUpEdit;
        private RepositoryItemLookUpEdit shopCurrencyItemLookUpEdit;
        private RepositoryItemLookUpEdit sellTypeItemLookUpEdit;

        private BarManager barManager1;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarSubItem exportSubItem;
        private BarSubItem layoutSubItem;
        private BarSubItem pivotExportSubItem;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem6;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private BarButtonItem barButtonItem9;
        private BarButtonItem barButtonItem10;
        private BarButtonItem barButtonItem11;
        private BarButtonItem barButtonItem12;
        private BarButtonItem barButtonItem13;
        private BarButtonItem barButtonItem17;
        private BarButtonItem barButtonItem18;
        private BarButtonItem barButtonItem19;
        private BarButtonItem barButtonItem21;
        private BarButtonItem barButtonItem22;
        private BarButtonItem barButtonItem26;
        private BarButtonItem barButtonItem27;
        private BarButtonItem barButtonItem28;
        private BarButtonItem barButtonItem29;
        private BarButtonItem barButtonItem30;
        private BarButtonItem barButtonItem31;
        private BarButtonItem barButtonItem32;
        private BarButtonItem barButtonItem33;
        private BarButtonItem barButtonItem34;
        private BarButtonItem barButtonItem35;
        private BarButtonItem barButtonItem36;
        private BarButtonItem barButtonItem37;
        private BarEditItem barEditItem2;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private PopupMenu popupMenu1;

        private PopupControlContainer popupControlContainer1;
        internal TextEdit codeTextEdit;
        internal TextEdit remarkTextEdit;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton7;
        private PopupControlContainer MusteripopupContainer;
        private DevExpress.XtraGrid.GridControl customerGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView customerGridView;
        private SimpleButton simpleButton11;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.shopCalcControlBindingSource = new BindingSource(this.components);
            this.hotelBindingSource = new BindingSource(this.components);
            this.pivotReportBindingSource = new BindingSource(this.components);
            this.CustomerListbindingSource = new BindingSource(this.components);
            this.tourBindingSource = new BindingSource(this.components);
            this.shopBindingSource = new BindingSource(this.components);
            this.subRegionBindingSource = new BindingSource(this.components);
            this.guideBindingSource = new BindingSource(this.components);
            this.operatorBindingSource = new BindingSource(this.components);
            this.tourTypeBindingSource = new BindingSource(this.components);
            this.productBindingSource = new BindingSource(this.components);
            this.currencyBindingSource = new BindingSource(this.components);
            this.sellTypeBindingSource = new BindingSource(this.components);
            this.tourGroupBindingSource = new BindingSource(this.components);
            this.shopGroupBindingSource = new BindingSource(this.components);
            this.regionGroupBindingSource = new BindingSource(this.components);
            this.guideGroupBindingSource = new BindingSource(this.components);
            this.operatorGroupBindingSource = new BindingSource(this.components);
            this.barManager1 = new BarManager(this.components);
            this.popupMenu1 = new PopupMenu(this.components);
            this.SuspendLayout();

            // ---- filters: placed in the layout control, one under another ----
            this.filterPanel = new PanelControl { Name = "filterPanel", Size = new System.Drawing.Size(1180, 150) };
            this.tourlookUpEdit1 = Search("tourlookUpEdit1", tourBindingSource, "TourName");
            this.TurGrouplookUpEdit1 = Lookup("TurGrouplookUpEdit1", tourGroupBindingSource);
            this.ShoplookUpEdit3 = Search("ShoplookUpEdit3", shopBindingSource, "ShopName");
            this.ShopGrouplookUpEdit4 = Lookup("ShopGrouplookUpEdit4", shopGroupBindingSource);
            this.RegionlookUpEdit2 = Search("RegionlookUpEdit2", subRegionBindingSource, "Remark");
            this.RegionGrouplookUpEdit4 = Lookup("RegionGrouplookUpEdit4", regionGroupBindingSource);
            this.ShopRegionsearchLookUpEdit1 = Search("ShopRegionsearchLookUpEdit1", subRegionBindingSource, "Remark");
            this.GuidesearchLookUpEdit1 = Search("GuidesearchLookUpEdit1", guideBindingSource, "GuideName");
            this.TGsearchLookUpEdit1 = Search("TGsearchLookUpEdit1", guideGroupBindingSource, "GroupName");
            this.HotelsearchLookUpEdit2 = Search("HotelsearchLookUpEdit2", hotelBindingSource, "HotelName");
            this.OperatorsearchLookUpEdit3 = Search("OperatorsearchLookUpEdit3", operatorBindingSource, "OperatorName");
            this.opgrouplookupedit = Lookup("opgrouplookupedit", operatorGroupBindingSource);
            this.tourTypesearchLookUp = Search("tourTypesearchLookUp", tourTypeBindingSource, "TourTypeName");
            this.TipilookUpEdit1 = new CheckedComboBoxEdit { Name = "TipilookUpEdit1", EditValue = "" };
            this.TipilookUpEdit1.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
            this.dateEdit3 = new DateEdit { Name = "dateEdit3" };
            this.TourEnddateEdit4 = new DateEdit { Name = "TourEnddateEdit4" };
            this.dateEdit1 = new DateEdit { Name = "dateEdit1" };
            this.dateEdit2 = new DateEdit { Name = "dateEdit2" };
            this.SellBegindateEdit5 = new DateEdit { Name = "SellBegindateEdit5" };
            this.SellEnddateEdit4 = new DateEdit { Name = "SellEnddateEdit4" };
            this.checkEdit1 = new CheckEdit { Name = "checkEdit1" };
            this.checkEdit1.Properties.Caption = "Tutarı Olanlar";
            this.checkEdit2 = new CheckEdit { Name = "checkEdit2" };
            this.checkEdit2.Properties.Caption = "Mağazaya Girenler";
            this.checkEdit3 = new CheckEdit { Name = "checkEdit3" };
            this.checkEdit3.Properties.Caption = "Özet";
            this.ControlcheckEdit2 = new CheckEdit { Name = "ControlcheckEdit2" };
            this.ControlcheckEdit2.Properties.Caption = "Kontrol Edilenler";
            this.simpleButton1 = new SimpleButton { Name = "simpleButton1", Text = "Listele" };
            this.simpleButton2 = new SimpleButton { Name = "simpleButton2", Text = "Hesapla" };
            Place("Tur", 0, 0, tourlookUpEdit1, TurGrouplookUpEdit1);
            Place("Mağaza", 1, 0, ShoplookUpEdit3, ShopGrouplookUpEdit4);
            Place("Bölge", 2, 0, RegionlookUpEdit2, RegionGrouplookUpEdit4);
            Place("Mağaza Bölgesi / Tur Tipi", 3, 0, ShopRegionsearchLookUpEdit1, tourTypesearchLookUp);
            Place("Rehber", 0, 1, GuidesearchLookUpEdit1, TGsearchLookUpEdit1);
            Place("Otel / Tipi", 1, 1, HotelsearchLookUpEdit2, TipilookUpEdit1);
            Place("Operatör", 2, 1, OperatorsearchLookUpEdit3, opgrouplookupedit);
            Place("Tur Tarihi", 3, 1, dateEdit3, TourEnddateEdit4);
            Place("Giriş Tarihi", 0, 2, dateEdit1, dateEdit2);
            Place("Satış Tarihi", 1, 2, SellBegindateEdit5, SellEnddateEdit4);
            Place("", 2, 2, checkEdit1, checkEdit2);
            Place("", 3, 2, checkEdit3, ControlcheckEdit2);
            this.simpleButton1.SetBounds(1060, 8, 110, 40);
            this.simpleButton2.SetBounds(1060, 56, 110, 40);
            this.filterPanel.Controls.Add(this.simpleButton1);
            this.filterPanel.Controls.Add(this.simpleButton2);
            this.ShopLayoutControl = new DevExpress.XtraLayout.LayoutControl { Name = "ShopLayoutControl", Dock = DockStyle.Top, Height = 170 };
            this.filterLayoutItem = new DevExpress.XtraLayout.LayoutControlItem { Name = "filterLayoutItem", Control = this.filterPanel, TextVisible = false };
            this.ShopLayoutControl.Controls.Add(this.filterPanel);
            this.ShopLayoutControl.Root.Items.Add(this.filterLayoutItem);

            // ---- the list: a banded grid over the shop calculation rows ----
            this.gridControl1 = new DevExpress.XtraGrid.GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
            this.bandedGridView1 = new BandedGridView(this.gridControl1) { Name = "bandedGridView1" };
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.ViewCollection.Add(this.bandedGridView1);
            this.gridControl1.DataSource = this.shopCalcControlBindingSource;
            this.shopCalcControlBindingSource.DataSource = typeof(ShopCalcControl);
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.OptionsSelection.MultiSelect = true;
            this.bandedGridView1.OptionsView.ShowFooter = true;
            this.icerdeItemCheckEdit1 = new RepositoryItemCheckEdit { Name = "icerdeItemCheckEdit1", ValueChecked = 1, ValueUnchecked = 0 };
            this.onayItemCheckEdit1 = new RepositoryItemCheckEdit { Name = "onayItemCheckEdit1", ValueChecked = 1, ValueUnchecked = 0 };
            this.repositoryItemCalcEdit1 = new RepositoryItemCalcEdit { Name = "repositoryItemCalcEdit1" };
            this.shopItemLookUpEdit = ItemLookup("shopItemLookUpEdit", shopBindingSource, "ShopName");
            this.tourItemLookUpEdit = ItemLookup("tourItemLookUpEdit", tourBindingSource, "TourName");
            this.operatorItemLookUpEdit = ItemLookup("operatorItemLookUpEdit", operatorBindingSource, "OperatorName");
            this.productItemLookUpEdit = ItemLookup("productItemLookUpEdit", productBindingSource, "Remark");
            this.currencyItemLookUpEdit = ItemLookup("currencyItemLookUpEdit", currencyBindingSource, "CurencyCode");
            this.shopCurrencyItemLookUpEdit = ItemLookup("shopCurrencyItemLookUpEdit", currencyBindingSource, "CurencyCode");
            this.sellTypeItemLookUpEdit = ItemLookup("sellTypeItemLookUpEdit", sellTypeBindingSource, "Value", "Id");
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { icerdeItemCheckEdit1, onayItemCheckEdit1, repositoryItemCalcEdit1, shopItemLookUpEdit, tourItemLookUpEdit,
                operatorItemLookUpEdit, productItemLookUpEdit, currencyItemLookUpEdit, shopCurrencyItemLookUpEdit, sellTypeItemLookUpEdit });
            this.ticketBand = Band("ticketBand", "Bilet");
            this.colTicketId = Column(ticketBand, "colTicketId", "TicketId", "Bilet Id", false);
            this.colTicketNo = Column(ticketBand, "colTicketNo", "TicketNo", "Bilet No", false);
            this.colSerial = Column(ticketBand, "colSerial", "Serial", "Seri", false);
            this.colTourDate1 = Column(ticketBand, "colTourDate1", "TourDate1", "Tur Tarihi", false);
            this.colTdTourId = Column(ticketBand, "colTdTourId", "TdTourId", "Tur", false, tourItemLookUpEdit);
            this.colOperatorId = Column(ticketBand, "colOperatorId", "operatorId", "Operatör", false, operatorItemLookUpEdit);
            this.colOperatorGroup = Column(ticketBand, "colOperatorGroup", "OperatorGroup", "Operatör Grubu", false);
            this.customerBand = Band("customerBand", "Müşteri");
            this.colFirstName = Column(customerBand, "colFirstName", "FirstName", "Adı", false);
            this.colLastName = Column(customerBand, "colLastName", "LastName", "Soyadı", false);
            this.colTitler = Column(customerBand, "colTitler", "Titler", "Ünvan", false);
            this.colAdult = Column(customerBand, "colAdult", "Adult", "Yet", false);
            this.colChild = Column(customerBand, "colChild", "Child", "Çoc", false);
            this.colBaby = Column(customerBand, "colBaby", "Baby", "Beb", false);
            this.colTeen = Column(customerBand, "colTeen", "Teen", "Genç", false);
            this.shopBand = Band("shopBand", "Mağaza");
            this.colShopId = Column(shopBand, "colShopId", "ShopId", "Mağaza", false, shopItemLookUpEdit);
            this.colShopDate = Column(shopBand, "colShopDate", "ShopDate", "Mağaza Tarihi", false);
            this.colInShop = Column(shopBand, "colInShop", "InShop", "Girdi", true, icerdeItemCheckEdit1);
            this.colControl = Column(shopBand, "colControl", "Control", "Kontrol", true, onayItemCheckEdit1);
            this.colShopAdult = Column(shopBand, "colShopAdult", "ShopAdult", "Giren Yet", true);
            this.colShopChild = Column(shopBand, "colShopChild", "ShopChild", "Giren Çoc", true);
            this.colShopInfant = Column(shopBand, "colShopInfant", "ShopInfant", "Giren Beb", true);
            this.colShopTeen = Column(shopBand, "colShopTeen", "ShopTeen", "Giren Genç", true);
            this.colAmount = Column(shopBand, "colAmount", "Amount", "Ayak Bastı", true, repositoryItemCalcEdit1);
            this.colTscCurrencyId = Column(shopBand, "colTscCurrencyId", "TscCurrencyId", "Döviz", false, shopCurrencyItemLookUpEdit);
            this.productBand = Band("productBand", "Ürün");
            this.colProductId = Column(productBand, "colProductId", "ProductId", "Ürün", false, productItemLookUpEdit);
            this.colProductAmount = Column(productBand, "colProductAmount", "ProductAmount", "Tutar", false);
            this.colCsCurrencyId = Column(productBand, "colCsCurrencyId", "CsCurrencyId", "Döviz", false, currencyItemLookUpEdit);
            this.colSellType = Column(productBand, "colSellType", "SellType", "Satış Tipi", false, sellTypeItemLookUpEdit);
            this.colBonusAmount = Column(productBand, "colBonusAmount", "BonusAmount", "Bonus", false);
            this.colDeliveryDate = Column(productBand, "colDeliveryDate", "DeliveryDate", "Teslim Tarihi", false);
            this.colCollectDate = Column(productBand, "colCollectDate", "CollectDate", "Tahsil Tarihi", false);
            this.colCancelDate = Column(productBand, "colCancelDate", "CancelDate", "İptal Tarihi", false);
            this.codeBand = Band("codeBand", "Kodlar");
            this.colCode1 = Column(codeBand, "colCode1", "Code1", "Kod 1", true);
            this.colCode2 = Column(codeBand, "colCode2", "Code2", "Kod 2", true);
            this.colCode3 = Column(codeBand, "colCode3", "Code3", "Kod 3", true);
            this.colTicketShopCustomerId = Column(null, "colTicketShopCustomerId", "TicketShopCustomerId", "Mağaza Müşteri Id", false);
            this.colTicketShopCustomerId.Visible = false;
            foreach (var sum in new[] { colAmount, colProductAmount, colBonusAmount, colShopAdult, colShopChild, colShopInfant })
                sum.Summary.Add(new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, sum.FieldName, "{0:n2}"));
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();

            // ---- the totals: commissions, product sales and shop visits, and pax per shop ----
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl { Name = "pivotGridControl1", Dock = DockStyle.Fill };
            this.pivotGridControl2 = new DevExpress.XtraPivotGrid.PivotGridControl { Name = "pivotGridControl2", Dock = DockStyle.Fill };
            this.pivotGridControl3 = new DevExpress.XtraPivotGrid.PivotGridControl { Name = "pivotGridControl3", Dock = DockStyle.Fill };
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl { Name = "xtraTabControl1", Dock = DockStyle.Fill };
            this.listTabPage = new DevExpress.XtraTab.XtraTabPage { Name = "listTabPage", Text = "Liste" };
            this.commissionTabPage = new DevExpress.XtraTab.XtraTabPage { Name = "commissionTabPage", Text = "Komisyon" };
            this.productTabPage = new DevExpress.XtraTab.XtraTabPage { Name = "productTabPage", Text = "Ürün Satış" };
            this.paxTabPage = new DevExpress.XtraTab.XtraTabPage { Name = "paxTabPage", Text = "Mağaza Pax" };
            this.listTabPage.Controls.Add(this.gridControl1);
            this.commissionTabPage.Controls.Add(this.pivotGridControl1);
            this.productTabPage.Controls.Add(this.pivotGridControl2);
            this.paxTabPage.Controls.Add(this.pivotGridControl3);
            this.xtraTabControl1.TabPages.AddRange(new[] { listTabPage, commissionTabPage, productTabPage, paxTabPage });

            // ---- the new layout popup and the customers popup ----
            this.popupControlContainer1 = new PopupControlContainer { Name = "popupControlContainer1", Manager = barManager1, Visible = false, Size = new System.Drawing.Size(300, 110) };
            this.codeTextEdit = new TextEdit { Name = "codeTextEdit" };
            this.remarkTextEdit = new TextEdit { Name = "remarkTextEdit" };
            this.simpleButton6 = new SimpleButton { Name = "simpleButton6", Text = "Kaydet" };
            this.simpleButton7 = new SimpleButton { Name = "simpleButton7", Text = "Vazgeç" };
            this.codeTextEdit.SetBounds(80, 8, 210, 22);
            this.remarkTextEdit.SetBounds(80, 38, 210, 22);
            this.simpleButton6.SetBounds(120, 72, 80, 26);
            this.simpleButton7.SetBounds(210, 72, 80, 26);
            this.popupControlContainer1.Controls.AddRange(new Control[] { new LabelControl { Text = "Kod", Left = 8, Top = 10 }, codeTextEdit,
                new LabelControl { Text = "Açıklama", Left = 8, Top = 40 }, remarkTextEdit, simpleButton6, simpleButton7 });
            this.MusteripopupContainer = new PopupControlContainer { Name = "MusteripopupContainer", Manager = barManager1, Visible = false, Size = new System.Drawing.Size(600, 260) };
            this.customerGridControl = new DevExpress.XtraGrid.GridControl { Name = "customerGridControl", Dock = DockStyle.Fill };
            this.customerGridView = new DevExpress.XtraGrid.Views.Grid.GridView(this.customerGridControl) { Name = "customerGridView" };
            this.customerGridControl.MainView = this.customerGridView;
            this.customerGridControl.DataSource = this.CustomerListbindingSource;
            this.CustomerListbindingSource.DataSource = typeof(Customer);
            this.customerGridView.OptionsBehavior.Editable = false;
            this.simpleButton11 = new SimpleButton { Name = "simpleButton11", Text = "Kapat", Dock = DockStyle.Bottom };
            this.MusteripopupContainer.Controls.Add(this.customerGridControl);
            this.MusteripopupContainer.Controls.Add(this.simpleButton11);

            // ---- bars: the tool bar and the grid's popup menu ----
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.bar3 = new Bar(barManager1, "Tools") { BarName = "Tools", DockStyle = BarDockStyle.Top };
            this.barDockControlTop = new BarDockControl { Dock = DockStyle.Top, Manager = barManager1 };
            this.barDockControlBottom = new BarDockControl { Dock = DockStyle.Bottom, Manager = barManager1 };
            this.barDockControlLeft = new BarDockControl { Dock = DockStyle.Left, Manager = barManager1 };
            this.barDockControlRight = new BarDockControl { Dock = DockStyle.Right, Manager = barManager1 };
            this.barManager1.Bars.Add(this.bar3);
            this.barManager1.DockControls.AddRange(new[] { barDockControlTop, barDockControlBottom, barDockControlLeft, barDockControlRight });
            this.barManager1.Form = this;
            this.barButtonItem1 = Button("barButtonItem1", "Ürün Ekle", barButtonItem1_ItemClick);
            this.barButtonItem5 = Button("barButtonItem5", "Excel", barButtonItem5_ItemClick);
            this.barButtonItem6 = Button("barButtonItem6", "Pdf", barButtonItem6_ItemClick);
            this.barButtonItem7 = Button("barButtonItem7", "Seçilenleri İptal Et", barButtonItem7_ItemClick);
            this.barButtonItem8 = Button("barButtonItem8", "Ürün Ekle", barButtonItem8_ItemClick);
            this.barButtonItem9 = Button("barButtonItem9", "İptal", barButtonItem9_ItemClick);
            this.barButtonItem10 = Button("barButtonItem10", "Kontrol Yapıldı", barButtonItem10_ItemClick);
            this.barButtonItem11 = Button("barButtonItem11", "Kontrol Yapılmadı", barButtonItem11_ItemClick);
            this.barButtonItem12 = Button("barButtonItem12", "Kontrol Et", barButtonItem12_ItemClick);
            this.barButtonItem13 = Button("barButtonItem13", "Bilet Ara", barButtonItem13_ItemClick);
            this.barButtonItem17 = Button("barButtonItem17", "Mağazaya Girdi", barButtonItem17_ItemClick);
            this.barButtonItem18 = Button("barButtonItem18", "Mağazaya Girmedi", barButtonItem18_ItemClick);
            this.barButtonItem19 = Button("barButtonItem19", "Özet Excel", barButtonItem19_ItemClick);
            this.barButtonItem21 = Button("barButtonItem21", "Yeni Görünüm", barButtonItem21_ItemClick);
            this.barButtonItem22 = Button("barButtonItem22", "Görünümü Kaydet", barButtonItem22_ItemClick);
            this.barButtonItem37 = Button("barButtonItem37", "Yerleşimi Sıfırla", barButtonItem37_ItemClick);
            this.barButtonItem26 = Button("barButtonItem26", "Komisyon Excel", barButtonItem26_ItemClick);
            this.barButtonItem27 = Button("barButtonItem27", "Komisyon Word", barButtonItem27_ItemClick);
            this.barButtonItem28 = Button("barButtonItem28", "Komisyon Pdf", barButtonItem28_ItemClick);
            this.barButtonItem29 = Button("barButtonItem29", "Ürün Satış Excel", barButtonItem29_ItemClick);
            this.barButtonItem30 = Button("barButtonItem30", "Ürün Satış Word", barButtonItem30_ItemClick);
            this.barButtonItem31 = Button("barButtonItem31", "Ürün Satış Pdf", barButtonItem31_ItemClick);
            this.barButtonItem32 = Button("barButtonItem32", "Mağaza Pax Excel", barButtonItem32_ItemClick);
            this.barButtonItem33 = Button("barButtonItem33", "Mağaza Pax Word", barButtonItem33_ItemClick);
            this.barButtonItem34 = Button("barButtonItem34", "Mağaza Pax Pdf", barButtonItem34_ItemClick);
            this.barButtonItem35 = Button("barButtonItem35", "Değişiklik Geçmişi", barButtonItem35_ItemClick);
            this.barButtonItem36 = Button("barButtonItem36", "Müşteriler", barButtonItem36_ItemClick);
            this.repositoryItemLookUpEdit3 = ItemLookup("repositoryItemLookUpEdit3", pivotReportBindingSource, "Code");
            this.repositoryItemLookUpEdit3.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
            this.repositoryItemLookUpEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemLookUpEdit3_ButtonClick);
            this.barEditItem2 = new BarEditItem { Name = "barEditItem2", Caption = "Görünüm", Edit = repositoryItemLookUpEdit3, Id = NextItemId() };
            this.barEditItem2.ItemClick += new ItemClickEventHandler(this.barEditItem2_ItemClick);
            this.barEditItem2.EditValueChanged += new System.EventHandler(this.barEditItem2_EditValueChanged);
            this.barManager1.RepositoryItems.Add(this.repositoryItemLookUpEdit3);
            this.exportSubItem = new BarSubItem { Name = "exportSubItem", Caption = "Dışa Aktar", Id = NextItemId() };
            this.layoutSubItem = new BarSubItem { Name = "layoutSubItem", Caption = "Görünüm", Id = NextItemId() };
            this.pivotExportSubItem = new BarSubItem { Name = "pivotExportSubItem", Caption = "Toplamlar", Id = NextItemId() };
            this.barManager1.Items.AddRange(new BarItem[] { exportSubItem, layoutSubItem, pivotExportSubItem, barEditItem2 });
            this.exportSubItem.LinksPersistInfo.AddRange(Links(barButtonItem5, barButtonItem6, barButtonItem19));
            this.layoutSubItem.LinksPersistInfo.AddRange(Links(barEditItem2, barButtonItem21, barButtonItem22, barButtonItem37));
            this.pivotExportSubItem.LinksPersistInfo.AddRange(Links(barButtonItem26, barButtonItem27, barButtonItem28, barButtonItem29, barButtonItem30, barButtonItem31, barButtonItem32, barButtonItem33, barButtonItem34));
            this.bar3.LinksPersistInfo.AddRange(Links(barButtonItem13, barButtonItem17, barButtonItem18, exportSubItem, pivotExportSubItem, layoutSubItem));
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.LinksPersistInfo.AddRange(Links(barButtonItem1, barButtonItem7, barButtonItem10, barButtonItem11, barButtonItem12, barButtonItem35, barButtonItem36));
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();

            // ---- the form ----
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.popupControlContainer1);
            this.Controls.Add(this.MusteripopupContainer);
            this.Controls.Add(this.ShopLayoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.KeyPreview = true;
            this.Name = "ShopCalControlEdit";
            this.Text = "Mağaza Hesap Kontrol";

            // ---- handlers ----
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            this.simpleButton11.Click += new System.EventHandler(this.simpleButton11_Click);
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEdit3_CheckedChanged);
            this.RegionlookUpEdit2.EditValueChanged += new System.EventHandler(this.RegionlookUpEdit2_EditValueChanged);
            this.ShopRegionsearchLookUpEdit1.EditValueChanged += new System.EventHandler(this.ShopRegionsearchLookUpEdit1_EditValueChanged);
            this.TipilookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit1_ButtonClick);
            this.opgrouplookupedit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.opgrouplookupedit_ButtonClick);
            this.tourTypesearchLookUp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tourTypesearchLookUp_ButtonClick);
            this.dateEdit3.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.dateEdit3_Spin);
            this.repositoryItemCalcEdit1.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.repositoryItemCalcEdit1_Spin);
            this.icerdeItemCheckEdit1.CheckedChanged += new System.EventHandler(this.icerdeItemCheckEdit1_CheckedChanged);
            this.onayItemCheckEdit1.CheckedChanged += new System.EventHandler(this.onayItemCheckEdit1_CheckedChanged);
            this.bandedGridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.bandedGridView1_CustomColumnDisplayText);
            this.bandedGridView1.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.bandedGridView1_CustomSummaryCalculate);
            this.bandedGridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.bandedGridView1_ShowingEditor);
            this.bandedGridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.bandedGridView1_SelectionChanged);
            this.bandedGridView1.MouseDown += new MouseEventHandler(this.bandedGridView1_MouseDown);
            this.bandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView1_CellValueChanged);
            this.bandedGridView1.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.bandedGridView1_BeforeLeaveRow);
            this.bandedGridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bandedGridView1_FocusedRowChanged);
            this.bandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            this.bandedGridView1.DoubleClick += new System.EventHandler(this.bandedGridView1_DoubleClick);
            this.KeyDown += new KeyEventHandler(this.ShopCalControlEdit_KeyDown);
            this.Load += new System.EventHandler(this.ShopCalControlEdit_Load);
            this.Shown += new System.EventHandler(this.ShopCalControlEdit_Shown);
            this.FormClosing += new FormClosingEventHandler(this.ShopCalControlEdit_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        int itemId;
        int NextItemId() => itemId++;

        BarButtonItem Button(string name, string caption, ItemClickEventHandler handler)
        {
            var item = new BarButtonItem { Name = name, Caption = caption, Id = NextItemId() };
            item.ItemClick += handler;
            barManager1.Items.Add(item);
            return item;
        }

        static LinkPersistInfo[] Links(params BarItem[] items)
        {
            var links = new LinkPersistInfo[items.Length];
            for (int i = 0; i < items.Length; i++) links[i] = new LinkPersistInfo(items[i]);
            return links;
        }

        static SearchLookUpEdit Search(string name, BindingSource source, string displayMember)
        {
            var edit = new SearchLookUpEdit { Name = name };
            edit.Properties.DataSource = source;
            edit.Properties.ValueMember = "RecId";
            edit.Properties.DisplayMember = displayMember;
            edit.Properties.NullText = "";
            edit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
            return edit;
        }

        static LookUpEdit Lookup(string name, BindingSource source)
        {
            var edit = new LookUpEdit { Name = name };
            edit.Properties.DataSource = source;
            edit.Properties.ValueMember = "RecId";
            edit.Properties.DisplayMember = "GroupName";
            edit.Properties.NullText = "";
            edit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
            return edit;
        }

        static RepositoryItemLookUpEdit ItemLookup(string name, BindingSource source, string displayMember, string valueMember = "RecId")
            => new RepositoryItemLookUpEdit { Name = name, DataSource = source, ValueMember = valueMember, DisplayMember = displayMember, NullText = "" };

        /// <summary>A labelled pair of filter editors in the filter panel's grid of cells (row, column).</summary>
        void Place(string caption, int row, int column, Control first, Control second)
        {
            int left = 8 + column * 350, top = 8 + row * 34;
            // a pair without a caption (the check boxes) takes the caption's room
            if (caption.Length > 0) filterPanel.Controls.Add(new LabelControl { Text = caption, Left = left, Top = top + 3, Width = 140 });
            int width = caption.Length > 0 ? 97 : 168, x = caption.Length > 0 ? left + 145 : left;
            first.SetBounds(x, top, width, 22);
            second.SetBounds(x + width + 4, top, width, 22);
            filterPanel.Controls.Add(first);
            filterPanel.Controls.Add(second);
        }

        GridBand Band(string name, string caption)
        {
            var band = new GridBand { Name = name, Caption = caption };
            bandedGridView1.Bands.Add(band);
            return band;
        }

        BandedGridColumn Column(GridBand band, string name, string fieldName, string caption, bool editable, RepositoryItem editor = null)
        {
            var column = new BandedGridColumn { Name = name, FieldName = fieldName, Caption = caption, ColumnEdit = editor };
            column.OptionsColumn.AllowEdit = editable;
            bandedGridView1.Columns.Add(column);
            band?.Columns.Add(column);
            column.Visible = true;
            return column;
        }
    }
}
