/*
 * Holds the state and constructor of a DevExpress form that works on OnlyTransfer records together
 * with customers, flights, hotels, regions and extra services. The constructor fills the form's
 * reference lists and binds them to binding sources. Some sources point straight at BelteTixMain's
 * shared lists. The service lists are filtered copies, and the hotel and region lists are rebuilt
 * as new TransferChouseInfo rows. Boolean flags, record references and customer and flight lists
 * hold edit state, and all of it starts empty, null or false here. The many remaining fields are
 * the controls, grid views, columns, repository editors and binding sources declared for the
 * form's layout.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using Renlator.Library;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class OnlyTransferEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// islem has no initializer, so it holds the default value of islemTipi until something
        /// assigns it.
        /// </summary>
        islemTipi islem;
        /// <summary>
        /// VoucherNo is a public auto-property that the constructor neither reads nor writes, so it
        /// stays null unless a caller sets it.
        /// </summary>
        public string VoucherNo { get; set; }
        /// <summary>
        /// The property initializer runs before the constructor body, so ReservationLock is false
        /// until a caller sets it to true.
        /// </summary>
        public bool ReservationLock { get; set; } = false;
        /// <summary>
        /// oTransfer and orjTransfer are two separate OnlyTransfer references, and the constructor
        /// leaves both null, so any use of them must come after they are assigned.
        /// </summary>
        OnlyTransfer oTransfer;
        OnlyTransfer orjTransfer;
        /// <summary>
        /// This is the key passed to BelteTixMain.yetki, so the authorities offered depend on this
        /// value and not on this form's own Name.
        /// </summary>
        private string formName = "OnlyTransferList";
        CodeCaptioner oTool = new CodeCaptioner();
        private int countryId = 0;
        /// <summary>
        /// OldCustomer starts as an empty list rather than null, so code can enumerate it or add to
        /// it without a null check.
        /// </summary>
        List<OnlyTransferCustomer> OldCustomer = new List<OnlyTransferCustomer>();
        List<Flight> oInfo = new List<Flight>();
        /// <summary>
        /// FlightList and FlightToList start empty and the constructor body does not fill them,
        /// unlike HotelList and RegionList, which it populates from BelteTixMain.
        /// </summary>
        List<TransferChouseInfo> FlightList = new List<TransferChouseInfo>();
        List<TransferChouseInfo> FlightToList = new List<TransferChouseInfo>();
        /// <summary>
        /// HotelList and RegionList receive new TransferChouseInfo objects built in the
        /// constructor, so changing these entries leaves the hotel and region objects they were
        /// copied from untouched.
        /// </summary>
        List<TransferChouseInfo> HotelList = new List<TransferChouseInfo>();
        List<TransferChouseInfo> RegionList = new List<TransferChouseInfo>();
        /// <summary>
        /// ExtraServiceTypes is produced by ToList, so adding to or removing from it leaves
        /// BelteTixMain.ServiceType unchanged, although the elements are the same objects as in the
        /// shared list.
        /// </summary>
        List<ServiceType> ExtraServiceTypes = new List<ServiceType>();
        public int FormDetailId = 0;
        /// <summary>
        /// yetki starts as an empty list, but the constructor replaces it with the list returned by
        /// BelteTixMain.yetki(formName), which is the same object that becomes
        /// authorityBindingSource's data source.
        /// </summary>
        List<Authority> yetki = new List<Authority>();
        /// <summary>
        /// acanForm is typed object, so a form or any other value can be stored here through the
        /// AcanForm property. It starts as null.
        /// </summary>
        object acanForm = null;
        /// <summary>
        /// customerStartId begins at int.MinValue, which is -2147483648, so from the start it is
        /// negative and differs from 0 and from any positive value.
        /// </summary>
        private int customerStartId = int.MinValue;
        /// <summary>
        /// changed, clickSave, ageChange, tarih and acilisTarih all start false, and the
        /// constructor sets none of them.
        /// </summary>
        bool changed = false;
        bool clickSave = false;
        /// <summary>
        /// oService is replaced in the constructor by the services whose SType is neither 3 nor 4,
        /// so services of type 3 end up in neither this list nor ExtraServiceTypes.
        /// </summary>
        List<ServiceType> oService = new List<ServiceType>();
        bool ageChange = false;
        bool tarih = false;
        bool acilisTarih = false;
        /// <summary>
        /// The constructor binds every reference list before the form is shown. It reads the shared
        /// lists on BelteTixMain, so those lists must already be loaded when the form is built.
        /// </summary>
        public OnlyTransferEdit()
        {
            // InitializeComponent runs first so that the binding sources and controls used below
            // exist before any DataSource is set on them.
            InitializeComponent();
            // SType is cast to int? before the comparison, so a null SType fails the == 4 test.
            // For example, a service with SType 4 is kept, while one with SType 3 or with no value
            // is dropped.
            ExtraServiceTypes = BelteTixMain.ServiceType.Where(p => ((int?)p.SType) == 4).ToList();
            bindingSourceExtraServiceType.DataSource = ExtraServiceTypes;
            // These binding sources take BelteTixMain's lists themselves rather than copies.
            // Adding or removing rows through them therefore changes the shared lists that the
            // rest of the program reads.
            MarketSource.DataSource = BelteTixMain.MarketList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            // The chained assignment stores the result of BelteTixMain.yetki(formName) in the
            // yetki field and binds that same list object to authorityBindingSource.
            authorityBindingSource.DataSource = yetki = BelteTixMain.yetki(formName);
            titleBindingSource.DataSource = BelteTixMain.TitleList;
            // Each hotel becomes a TransferChouseInfo whose Region is the name of the region whose
            // RecId equals the hotel's Region. When no region matches, FirstOrDefault yields null.
            // Every hotel scans the whole region list, so 200 hotels and 50 regions take up to
            // 10,000 comparisons.
            BelteTixMain.hotelList.ForEach(r => HotelList.Add(new TransferChouseInfo
            {
                RecId = r.RecId,
                Code = r.HotelCode,
                Name = r.HotelName,
                Region = BelteTixMain.regionList.Where(c => c.RecId == r.Region).Select(c => c.RegionName).FirstOrDefault()
            }));
            // Regions are copied into the same TransferChouseInfo shape as hotels, but Region is
            // not set, so it keeps its default on these entries.
            BelteTixMain.regionList.ForEach(r => RegionList.Add(new TransferChouseInfo
            {
                RecId = r.RecId,
                Code = r.RegionCode,
                Name = r.RegionName
            }));

            // RegionSource is bound to the region objects themselves, while RegionList holds
            // separate TransferChouseInfo copies, so a change to one is not seen in the other.
            countryBindingSource.DataSource = BelteTixMain.CountryList;
            RegionSource.DataSource = BelteTixMain.regionList;
            // This takes the shared flight list from BelteTixMain and does not build a filtered
            // copy, so the form sees the same flights as the rest of the program.
            oInfo = BelteTixMain.FlightList;
            // Because the comparison is done on int?, a null SType passes both != tests and lands
            // here. SType 1 or 2 also lands here. SType 3 is left out of both lists, and SType 4
            // goes only to ExtraServiceTypes.
            oService = BelteTixMain.ServiceType.Where(p => ((int?)p.SType) != 3 && ((int?)p.SType) != 4).ToList();
            ServiceSource.DataSource = oService;
            // FlightSourceRefresh is called after oInfo and ServiceSource are set, so if it reads
            // them it gets the shared flights and the filtered services rather than the empty
            // lists the fields began with.
            FlightSourceRefresh();

            // Three options are built with RecId 0, 1 and 2. Their text comes from kelimeKontrol
            // with this.Name as the key, so these words are looked up under the form's Name,
            // whereas the authority lookup uses formName.
            var remarkType = new List<ContractRemarkId>();
            remarkType.Add(new ContractRemarkId
            {
                RecId = 0,
                Remark = BelteTixMain.kelimeKontrol(this.Name, "Varsayılan", false)
            });
            remarkType.Add(new ContractRemarkId
            {
                RecId = 1,
                Remark = BelteTixMain.kelimeKontrol(this.Name, "Tüm kriterler", false)
            });
            remarkType.Add(new ContractRemarkId
            {
                RecId = 2,
                Remark = BelteTixMain.kelimeKontrol(this.Name, "Sadece bu Voucher içinde", false)
            });
            // The remark list is a local variable, so once the constructor ends it is reachable
            // only through trGroupBinding.
            trGroupBinding.DataSource = remarkType;
        }
        /// <summary>
        /// AcanForm does no checking. The setter accepts null or any object, and the getter returns
        /// whatever was last set, starting from null.
        /// </summary>
        public object AcanForm
        {
            set { acanForm = value; }
            get { return acanForm; }
        }

        /// <summary>
        /// components starts null. In the WinForms pattern this container collects components that
        /// are disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem2;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem4;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator2;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem5;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItem1;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageViewButtonItem2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtVoucher;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LookUpEdit yetkiKoduLookUpEdit;
        private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.GroupControl grpReservation;
        private DevExpress.XtraEditors.DateEdit dtStyEnd;
        private DevExpress.XtraEditors.DateEdit dtStyBeg;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.GroupControl grpKod;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraGrid.GridControl gridControl2;
        /// <summary>
        /// The three codeDefaultsBindingSource fields are separate binding sources, and the
        /// constructor body gives none of them a DataSource.
        /// </summary>
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        /// <summary>
        /// The constructor body does not assign ReservationBindingSource or CustomerBindingSource,
        /// so their contents depend on whatever later sets their DataSource.
        /// </summary>
        private System.Windows.Forms.BindingSource ReservationBindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit operatorSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        /// <summary>
        /// operatorBindingSource shares BelteTixMain.operatorList itself, so edits through it reach
        /// the shared operator list.
        /// </summary>
        private System.Windows.Forms.BindingSource operatorBindingSource;
        /// <summary>
        /// authorityBindingSource and the yetki field refer to one list object, so a change made
        /// through either is visible through the other.
        /// </summary>
        private System.Windows.Forms.BindingSource authorityBindingSource;
        private System.Windows.Forms.BindingSource CustomerBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        /// <summary>
        /// titleBindingSource and hotelBindingSource are bound to BelteTixMain's shared title and
        /// hotel lists, not to the TransferChouseInfo copies in HotelList.
        /// </summary>
        private System.Windows.Forms.BindingSource titleBindingSource;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraEditors.MemoEdit txtVoucherNot;
        private DevExpress.XtraEditors.SpinEdit spDay;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        /// <summary>
        /// countryBindingSource is bound to BelteTixMain.CountryList directly. countryId is a
        /// separate integer field that the constructor leaves at 0.
        /// </summary>
        private System.Windows.Forms.BindingSource countryBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        /// <summary>
        /// FlightArrSource and FlightDepSource are two distinct binding sources, and the
        /// constructor body does not assign a DataSource to either of them directly.
        /// </summary>
        private System.Windows.Forms.BindingSource FlightArrSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark4;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark5;
        private System.Windows.Forms.BindingSource FlightDepSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        /// <summary>
        /// gridView4 is a BandedGridView. The BandedGridColumn fields are the column type such a
        /// view uses, and they sit under GridBand headers such as gridBand1 and gridBand6 to
        /// gridBand8 instead of in one flat header row.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomerId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustomer5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrc1ID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrg1ID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrTransfer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepTransfer;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit5View;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit4View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName1;
        /// <summary>
        /// RegionSource is bound to the shared regionList, which is also the list the constructor
        /// scans to fill each hotel's Region name.
        /// </summary>
        private System.Windows.Forms.BindingSource RegionSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit6View;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrc4ID;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrg4ID;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId;
        private DevExpress.XtraGrid.Columns.GridColumn colToId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId1;
        private DevExpress.XtraGrid.Columns.GridColumn colToId1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcTransferType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgTransferType;
        /// <summary>
        /// ServiceSource is bound to oService, the filtered copy without types 3 and 4, so types 3
        /// and 4 do not appear in this source.
        /// </summary>
        private System.Windows.Forms.BindingSource ServiceSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketId;
        /// <summary>
        /// MarketSource is bound to BelteTixMain.MarketList itself, so market rows are shared with
        /// the rest of the program.
        /// </summary>
        private System.Windows.Forms.BindingSource MarketSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// A RepositoryItemPopupContainerEdit shows a PopupContainerControl as its drop-down, so
        /// popupContainerControl1 to 4, each with its own grid, radio group, panel and button, are
        /// declared in the shape of in-cell pickers.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// The constructor body does not assign ArrivalInfoBindingSource or
        /// DepartureInfoBindingSource, so they start with no data of their own.
        /// </summary>
        private System.Windows.Forms.BindingSource ArrivalInfoBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId2;
        private DevExpress.XtraGrid.Columns.GridColumn colToId2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private System.Windows.Forms.BindingSource DepartureInfoBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit3;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl3;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.RadioGroup radioGroup3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrToFlightId;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit4;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl4;
        private DevExpress.XtraGrid.GridControl gridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.RadioGroup radioGroup4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepToFlightId;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit5;
        /// <summary>
        /// ArrivalToSource and DepToSource are also left without a DataSource by the constructor
        /// body, unlike the hotel, region and service sources.
        /// </summary>
        private System.Windows.Forms.BindingSource ArrivalToSource;
        private System.Windows.Forms.BindingSource DepToSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrFreeTransfer;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepFreeTransfer;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraGrid.Columns.GridColumn colRegion;
        private DevExpress.XtraGrid.Columns.GridColumn colRegion1;
        private DevExpress.XtraGrid.Columns.GridColumn colRegion2;
        private DevExpress.XtraGrid.Columns.GridColumn colRegion3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDeleted;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtraServicesArr;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtraServicesDep;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtraServicesSub;
        /// <summary>
        /// popupExtraService is a PopupContainerControl declared next to gridControl6, gridView11
        /// and bindingSourceExtraService, and the constructor body does not assign
        /// bindingSourceExtraService.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupExtraService;
        private DevExpress.XtraGrid.GridControl gridControl6;
        private System.Windows.Forms.BindingSource bindingSourceExtraService;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colArrDep;
        private DevExpress.XtraGrid.Columns.GridColumn colServiceTypeId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        /// <summary>
        /// bindingSourceExtraServiceType is bound to ExtraServiceTypes, the SType 4 copy, so the
        /// services it offers do not overlap with those in ServiceSource.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceExtraServiceType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleted1;
        /// <summary>
        /// Directionsbinding gets no DataSource in the constructor body.
        /// </summary>
        private System.Windows.Forms.BindingSource Directionsbinding;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrSeat;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepSeat;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        /// <summary>
        /// trGroupBinding receives the three-entry remark list with RecId 0 to 2 that the
        /// constructor builds from kelimeKontrol text.
        /// </summary>
        private System.Windows.Forms.BindingSource trGroupBinding;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LookUpEdit trGroupLookUp;
    }
}
