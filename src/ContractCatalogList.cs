/*
 * Loads contract catalog rows from the remote client for a set of filters and shows them in a grid
 * that can be exported. The constructor binds the filter lookups to shared lists on BelteTixMain
 * and fills several small fixed lists that pair a number with a text. When the search button is
 * clicked, its handler reads each filter editor into a new ContractCatalogRequest and shows a wait
 * form. It then calls GetContractCatalogInfo, derives CatalogAmount on rows with a positive
 * percentage and binds the rows to the result source. The public request and response fields hold
 * the last search, and each search replaces both. Two bar buttons export gridControl1 as xls or
 * pdf, and Escape closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit;
using Renlator.Library;
using DevExpress.XtraLayout;

namespace BelteTix
{
    #region << ContractCatalogList : Form >>

    /// <summary>
    ///  ContractCatalogList
    /// </summary>
   public partial class ContractCatalogList : Form
    {
        #region <| Controls |>

        /// <summary>
        /// Designer-built controls and binding sources follow. All of them stay null until
        /// InitializeComponent runs in the constructor, so no code may touch them before that call.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        /// <summary>
        /// No handler for this button or for btnCancel appears among the methods here, so their
        /// behaviour is decided wherever their events are wired.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnExcelImport;
        private DevExpress.XtraBars.BarButtonItem btnCancel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        /// <summary>
        /// Operator filter. Its EditValue becomes request.OperatorId when a search runs.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        /// <summary>
        /// Market filter, read into request.MarketId by the search handler.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        /// <summary>
        /// Search button. Its Click handler, simpleButton1_Click, builds the request, calls the
        /// service and fills the result source.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Hotel filter, read into request.HotelId. Its lookup list comes from HotelSource, which
        /// the constructor binds to BelteTixMain.hotelList.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName2;
        /// <summary>
        /// Result grid. Both export handlers pass this control, not gridControl4, to
        /// Export2AnyDocument.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private System.Windows.Forms.BindingSource MarketSource;
        private System.Windows.Forms.BindingSource HotelSource;
        private System.Windows.Forms.BindingSource SeasonbindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Season filter, read into request.SeasonId.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId6;
        private System.Windows.Forms.BindingSource GroupSource;
        /// <summary>
        /// Operator group filter, read into request.OperatorGroupId.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit8;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        /// <summary>
        /// Bound in the constructor to the request object that exists when the form is built. Later
        /// searches create new request objects and do not rebind this source.
        /// </summary>
        private System.Windows.Forms.BindingSource CatalogRequestSource;
        /// <summary>
        /// Receives the response list at the end of every successful search, replacing the list
        /// from the previous one.
        /// </summary>
        private System.Windows.Forms.BindingSource contractCatalogResponseBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colCombine;
        private DevExpress.XtraGrid.Columns.GridColumn colContractRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colCtype;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId;
        private DevExpress.XtraGrid.Columns.GridColumn colNighting;
        private DevExpress.XtraGrid.Columns.GridColumn colReward;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colSeasonId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        /// <summary>
        /// Bound to BelteTixMain.currencyList in the constructor, like the other shared-list
        /// sources.
        /// </summary>
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        /// <summary>
        /// KatkiTurSource and KdvSource get fixed in-memory lists from the constructor, not shared
        /// lists.
        /// </summary>
        private System.Windows.Forms.BindingSource KatkiTurSource;
        private System.Windows.Forms.BindingSource KdvSource;
        private DevExpress.XtraGrid.Columns.GridColumn colVatType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupRemark;
        /// <summary>
        /// barButtonItem1 and barButtonItem2 hold the two export commands, xls and pdf, handled at
        /// the end of the class.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        /// <summary>
        /// Filled in the constructor with a two-entry fixed list.
        /// </summary>
        private System.Windows.Forms.BindingSource KarsilikSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        /// <summary>
        /// Buy/sale choice. The handler sends its selected position, cast to byte, as
        /// request.BuySale.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rdBuySale;
        private DevExpress.XtraGrid.Columns.GridColumn colBuySale;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.Windows.Forms.BindingSource ReserDetailbindingSource;
        private System.Windows.Forms.BindingSource SubregionSource;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLock;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleLock;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservation2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn13;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheckinDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheckOutDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBoardId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservationType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit47;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBalloon;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOptionDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSubRegionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit40;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRegionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit41;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMainRegionId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit42;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMarketId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit43;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperatorGroupId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit44;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrderNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRoomTypeId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdult;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChild;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaby;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bndTotalPax;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colbndAmount1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn16;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colbndBuyAmount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyContractCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit37;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleContractCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit48;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuySaleDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalTransferPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalTransferCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit38;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyHotelExtraPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleHotelExtraPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyHotelExtraCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit36;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyPacketExtraPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSalePacketExtraPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyPacketExtraCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit39;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHtConfirme;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit45;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHtConfirmeDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOpConfirme;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit46;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOpConfirmeDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAuthority2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode22;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode32;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCompanyId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit57;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservation1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordUser1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateUser1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colB2bUserCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateDate1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn18;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWebHotelRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPacketRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSalePacketRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyInvoiceDifference;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyInvoiceCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit49;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleInvoiceDifference;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleInvoiceCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit50;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleCaclUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleCalcDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyCaclUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyCaclDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleDueDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyDueDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit31;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        /// <summary>
        /// BoardbindingSource gets BelteTixMain.BoardList. ResTypeSource and HotelConfirmeSource
        /// get fixed lists built in the constructor.
        /// </summary>
        private System.Windows.Forms.BindingSource BoardbindingSource;
        private System.Windows.Forms.BindingSource ResTypeSource;
        private System.Windows.Forms.BindingSource HotelConfirmeSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Its selected position, cast to byte, becomes request.IsUsed.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraGrid.Columns.GridColumn colIsUsed;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        /// <summary>
        /// Its Checked flag is sent unchanged as request.IsReservationPrice.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chBuyPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colReservationAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyDiscount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleDiscount;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        /// <summary>
        /// Hotel group filter, read into request.HotelGroupId.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit OtelGrplookUpEdit1;
        /// <summary>
        /// Main region filter, read into request.MainRegionId.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit11;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.LabelControl labelControl52;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        /// <summary>
        /// Subregion filter, read into request.SubRegionId.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit9;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        /// <summary>
        /// Region filter, read into request.RegionId.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit10;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn colAccommodationDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colPricePeriod;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraGrid.Columns.GridColumn colCatalogAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colCollectAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrivatePrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand17;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand18;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand19;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCatalogAmount1;
        private DevExpress.XtraGrid.Columns.GridColumn colBuyKb;
        /// <summary>
        /// Container for components that need disposing; it starts as null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

         #region <| Constructor |>

   /// <summary>
   /// Builds the controls, then gives every lookup and binding source its data, so the form is
   /// ready to search as soon as it is shown.
   /// </summary>
   public ContractCatalogList()
        {
            // Must come first. It creates the binding sources assigned below, and setting
            // DataSource on a null field would throw.
            InitializeComponent();

            // These lookups bind directly to the shared lists held on BelteTixMain, so this form
            // shows whatever those lists contain when it is built. They must already be filled
            // before the form is created, or the lookups start out empty.
            SeasonbindingSource.DataSource = BelteTixMain.SeasonList;
            HotelSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            MarketSource.DataSource = BelteTixMain.MarketList;
            GroupSource.DataSource = BelteTixMain.OperatorPriceGroupList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            SubregionSource.DataSource = BelteTixMain.SubregionList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            BoardbindingSource.DataSource = BelteTixMain.BoardList;
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            // Field initializers run before the constructor body. This source is therefore bound
            // to the request created by the field initializer, not to any request a later search
            // creates.
            CatalogRequestSource.DataSource = request;

            // The RecId values 1 to 8 are the keys that the grid's contribution-type lookup shows
            // text for. Changing a number changes which text appears for rows that already hold
            // that key. Each display text is passed through BelteTixMain.kelimeKontrol together
            // with this form's name. Only the first entry passes the extra false argument.
            List<ContractRemarkId> lstKatkiTur = new List<ContractRemarkId>();
                   lstKatkiTur.Add(new ContractRemarkId()
                       {RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "KB", false)});
                   lstKatkiTur.Add(new ContractRemarkId()
                       {RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "Operasyon katkı Payı")}); 
                   lstKatkiTur.Add(new ContractRemarkId()
                       {RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "Reklam Katkı Payı")});
                   lstKatkiTur.Add(new ContractRemarkId()
                       {RecId = 4, Remark = BelteTixMain.kelimeKontrol(this.Name, "Katalog")});
                   lstKatkiTur.Add(new ContractRemarkId()
                       {RecId = 5, Remark = BelteTixMain.kelimeKontrol(this.Name, "Free Room")});
                   lstKatkiTur.Add(new ContractRemarkId()
                       {RecId = 6, Remark = BelteTixMain.kelimeKontrol(this.Name, "Performans primi")});
                   lstKatkiTur.Add(new ContractRemarkId()
                       {RecId = 7, Remark = BelteTixMain.kelimeKontrol(this.Name, "Targeted KB")});
                   lstKatkiTur.Add(new ContractRemarkId()
                       {RecId = 8, Remark = BelteTixMain.kelimeKontrol(this.Name, "Marketing")});
                   // Assigned once all eight entries are in the list, so the source has every key
                   // from the first binding.
                   KatkiTurSource.DataSource = lstKatkiTur;

            // Two fixed entries, RecId 1 and 2. Unlike the list above, their texts are set as
            // written and are not passed through kelimeKontrol.
            List<ContractRemarkId> lstKdv = new List<ContractRemarkId>();
                   

                   lstKdv.Add(new ContractRemarkId()
                       {RecId = 1, Remark = "Hariç"});
                   lstKdv.Add(new ContractRemarkId()
                       {RecId = 2, Remark = "Dahil"}); 
                   KdvSource.DataSource = lstKdv;

            // Same pattern: two fixed entries keyed 1 and 2, with texts set as written.
            List<ContractRemarkId> lstKarsilik = new List<ContractRemarkId>();


                   lstKarsilik.Add(new ContractRemarkId()
                   { RecId = 1, Remark = "Faturadan" });
                   lstKarsilik.Add(new ContractRemarkId()
                   { RecId = 2, Remark = "konaklamadan" });
                   KarsilikSource.DataSource = lstKarsilik;


                   // Five fixed entries keyed 1 to 5, also set as written rather than passed
                   // through kelimeKontrol.
                   List<ContractRemarkId> lstHotelConfirme = new List<ContractRemarkId>();
                   lstHotelConfirme.Add(new ContractRemarkId()
                   { RecId = 1, Remark = "Evet" });
                   lstHotelConfirme.Add(new ContractRemarkId()
                   { RecId = 2, Remark = "hayır" });
                   lstHotelConfirme.Add(new ContractRemarkId()
                   { RecId = 3, Remark = "Beklemede" });
                   lstHotelConfirme.Add(new ContractRemarkId()
                   { RecId = 4, Remark = "Gönderildi" });
                   lstHotelConfirme.Add(new ContractRemarkId()
                   { RecId = 5, Remark = "Gönderilmedi" });
                   // ToList makes a new list, so the source holds a copy. Entries added to
                   // lstHotelConfirme after this line would not reach the source.
                   HotelConfirmeSource.DataSource = lstHotelConfirme.ToList();

                   // Three fixed entries keyed 1 to 3. This list is assigned directly, without the
                   // copy used just above.
                   List<ContractRemarkId> lstResType = new List<ContractRemarkId>();
                   lstResType.Add(new ContractRemarkId()
                   { RecId = 1, Remark = "Yeni" });
                   lstResType.Add(new ContractRemarkId()
                   { RecId = 2, Remark = "Değişiklik" });
                   lstResType.Add(new ContractRemarkId()
                   { RecId = 3, Remark = "iptal" });
                   ResTypeSource.DataSource = lstResType;
        }
        #endregion

        #region << ContractCatalogList_KeyDown >>
        /// <summary> ContractCatalogList_KeyDown </summary>
        private void ContractCatalogList_KeyDown(object sender, KeyEventArgs e)
        {
            // Reacts to Escape only; every other key passes through untouched. No save or confirm
            // step runs, so the current results are simply discarded with the form.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
        #endregion
     
        /// <summary>
        /// Starts as an empty request so the constructor can bind CatalogRequestSource to it. Each
        /// search assigns a new instance, so code holding an earlier reference sees none of the
        /// later filter values.
        /// </summary>
        public ContractCatalogRequest request = new ContractCatalogRequest();

        /// <summary>
        /// Empty until the first search. After that it holds the list the service returned, with
        /// CatalogAmount already derived where CPercent is positive.
        /// </summary>
        public List<ContractCatalogResponse> response = new List<ContractCatalogResponse>();

        /// <summary>
        /// Runs the search: reads the filter editors into a request, fetches rows while a wait form
        /// shows, derives catalog amounts and hands the rows to the result binding source.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Commits any pending edit on CatalogRequestSource before the request field is
            // reassigned. The values actually sent are read from the editors below, not taken from
            // that bound object.
            CatalogRequestSource.EndEdit();

            // A fresh object on every click, so no filter value from the previous search carries
            // over.
            request = new ContractCatalogRequest();
            // Convert.ToInt32 returns 0 for a null EditValue, so an empty lookup sends 0 for that
            // id. A value that cannot be converted throws here, before the wait form is shown and
            // before the service is called.
            request.HotelId = Convert.ToInt32(searchLookUpEdit1.EditValue);
            request.SeasonId = Convert.ToInt32(searchLookUpEdit3.EditValue);
            request.MarketId = Convert.ToInt32(searchLookUpEdit7.EditValue);
            request.OperatorGroupId = Convert.ToInt32(searchLookUpEdit8.EditValue);
            request.OperatorId = Convert.ToInt32(searchLookUpEdit4.EditValue);
            // Sends the position of the selected item, not its value. For example, the first item
            // sends 0 and the second sends 1. With nothing selected, SelectedIndex is -1, which
            // this cast turns into 255 in the default unchecked context.
            request.BuySale = (byte)rdBuySale.SelectedIndex;
            // Follows the same position rule as BuySale, including the 255 result when no item is
            // selected.
            request.IsUsed = (byte)radioGroup1.SelectedIndex;
            // Sent as a plain bool; unlike the radio groups, there is no position-to-number step.
            request.IsReservationPrice = chBuyPrice.Checked;
            request.SubRegionId = Convert.ToInt32(searchLookUpEdit9.EditValue);
            request.RegionId = Convert.ToInt32(searchLookUpEdit10.EditValue);
            request.MainRegionId = Convert.ToInt32(searchLookUpEdit11.EditValue);
            request.HotelGroupId = Convert.ToInt32(OtelGrplookUpEdit1.EditValue);

            // Opens the wait form only when none is visible, so a search started while one is
            // already showing does not try to open a second.
            if (BelteTixMain.Splash.IsSplashFormVisible == false)
                BelteTixMain.Splash.ShowWaitForm();

            // The try/finally makes the wait form close even when the service call or the amount
            // loop throws. The exception still reaches the caller, and the result source keeps its
            // previous list because the assignment at the end of the try is skipped.
            try
            {

            // Replaces the response field before any row is processed. If the loop below throws,
            // the field already holds the new list while the result source still holds the old
            // one. A null result would make the loop throw.
            response = BelteTixMain.rClient.GetContractCatalogInfo(request);

            // Changes the returned rows in place before they are bound, so nothing has to be
            // refreshed afterwards to show the derived amounts.
            foreach(ContractCatalogResponse item in response)
            {
                // Rows whose CPercent is null, zero or negative keep whatever CatalogAmount the
                // service sent. Otherwise the amount is ReservationAmount divided by 100, times
                // CPercent, rounded to two places with halves away from zero; a null
                // ReservationAmount counts as 0. For example, 1500 with CPercent 12 gives 15 × 12
                // = 180.
                if (item.CPercent > 0)
                    item.CatalogAmount = Math.Round((item.ReservationAmount.GetValueOrDefault() / 100) * item.CPercent.GetValueOrDefault(), 2, MidpointRounding.AwayFromZero);
            }
            // Assigned only after the loop, so anything bound to this source reads the derived
            // amounts from the start instead of seeing them change later.
            contractCatalogResponseBindingSource.DataSource = response;
            }
            finally
            {
            // Closes any visible wait form, including one that was already open before this click.
            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Excel export of the result grid.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes the "xls" format name and gridControl1 to Export2AnyDocument. The exported
            // content follows whatever rows and layout the grid holds when the button is clicked,
            // so a search should run first.
            this.Export2AnyDocument("xls",gridControl1);
        }

        /// <summary>
        /// PDF export of the same result grid.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same call as the Excel export, but with the "pdf" format name; both exports always
            // use gridControl1.
            this.Export2AnyDocument("pdf", gridControl1);
        }
    }
    #endregion

}
