// The designer part of OnlyTransferEdit: it creates the controls the other
// parts declare, joins grids, views, columns, bars and bindings, and wires the handlers they hold.
namespace BelteTix
{
    partial class OnlyTransferEdit
    {
        /// <summary>
        /// Creates the card's controls, binds booking fields and guests to
        /// ReservationBindingSource, lays them out and hooks up their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backstageViewTabItem1 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem2 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewItemSeparator1 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.backstageViewTabItem4 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewItemSeparator2 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            this.backstageViewTabItem5 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewButtonItem1 = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.backstageViewButtonItem2 = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtVoucher = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.code1TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.code2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.code3TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.code1LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code2LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.yetkiKoduLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.code3LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grpReservation = new DevExpress.XtraEditors.GroupControl();
            this.dtStyEnd = new DevExpress.XtraEditors.DateEdit();
            this.dtStyBeg = new DevExpress.XtraEditors.DateEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.grpKod = new DevExpress.XtraEditors.GroupControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.codeDefaultsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.ReservationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.operatorSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOperatorCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.authorityBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CustomerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.titleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.txtVoucherNot = new DevExpress.XtraEditors.MemoEdit();
            this.spDay = new DevExpress.XtraEditors.SpinEdit();
            this.repositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.countryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.FlightArrSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemSearchLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.repositoryItemSearchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemSearchLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFlightCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlightCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FlightDepSource = new System.Windows.Forms.BindingSource(this.components);
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.colCustomer = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCustomer1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCustomer2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCustomer3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCustomer4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCustomerId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRecId1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCustomer5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSrc1ID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTrg1ID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colArrTransfer = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepTransfer = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemSearchLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHotelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHotelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.repositoryItemSearchLookUpEdit5View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemSearchLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.repositoryItemSearchLookUpEdit4View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHotelCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHotelName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RegionSource = new System.Windows.Forms.BindingSource(this.components);
            this.colRegionCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.repositoryItemSearchLookUpEdit6View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRegionCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegionName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSrc4ID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colTrg4ID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colFromId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colToId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colFromId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colToId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.colSrcTransferType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTrgTransferType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.ServiceSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemGridLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemLookUpEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colMarketId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MarketSource = new System.Windows.Forms.BindingSource(this.components);
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.radioGroup2 = new DevExpress.XtraEditors.RadioGroup();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.ArrivalInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFromId2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colToId2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPopupContainerEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl2 = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.DepartureInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemPopupContainerEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl3 = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridControl4 = new DevExpress.XtraGrid.GridControl();
            this.gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup3 = new DevExpress.XtraEditors.RadioGroup();
            this.colArrToFlightId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPopupContainerEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl4 = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridControl5 = new DevExpress.XtraGrid.GridControl();
            this.gridView10 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup4 = new DevExpress.XtraEditors.RadioGroup();
            this.colDepToFlightId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPopupContainerEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.ArrivalToSource = new System.Windows.Forms.BindingSource(this.components);
            this.DepToSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit14 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit15 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit16 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colArrFreeTransfer = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colDepFreeTransfer = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.colArrRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            this.colRegion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegion1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegion2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegion3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeleted = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colExtraServicesArr = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colExtraServicesDep = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colExtraServicesSub = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.popupExtraService = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridControl6 = new DevExpress.XtraGrid.GridControl();
            this.bindingSourceExtraService = new System.Windows.Forms.BindingSource(this.components);
            this.gridView11 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArrDep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colServiceTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit19 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSourceExtraServiceType = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit17 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit18 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.barButtonItem20 = new DevExpress.XtraBars.BarButtonItem();
            this.colDeleted1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Directionsbinding = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit20 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colArrSeat = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepSeat = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.trGroupBinding = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.trGroupLookUp = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReservationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authorityBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightArrSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightDepSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit5View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit4View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegionSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit6View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarketSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArrivalInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepartureInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArrivalToSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepToSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceExtraService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceExtraServiceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Directionsbinding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trGroupBinding)).BeginInit();
            // the lists the screen's code fills (its constructor, Load or buttons), joined to the lookups that pick from them
            this.code1LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource;
            this.code1LookUpEdit.Properties.ValueMember = "Code";
            this.code1LookUpEdit.Properties.DisplayMember = "Remark";
            this.code2LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource1;
            this.code2LookUpEdit.Properties.ValueMember = "Code";
            this.code2LookUpEdit.Properties.DisplayMember = "Remark";
            this.code3LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource2;
            this.code3LookUpEdit.Properties.ValueMember = "Code";
            this.code3LookUpEdit.Properties.DisplayMember = "Remark";
            // barManager1
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar3 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barButtonItem1, this.barButtonItem6, this.barButtonItem7, this.barButtonItem8, this.barButtonItem3, this.barButtonItem4, this.barButtonItem9, this.barCheckItem1, this.barButtonItem10, this.barButtonItem11, this.barButtonItem12, this.barButtonItem13, this.barButtonItem14, this.barButtonItem15, this.barButtonItem16, this.barButtonItem17, this.barButtonItem2, this.barButtonItem5, this.barButtonItem18, this.barButtonItem19, this.barButtonItem20 });
            this.bar3.BarName = "Tools";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem18), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem20), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem19) });
            this.bar3.Text = "Tools";
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem20) });
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu2.Manager = this.barManager1;
            this.popupMenu2.Name = "popupMenu2";
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager1;
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem6.Id = 1;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem7.Id = 2;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem8.Id = 3;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem3.Id = 4;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem4.Id = 5;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem9.Id = 6;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barCheckItem1.Id = 7;
            this.barCheckItem1.Name = "barCheckItem1";
            this.barButtonItem10.Id = 8;
            this.barButtonItem10.Name = "barButtonItem10";
            this.barButtonItem11.Id = 9;
            this.barButtonItem11.Name = "barButtonItem11";
            this.barButtonItem12.Id = 10;
            this.barButtonItem12.Name = "barButtonItem12";
            this.barButtonItem13.Id = 11;
            this.barButtonItem13.Name = "barButtonItem13";
            this.barButtonItem14.Id = 12;
            this.barButtonItem14.Name = "barButtonItem14";
            this.barButtonItem15.Id = 13;
            this.barButtonItem15.Name = "barButtonItem15";
            this.barButtonItem16.Id = 14;
            this.barButtonItem16.Name = "barButtonItem16";
            this.barButtonItem17.Id = 15;
            this.barButtonItem17.Name = "barButtonItem17";
            this.barButtonItem2.Id = 16;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem5.Id = 17;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem18.Id = 18;
            this.barButtonItem18.Name = "barButtonItem18";
            this.barButtonItem19.Id = 19;
            this.barButtonItem19.Name = "barButtonItem19";
            this.barButtonItem20.Id = 20;
            this.barButtonItem20.Name = "barButtonItem20";
            this.barManager1.MaxItemId = 21;
            // gridControl2
            this.CustomerBindingSource.DataSource = this.ReservationBindingSource;
            this.CustomerBindingSource.DataMember = "OnlyTransferCustomers";
            this.gridControl2.DataSource = this.CustomerBindingSource;
            this.gridControl2.MainView = this.gridView4;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView2, this.searchLookUpEdit1View, this.gridView5, this.gridView4, this.gridView7 });
            this.gridControl2.Name = "gridControl2";
            // gridControl1
            this.gridControl1.DataSource = this.ArrivalInfoBindingSource;
            this.gridControl1.MainView = this.gridView6;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView6 });
            this.gridControl1.Name = "gridControl1";
            // gridControl3
            this.gridControl3.DataSource = this.DepartureInfoBindingSource;
            this.gridControl3.MainView = this.gridView8;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView8 });
            this.gridControl3.Name = "gridControl3";
            // gridControl4
            this.gridControl4.DataSource = this.ArrivalToSource;
            this.gridControl4.MainView = this.gridView9;
            this.gridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView9 });
            this.gridControl4.Name = "gridControl4";
            // gridControl5
            this.gridControl5.DataSource = this.DepToSource;
            this.gridControl5.MainView = this.gridView10;
            this.gridControl5.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView10 });
            this.gridControl5.Name = "gridControl5";
            // gridControl6
            this.gridControl6.DataSource = this.bindingSourceExtraService;
            this.gridControl6.MainView = this.gridView11;
            this.gridControl6.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView11 });
            this.gridControl6.Name = "gridControl6";
            // gridView1
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colRemark, this.colCode });
            this.gridView1.Name = "gridView1";
            // gridView2
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colRemark1, this.gridColumn1 });
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            // gridView3
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colRemark2, this.gridColumn2 });
            this.gridView3.Name = "gridView3";
            // searchLookUpEdit1View
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colOperatorCode, this.colOperatorName });
            this.searchLookUpEdit1View.GridControl = this.gridControl2;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            // repositoryItemSearchLookUpEdit1View
            this.repositoryItemSearchLookUpEdit1View.Name = "repositoryItemSearchLookUpEdit1View";
            this.repositoryItemSearchLookUpEdit1.PopupView = this.repositoryItemSearchLookUpEdit1View;
            this.repositoryItemSearchLookUpEdit1.ShowAddNewButton = true;
            this.repositoryItemSearchLookUpEdit2.ShowAddNewButton = true;
            // gridView5
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colFlightCode, this.colRemark4, this.colFlightCode1, this.colRemark5 });
            this.gridView5.GridControl = this.gridControl2;
            this.gridView5.Name = "gridView5";
            // gridView4
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { this.colCustomer, this.colCustomer1, this.colCustomer2, this.colCustomer3, this.colCustomerId, this.colRecId1, this.colCustomer5, this.colSrc1ID, this.colTrg1ID, this.colArrTransfer, this.colDepTransfer, this.colSrc4ID, this.colTrg4ID, this.colSrcTransferType, this.colTrgTransferType, this.bandedGridColumn1, this.colArrToFlightId, this.colDepToFlightId, this.colArrFreeTransfer, this.colDepFreeTransfer, this.colArrRemark, this.colDepRemark, this.colDeleted, this.colExtraServicesArr, this.colExtraServicesDep, this.colExtraServicesSub, this.colArrSeat, this.colDepSeat });
            this.gridView4.GridControl = this.gridControl2;
            this.gridView4.Name = "gridView4";
            // gridView7
            this.gridView7.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colHotelCode, this.colHotelName });
            this.gridView7.GridControl = this.gridControl2;
            this.gridView7.Name = "gridView7";
            // repositoryItemSearchLookUpEdit5View
            this.repositoryItemSearchLookUpEdit5View.Name = "repositoryItemSearchLookUpEdit5View";
            this.repositoryItemSearchLookUpEdit5.PopupView = this.repositoryItemSearchLookUpEdit5View;
            // repositoryItemSearchLookUpEdit4View
            this.repositoryItemSearchLookUpEdit4View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colHotelCode1, this.colHotelName1, this.colRegionCode, this.colRegionName });
            this.repositoryItemSearchLookUpEdit4View.Name = "repositoryItemSearchLookUpEdit4View";
            this.repositoryItemSearchLookUpEdit4.PopupView = this.repositoryItemSearchLookUpEdit4View;
            // repositoryItemSearchLookUpEdit6View
            this.repositoryItemSearchLookUpEdit6View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colRegionCode1, this.colRegionName1, this.colFromId, this.colToId, this.colFromId1, this.colToId1 });
            this.repositoryItemSearchLookUpEdit6View.Name = "repositoryItemSearchLookUpEdit6View";
            this.repositoryItemSearchLookUpEdit6.PopupView = this.repositoryItemSearchLookUpEdit6View;
            // repositoryItemGridLookUpEdit1View
            this.repositoryItemGridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colCode1, this.colRemark6 });
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1.PopupView = this.repositoryItemGridLookUpEdit1View;
            // repositoryItemGridLookUpEdit2View
            this.repositoryItemGridLookUpEdit2View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colCode2, this.colRemark7, this.colMarketId });
            this.repositoryItemGridLookUpEdit2View.Name = "repositoryItemGridLookUpEdit2View";
            this.repositoryItemGridLookUpEdit2.PopupView = this.repositoryItemGridLookUpEdit2View;
            // gridView6
            this.gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colCode3, this.colName, this.colFromId2, this.colToId2, this.colRegion3 });
            this.gridView6.GridControl = this.gridControl1;
            this.gridView6.Name = "gridView6";
            // gridView8
            this.gridView8.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn3, this.gridColumn4, this.gridColumn5, this.gridColumn6, this.colRegion2 });
            this.gridView8.GridControl = this.gridControl3;
            this.gridView8.Name = "gridView8";
            // gridView9
            this.gridView9.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn7, this.gridColumn8, this.gridColumn9, this.gridColumn10, this.colRegion });
            this.gridView9.GridControl = this.gridControl4;
            this.gridView9.Name = "gridView9";
            // gridView10
            this.gridView10.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn11, this.gridColumn12, this.gridColumn13, this.gridColumn14, this.colRegion1 });
            this.gridView10.GridControl = this.gridControl5;
            this.gridView10.Name = "gridView10";
            // gridView11
            this.gridView11.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colRecId, this.colArrDep, this.colServiceTypeId, this.colDeleted1 });
            this.gridView11.GridControl = this.gridControl6;
            this.gridView11.Name = "gridView11";
            this.gridView4.Bands.Add(this.gridBand6);
            this.gridView4.Bands.Add(this.gridBand7);
            this.gridView4.Bands.Add(this.gridBand8);
            this.gridView4.Bands.Add(this.gridBand1);
            this.colRemark.Caption = "Remark";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 0;
            this.colCode.Caption = "Code";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 1;
            this.colRemark1.Caption = "Remark";
            this.colRemark1.FieldName = "Remark";
            this.colRemark1.Name = "colRemark1";
            this.colRemark1.Visible = true;
            this.colRemark1.VisibleIndex = 0;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.colRemark2.Caption = "Remark2";
            this.colRemark2.FieldName = "Remark2";
            this.colRemark2.Name = "colRemark2";
            this.colRemark2.Visible = true;
            this.colRemark2.VisibleIndex = 0;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.colOperatorCode.Caption = "OperatorCode";
            this.colOperatorCode.FieldName = "OperatorCode";
            this.colOperatorCode.Name = "colOperatorCode";
            this.colOperatorCode.Visible = true;
            this.colOperatorCode.VisibleIndex = 0;
            this.colOperatorName.Caption = "OperatorName";
            this.colOperatorName.FieldName = "OperatorName";
            this.colOperatorName.Name = "colOperatorName";
            this.colOperatorName.Visible = true;
            this.colOperatorName.VisibleIndex = 1;
            this.colFlightCode.Caption = "FlightCode";
            this.colFlightCode.FieldName = "FlightCode";
            this.colFlightCode.Name = "colFlightCode";
            this.colFlightCode.Visible = true;
            this.colFlightCode.VisibleIndex = 0;
            this.colRemark4.Caption = "Remark";
            this.colRemark4.FieldName = "Remark";
            this.colRemark4.Name = "colRemark4";
            this.colRemark4.Visible = true;
            this.colRemark4.VisibleIndex = 1;
            this.colFlightCode1.Caption = "FlightCode";
            this.colFlightCode1.FieldName = "FlightCode";
            this.colFlightCode1.Name = "colFlightCode1";
            this.colFlightCode1.Visible = true;
            this.colFlightCode1.VisibleIndex = 2;
            this.colRemark5.Caption = "Remark";
            this.colRemark5.FieldName = "Remark";
            this.colRemark5.Name = "colRemark5";
            this.colRemark5.Visible = true;
            this.colRemark5.VisibleIndex = 3;
            this.colCustomer.Caption = "Customer";
            this.colCustomer.FieldName = "Customer.Titler";
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.Visible = true;
            this.colCustomer.VisibleIndex = 0;
            this.colCustomer1.Caption = "Customer1";
            this.colCustomer1.FieldName = "Customer.FirstName";
            this.colCustomer1.Name = "colCustomer1";
            this.colCustomer1.Visible = true;
            this.colCustomer1.VisibleIndex = 1;
            this.colCustomer2.Caption = "Customer";
            this.colCustomer2.FieldName = "Customer.LastName";
            this.colCustomer2.Name = "colCustomer2";
            this.colCustomer2.Visible = true;
            this.colCustomer2.VisibleIndex = 2;
            this.colCustomer3.Caption = "Customer";
            this.colCustomer3.FieldName = "Customer.BirthDate";
            this.colCustomer3.Name = "colCustomer3";
            this.colCustomer3.Visible = true;
            this.colCustomer3.VisibleIndex = 3;
            this.colCustomer4.Caption = "Customer";
            this.colCustomer4.FieldName = "Customer";
            this.colCustomer4.Name = "colCustomer4";
            this.colCustomerId.Caption = "CustomerId";
            this.colCustomerId.FieldName = "CustomerId";
            this.colCustomerId.Name = "colCustomerId";
            this.colCustomerId.Visible = true;
            this.colCustomerId.VisibleIndex = 5;
            this.colRecId1.Caption = "RecId";
            this.colRecId1.FieldName = "RecId";
            this.colRecId1.Name = "colRecId1";
            this.colRecId1.Visible = true;
            this.colRecId1.VisibleIndex = 6;
            this.colCustomer5.Caption = "Customer";
            this.colCustomer5.FieldName = "Customer.Country";
            this.colCustomer5.Name = "colCustomer5";
            this.colCustomer5.Visible = true;
            this.colCustomer5.VisibleIndex = 7;
            this.colSrc1ID.Caption = "Src1ID";
            this.colSrc1ID.FieldName = "ArrFromFlightId";
            this.colSrc1ID.Name = "colSrc1ID";
            this.colSrc1ID.Visible = true;
            this.colSrc1ID.VisibleIndex = 8;
            this.colTrg1ID.Caption = "Trg1ID";
            this.colTrg1ID.FieldName = "DepFromFlightId";
            this.colTrg1ID.Name = "colTrg1ID";
            this.colTrg1ID.Visible = true;
            this.colTrg1ID.VisibleIndex = 9;
            this.colArrTransfer.Caption = "ArrTransfer";
            this.colArrTransfer.FieldName = "ArrTransfer";
            this.colArrTransfer.Name = "colArrTransfer";
            this.colArrTransfer.Visible = true;
            this.colArrTransfer.VisibleIndex = 10;
            this.colDepTransfer.Caption = "DepTransfer";
            this.colDepTransfer.FieldName = "DepTransfer";
            this.colDepTransfer.Name = "colDepTransfer";
            this.colDepTransfer.Visible = true;
            this.colDepTransfer.VisibleIndex = 11;
            this.colSrc4ID.Caption = "Src4ID";
            this.colSrc4ID.FieldName = "ArrTransferDate";
            this.colSrc4ID.Name = "colSrc4ID";
            this.colSrc4ID.Visible = true;
            this.colSrc4ID.VisibleIndex = 12;
            this.colTrg4ID.Caption = "Trg4ID";
            this.colTrg4ID.FieldName = "DepTransferDate";
            this.colTrg4ID.Name = "colTrg4ID";
            this.colTrg4ID.Visible = true;
            this.colTrg4ID.VisibleIndex = 13;
            this.colSrcTransferType.Caption = "SrcTransferType";
            this.colSrcTransferType.FieldName = "ArrTransferType";
            this.colSrcTransferType.Name = "colSrcTransferType";
            this.colSrcTransferType.Visible = true;
            this.colSrcTransferType.VisibleIndex = 14;
            this.colTrgTransferType.Caption = "TrgTransferType";
            this.colTrgTransferType.FieldName = "DepTransferType";
            this.colTrgTransferType.Name = "colTrgTransferType";
            this.colTrgTransferType.Visible = true;
            this.colTrgTransferType.VisibleIndex = 15;
            this.bandedGridColumn1.FieldName = "Customer.Age";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.Visible = true;
            this.bandedGridColumn1.VisibleIndex = 16;
            this.colArrToFlightId.Caption = "ArrToFlightId";
            this.colArrToFlightId.FieldName = "ArrToFlightId";
            this.colArrToFlightId.Name = "colArrToFlightId";
            this.colArrToFlightId.Visible = true;
            this.colArrToFlightId.VisibleIndex = 17;
            this.colDepToFlightId.Caption = "DepToFlightId";
            this.colDepToFlightId.FieldName = "DepToFlightId";
            this.colDepToFlightId.Name = "colDepToFlightId";
            this.colDepToFlightId.Visible = true;
            this.colDepToFlightId.VisibleIndex = 18;
            this.colArrFreeTransfer.Caption = "ArrFreeTransfer";
            this.colArrFreeTransfer.FieldName = "ArrFreeTransfer";
            this.colArrFreeTransfer.Name = "colArrFreeTransfer";
            this.colArrFreeTransfer.Visible = true;
            this.colArrFreeTransfer.VisibleIndex = 19;
            this.colDepFreeTransfer.Caption = "DepFreeTransfer";
            this.colDepFreeTransfer.FieldName = "DepFreeTransfer";
            this.colDepFreeTransfer.Name = "colDepFreeTransfer";
            this.colDepFreeTransfer.Visible = true;
            this.colDepFreeTransfer.VisibleIndex = 20;
            this.colArrRemark.Caption = "ArrRemark";
            this.colArrRemark.FieldName = "ArrRemark";
            this.colArrRemark.Name = "colArrRemark";
            this.colArrRemark.Visible = true;
            this.colArrRemark.VisibleIndex = 21;
            this.colDepRemark.Caption = "DepRemark";
            this.colDepRemark.FieldName = "DepRemark";
            this.colDepRemark.Name = "colDepRemark";
            this.colDepRemark.Visible = true;
            this.colDepRemark.VisibleIndex = 22;
            this.colDeleted.Caption = "Deleted";
            this.colDeleted.FieldName = "Deleted";
            this.colDeleted.Name = "colDeleted";
            this.colDeleted.Visible = true;
            this.colDeleted.VisibleIndex = 23;
            this.colExtraServicesArr.Caption = "ExtraServicesArr";
            this.colExtraServicesArr.FieldName = "ExtraServicesArr";
            this.colExtraServicesArr.Name = "colExtraServicesArr";
            this.colExtraServicesArr.Visible = true;
            this.colExtraServicesArr.VisibleIndex = 24;
            this.colExtraServicesDep.Caption = "ExtraServicesDep";
            this.colExtraServicesDep.FieldName = "ExtraServicesDep";
            this.colExtraServicesDep.Name = "colExtraServicesDep";
            this.colExtraServicesDep.Visible = true;
            this.colExtraServicesDep.VisibleIndex = 25;
            this.colExtraServicesSub.Caption = "ExtraServicesSub";
            this.colExtraServicesSub.FieldName = "ExtraServicesSub";
            this.colExtraServicesSub.Name = "colExtraServicesSub";
            this.colExtraServicesSub.Visible = true;
            this.colExtraServicesSub.VisibleIndex = 26;
            this.colArrSeat.Caption = "ArrSeat";
            this.colArrSeat.FieldName = "ArrSeat";
            this.colArrSeat.Name = "colArrSeat";
            this.colArrSeat.Visible = true;
            this.colArrSeat.VisibleIndex = 27;
            this.colDepSeat.Caption = "DepSeat";
            this.colDepSeat.FieldName = "DepSeat";
            this.colDepSeat.Name = "colDepSeat";
            this.colDepSeat.Visible = true;
            this.colDepSeat.VisibleIndex = 28;
            this.colHotelCode.Caption = "HotelCode";
            this.colHotelCode.FieldName = "HotelCode";
            this.colHotelCode.Name = "colHotelCode";
            this.colHotelCode.Visible = true;
            this.colHotelCode.VisibleIndex = 0;
            this.colHotelName.Caption = "HotelName";
            this.colHotelName.FieldName = "HotelName";
            this.colHotelName.Name = "colHotelName";
            this.colHotelName.Visible = true;
            this.colHotelName.VisibleIndex = 1;
            this.colHotelCode1.Caption = "HotelCode";
            this.colHotelCode1.FieldName = "HotelCode";
            this.colHotelCode1.Name = "colHotelCode1";
            this.colHotelCode1.Visible = true;
            this.colHotelCode1.VisibleIndex = 0;
            this.colHotelName1.Caption = "HotelName";
            this.colHotelName1.FieldName = "HotelName";
            this.colHotelName1.Name = "colHotelName1";
            this.colHotelName1.Visible = true;
            this.colHotelName1.VisibleIndex = 1;
            this.colRegionCode.Caption = "RegionCode";
            this.colRegionCode.FieldName = "RegionCode";
            this.colRegionCode.Name = "colRegionCode";
            this.colRegionCode.Visible = true;
            this.colRegionCode.VisibleIndex = 2;
            this.colRegionName.Caption = "RegionName";
            this.colRegionName.FieldName = "RegionName";
            this.colRegionName.Name = "colRegionName";
            this.colRegionName.Visible = true;
            this.colRegionName.VisibleIndex = 3;
            this.colRegionCode1.Caption = "RegionCode";
            this.colRegionCode1.FieldName = "RegionCode";
            this.colRegionCode1.Name = "colRegionCode1";
            this.colRegionCode1.Visible = true;
            this.colRegionCode1.VisibleIndex = 0;
            this.colRegionName1.Caption = "RegionName";
            this.colRegionName1.FieldName = "RegionName";
            this.colRegionName1.Name = "colRegionName1";
            this.colRegionName1.Visible = true;
            this.colRegionName1.VisibleIndex = 1;
            this.colFromId.Caption = "FromId";
            this.colFromId.FieldName = "FromId";
            this.colFromId.Name = "colFromId";
            this.colFromId.Visible = true;
            this.colFromId.VisibleIndex = 2;
            this.colToId.Caption = "ToId";
            this.colToId.FieldName = "ToId";
            this.colToId.Name = "colToId";
            this.colToId.Visible = true;
            this.colToId.VisibleIndex = 3;
            this.colFromId1.Caption = "FromId";
            this.colFromId1.FieldName = "FromId";
            this.colFromId1.Name = "colFromId1";
            this.colFromId1.Visible = true;
            this.colFromId1.VisibleIndex = 4;
            this.colToId1.Caption = "ToId";
            this.colToId1.FieldName = "ToId";
            this.colToId1.Name = "colToId1";
            this.colToId1.Visible = true;
            this.colToId1.VisibleIndex = 5;
            this.colCode1.Caption = "Code1";
            this.colCode1.FieldName = "Code1";
            this.colCode1.Name = "colCode1";
            this.colCode1.Visible = true;
            this.colCode1.VisibleIndex = 0;
            this.colRemark6.Caption = "Remark";
            this.colRemark6.FieldName = "Remark";
            this.colRemark6.Name = "colRemark6";
            this.colRemark6.Visible = true;
            this.colRemark6.VisibleIndex = 1;
            this.colCode2.Caption = "Code2";
            this.colCode2.FieldName = "Code2";
            this.colCode2.Name = "colCode2";
            this.colCode2.Visible = true;
            this.colCode2.VisibleIndex = 0;
            this.colRemark7.Caption = "Remark";
            this.colRemark7.FieldName = "Remark";
            this.colRemark7.Name = "colRemark7";
            this.colRemark7.Visible = true;
            this.colRemark7.VisibleIndex = 1;
            this.colMarketId.Caption = "MarketId";
            this.colMarketId.FieldName = "MarketId";
            this.colMarketId.Name = "colMarketId";
            this.colMarketId.Visible = true;
            this.colMarketId.VisibleIndex = 2;
            this.colCode3.Caption = "Code3";
            this.colCode3.FieldName = "Code";
            this.colCode3.Name = "colCode3";
            this.colCode3.Visible = true;
            this.colCode3.VisibleIndex = 0;
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colFromId2.Caption = "FromId";
            this.colFromId2.FieldName = "FromId";
            this.colFromId2.Name = "colFromId2";
            this.colFromId2.Visible = true;
            this.colFromId2.VisibleIndex = 2;
            this.colToId2.Caption = "ToId";
            this.colToId2.FieldName = "ToId";
            this.colToId2.Name = "colToId2";
            this.colToId2.Visible = true;
            this.colToId2.VisibleIndex = 3;
            this.colRegion3.Caption = "Region";
            this.colRegion3.FieldName = "Region";
            this.colRegion3.Name = "colRegion3";
            this.colRegion3.Visible = true;
            this.colRegion3.VisibleIndex = 4;
            this.gridColumn3.FieldName = "Code";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn4.FieldName = "Name";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn5.FieldName = "FromId";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn6.FieldName = "ToId";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            this.colRegion2.Caption = "Region2";
            this.colRegion2.FieldName = "Region";
            this.colRegion2.Name = "colRegion2";
            this.colRegion2.Visible = true;
            this.colRegion2.VisibleIndex = 4;
            this.gridColumn7.FieldName = "Code";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn8.FieldName = "Name";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            this.gridColumn9.FieldName = "FromId";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            this.gridColumn10.FieldName = "ToId";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            this.colRegion.Caption = "Region";
            this.colRegion.FieldName = "Region";
            this.colRegion.Name = "colRegion";
            this.colRegion.Visible = true;
            this.colRegion.VisibleIndex = 4;
            this.gridColumn11.FieldName = "Code";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 0;
            this.gridColumn12.FieldName = "Name";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 1;
            this.gridColumn13.FieldName = "FromId";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 2;
            this.gridColumn14.FieldName = "ToId";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 3;
            this.colRegion1.Caption = "Region1";
            this.colRegion1.FieldName = "Region";
            this.colRegion1.Name = "colRegion1";
            this.colRegion1.Visible = true;
            this.colRegion1.VisibleIndex = 4;
            this.colRecId.Caption = "RecId";
            this.colRecId.FieldName = "RecId";
            this.colRecId.Name = "colRecId";
            this.colRecId.Visible = true;
            this.colRecId.VisibleIndex = 0;
            this.colArrDep.Caption = "ArrDep";
            this.colArrDep.FieldName = "ArrDep";
            this.colArrDep.Name = "colArrDep";
            this.colArrDep.Visible = true;
            this.colArrDep.VisibleIndex = 1;
            this.colServiceTypeId.Caption = "ServiceTypeId";
            this.colServiceTypeId.FieldName = "ServiceTypeId";
            this.colServiceTypeId.Name = "colServiceTypeId";
            this.colServiceTypeId.Visible = true;
            this.colServiceTypeId.VisibleIndex = 2;
            this.colDeleted1.Caption = "Deleted";
            this.colDeleted1.FieldName = "Deleted";
            this.colDeleted1.Name = "colDeleted1";
            this.colDeleted1.Visible = true;
            this.colDeleted1.VisibleIndex = 3;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemSearchLookUpEdit3);
            this.colHotelName.ColumnEdit = this.repositoryItemSearchLookUpEdit5;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemSearchLookUpEdit5);
            this.colRegionName.ColumnEdit = this.repositoryItemSearchLookUpEdit6;
            this.colSrc4ID.ColumnEdit = this.repositoryItemDateEdit2;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemDateEdit2);
            this.colTrg4ID.ColumnEdit = this.repositoryItemDateEdit3;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemDateEdit3);
            this.colToId.ColumnEdit = this.repositoryItemLookUpEdit10;
            this.colRemark6.ColumnEdit = this.repositoryItemGridLookUpEdit2;
            this.bandedGridColumn1.ColumnEdit = this.repositoryItemCalcEdit1;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemCalcEdit1);
            this.colSrc1ID.ColumnEdit = this.repositoryItemPopupContainerEdit2;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemPopupContainerEdit2);
            this.colTrg1ID.ColumnEdit = this.repositoryItemPopupContainerEdit3;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemPopupContainerEdit3);
            this.repositoryItemPopupContainerEdit2.PopupControl = this.popupContainerControl1;
            this.repositoryItemPopupContainerEdit3.PopupControl = this.popupContainerControl2;
            this.repositoryItemPopupContainerEdit4.PopupControl = this.popupContainerControl3;
            this.repositoryItemPopupContainerEdit5.PopupControl = this.popupContainerControl4;
            this.colArrToFlightId.ColumnEdit = this.repositoryItemPopupContainerEdit4;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemPopupContainerEdit4);
            this.colDepToFlightId.ColumnEdit = this.repositoryItemPopupContainerEdit5;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemPopupContainerEdit5);
            this.colArrFreeTransfer.ColumnEdit = this.repositoryItemCheckEdit3;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemCheckEdit3);
            this.colDepFreeTransfer.ColumnEdit = this.repositoryItemCheckEdit4;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemCheckEdit4);
            this.colDepRemark.ColumnEdit = this.repositoryItemTextEdit4;
            this.colCustomer5.ColumnEdit = this.repositoryItemLookUpEdit7;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemLookUpEdit7);
            this.gridControl2.RepositoryItems.Add(this.repositoryItemTextEdit4);
            this.colServiceTypeId.ColumnEdit = this.repositoryItemLookUpEdit19;
            this.gridControl6.RepositoryItems.Add(this.repositoryItemLookUpEdit19);
            this.operatorSearchLookUpEdit.Properties.DataSource = this.operatorBindingSource;
            this.operatorSearchLookUpEdit.Properties.ValueMember = "RecId";
            this.operatorSearchLookUpEdit.Properties.DisplayMember = "OperatorCode";
            this.repositoryItemLookUpEdit2.DataSource = this.titleBindingSource;
            this.repositoryItemLookUpEdit7.DataSource = this.countryBindingSource;
            this.repositoryItemLookUpEdit7.ValueMember = "RecId";
            this.repositoryItemLookUpEdit7.DisplayMember = "CountryCode";
            this.repositoryItemLookUpEdit8.DataSource = this.FlightArrSource;
            this.repositoryItemLookUpEdit8.ValueMember = "RecId";
            this.repositoryItemLookUpEdit8.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit19.DataSource = this.bindingSourceExtraServiceType;
            this.repositoryItemLookUpEdit19.ValueMember = "RecId";
            this.repositoryItemLookUpEdit19.DisplayMember = "Name";
            this.code1TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "Code1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.code2TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "Code2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.code3TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "Code3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.code1LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "Code1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.code2LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "Code2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.code3LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "Code3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.operatorSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "OperatorId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // the voucher, stay dates and authority of the booking, as on its reservation twin (ReservationOperatorEdit)
            this.txtVoucher.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "Voucher", true));
            this.dtStyBeg.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "BeginDate", true));
            this.dtStyEnd.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "EndDate", true));
            this.yetkiKoduLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "Authority", true));
            this.yetkiKoduLookUpEdit.Properties.DataSource = this.authorityBindingSource;
            this.yetkiKoduLookUpEdit.Properties.ValueMember = "RecId";
            this.yetkiKoduLookUpEdit.Properties.DisplayMember = "Code";
            // the group transfer choices the card's Load lists
            this.trGroupLookUp.Properties.DataSource = this.trGroupBinding;
            this.trGroupLookUp.Properties.ValueMember = "RecId";
            this.trGroupLookUp.Properties.DisplayMember = "Remark";
            // groupControl1
            this.groupControl1.Name = "groupControl1";
            // groupControl2
            this.groupControl2.Name = "groupControl2";
            // groupControl3
            this.groupControl3.Name = "groupControl3";
            // groupControl4
            this.groupControl4.Name = "groupControl4";
            // labelControl3
            this.labelControl3.Name = "labelControl3";
            // txtVoucher
            this.txtVoucher.Name = "txtVoucher";
            // labelControl2
            this.labelControl2.Name = "labelControl2";
            // labelControl1
            this.labelControl1.Name = "labelControl1";
            // labelControl4
            this.labelControl4.Name = "labelControl4";
            // code1TextEdit
            this.code1TextEdit.Name = "code1TextEdit";
            // labelControl5
            this.labelControl5.Name = "labelControl5";
            // code2TextEdit
            this.code2TextEdit.Name = "code2TextEdit";
            // labelControl6
            this.labelControl6.Name = "labelControl6";
            // code3TextEdit
            this.code3TextEdit.Name = "code3TextEdit";
            // code1LookUpEdit
            this.code1LookUpEdit.Name = "code1LookUpEdit";
            // code2LookUpEdit
            this.code2LookUpEdit.Name = "code2LookUpEdit";
            // labelControl8
            this.labelControl8.Name = "labelControl8";
            // yetkiKoduLookUpEdit
            this.yetkiKoduLookUpEdit.Name = "yetkiKoduLookUpEdit";
            // code3LookUpEdit
            this.code3LookUpEdit.Name = "code3LookUpEdit";
            // grpReservation
            this.grpReservation.Name = "grpReservation";
            // dtStyEnd
            this.dtStyEnd.Name = "dtStyEnd";
            // dtStyBeg
            this.dtStyBeg.Name = "dtStyBeg";
            // labelControl7
            this.labelControl7.Name = "labelControl7";
            // grpKod
            this.grpKod.Name = "grpKod";
            // gridControl2
            this.gridControl2.Name = "gridControl2";
            // operatorSearchLookUpEdit
            this.operatorSearchLookUpEdit.Name = "operatorSearchLookUpEdit";
            // txtVoucherNot
            this.txtVoucherNot.Name = "txtVoucherNot";
            // spDay
            this.spDay.Name = "spDay";
            // simpleButton1
            this.simpleButton1.Name = "simpleButton1";
            // splitContainerControl1
            this.splitContainerControl1.Name = "splitContainerControl1";
            // popupContainerControl1
            this.popupContainerControl1.Name = "popupContainerControl1";
            // radioGroup2
            this.radioGroup2.Name = "radioGroup2";
            this.radioGroup2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Uçak"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Otel"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Bölge") });
            // panelControl2
            this.panelControl2.Name = "panelControl2";
            // simpleButton2
            this.simpleButton2.Name = "simpleButton2";
            // gridControl1
            this.gridControl1.Name = "gridControl1";
            // popupContainerControl2
            this.popupContainerControl2.Name = "popupContainerControl2";
            // gridControl3
            this.gridControl3.Name = "gridControl3";
            // panelControl1
            this.panelControl1.Name = "panelControl1";
            // simpleButton3
            this.simpleButton3.Name = "simpleButton3";
            // radioGroup1
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Uçak"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Otel"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Bölge") });
            // popupContainerControl3
            this.popupContainerControl3.Name = "popupContainerControl3";
            // gridControl4
            this.gridControl4.Name = "gridControl4";
            // panelControl3
            this.panelControl3.Name = "panelControl3";
            // simpleButton4
            this.simpleButton4.Name = "simpleButton4";
            // radioGroup3
            this.radioGroup3.Name = "radioGroup3";
            this.radioGroup3.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Uçak"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Otel"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Bölge") });
            // popupContainerControl4
            this.popupContainerControl4.Name = "popupContainerControl4";
            // gridControl5
            this.gridControl5.Name = "gridControl5";
            // panelControl4
            this.panelControl4.Name = "panelControl4";
            // simpleButton5
            this.simpleButton5.Name = "simpleButton5";
            // radioGroup4
            this.radioGroup4.Name = "radioGroup4";
            this.radioGroup4.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Uçak"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Otel"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Bölge") });
            // popupExtraService
            this.popupExtraService.Name = "popupExtraService";
            // gridControl6
            this.gridControl6.Name = "gridControl6";
            // panelControl5
            this.panelControl5.Name = "panelControl5";
            // simpleButton6
            this.simpleButton6.Name = "simpleButton6";
            // checkEdit1
            this.checkEdit1.Name = "checkEdit1";
            // groupControl5
            this.groupControl5.Name = "groupControl5";
            // labelControl9
            this.labelControl9.Name = "labelControl9";
            // trGroupLookUp
            this.trGroupLookUp.Name = "trGroupLookUp";
            // placing: the booking (operator, voucher with the operator's last voucher button, stay dates and nights), its
            // codes and authority, the group transfer choice and the voucher note on top; the guests under them (a splitter
            // between). Each guest's arrival and departure points drop down from their cells (the kind of point and its
            // list; the last one's Tamam closes the open drop-down), the extra services of the focused guest show over the
            // card from the bar's item. The bar holds the items that have a handler; the guest menu holds delete and extra
            // services. simpleButton2 (an empty handler), simpleButton3, simpleButton4, checkEdit1 and groupControl3 have
            // no job in any file; the guest grid's columns of fields the guest lacks are not shown.
            this.barButtonItem1.Caption = "Kaydet";
            this.barButtonItem5.Caption = "Müşteri Seç / Özel Fiyat";
            this.barButtonItem6.Caption = "Kişi Sil";
            this.barButtonItem18.Caption = "Grup Kişi Girişi";
            this.barButtonItem19.Caption = "Log";
            this.barButtonItem20.Caption = "Ekstra Servisler";
            this.gridBand6.Caption = "Kişi";
            this.gridBand7.Caption = "Geliş";
            this.gridBand8.Caption = "Dönüş";
            this.gridBand1.Caption = "Diğer";
            // the guest, then the arrival, then the departure, then the record numbers
            var guestColumns = new (DevExpress.XtraGrid.Columns.GridColumn, string)[] {
                (this.colCustomer, "Ünvan"), (this.colCustomer1, "Adı"), (this.colCustomer2, "Soyadı"), (this.colCustomer3, "Doğum Tarihi"), (this.bandedGridColumn1, "Yaş"), (this.colCustomer5, "Ülke"),
                (this.colArrTransfer, "Geliş Transferi"), (this.colSrc1ID, "Geliş Nereden"), (this.colArrToFlightId, "Geliş Nereye"), (this.colSrc4ID, "Geliş Transfer Tarihi"),
                (this.colSrcTransferType, "Geliş Transfer Tipi"), (this.colArrFreeTransfer, "Geliş Ücretsiz"), (this.colArrRemark, "Geliş Notu"),
                (this.colDepTransfer, "Dönüş Transferi"), (this.colTrg1ID, "Dönüş Nereden"), (this.colDepToFlightId, "Dönüş Nereye"), (this.colTrg4ID, "Dönüş Transfer Tarihi"),
                (this.colTrgTransferType, "Dönüş Transfer Tipi"), (this.colDepFreeTransfer, "Dönüş Ücretsiz"), (this.colDepRemark, "Dönüş Notu"),
                (this.colCustomerId, "Müşteri No"), (this.colRecId1, "No") };
            for (int i = 0; i < guestColumns.Length; i++)
            {
                guestColumns[i].Item1.Caption = guestColumns[i].Item2;
                guestColumns[i].Item1.VisibleIndex = i;
            }
            foreach (var (column, caption) in new[] { (this.colRecId, "No"), (this.colArrDep, "Yön"), (this.colServiceTypeId, "Servis"), (this.colDeleted1, "Silindi") })
                column.Caption = caption;
            foreach (var unread in new DevExpress.XtraGrid.Columns.GridColumn[] { this.colDeleted, this.colExtraServicesArr,
                this.colExtraServicesDep, this.colExtraServicesSub, this.colArrSeat, this.colDepSeat })
                unread.Visible = false;
            // an extra service's direction shows as the directions the card lists
            this.colArrDep.ColumnEdit = this.repositoryItemLookUpEdit20;
            this.gridControl6.RepositoryItems.Add(this.repositoryItemLookUpEdit20);
            this.repositoryItemLookUpEdit20.DataSource = this.Directionsbinding;
            this.repositoryItemLookUpEdit20.ValueMember = "RecId";
            this.repositoryItemLookUpEdit20.DisplayMember = "Remark";
            // the lists of points a guest's cell drops down (flights, hotels or regions)
            var pointCaptions = new System.Collections.Generic.Dictionary<string, string> { { "Code", "Kod" }, { "Name", "Adı" }, { "FromId", "Nereden" }, { "ToId", "Nereye" }, { "Region", "Bölge" } };
            foreach (var points in new[] { this.gridView6, this.gridView8, this.gridView9, this.gridView10 })
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in points.Columns)
                    column.Caption = pointCaptions[column.FieldName];
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1150, 700);
            this.Name = "OnlyTransferEdit";
            this.Text = "Only Transfer";
            // the extra services of the focused guest, over the card when shown
            this.Controls.Add(this.popupExtraService);
            this.popupExtraService.Location = new System.Drawing.Point(300, 200);
            this.popupExtraService.Size = new System.Drawing.Size(500, 300);
            this.popupExtraService.Visible = false;
            this.popupExtraService.Controls.Add(this.groupControl2);
            this.groupControl2.Text = "Ekstra Servisler";
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Controls.Add(this.gridControl6);
            this.gridControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Controls.Add(this.panelControl5);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Height = 36;
            this.panelControl5.Controls.Add(this.simpleButton6);
            this.simpleButton6.Text = "Tamam";
            this.simpleButton6.Location = new System.Drawing.Point(6, 6);
            this.simpleButton6.Size = new System.Drawing.Size(80, 24);
            this.panelControl5.Controls.Add(this.checkEdit1);
            this.checkEdit1.Visible = false;
            this.Controls.Add(this.splitContainerControl1);
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.SplitterPosition = 152;
            // the booking
            this.splitContainerControl1.Panel1.Controls.Add(this.grpReservation);
            this.grpReservation.Text = "Rezervasyon";
            this.grpReservation.Location = new System.Drawing.Point(5, 5);
            this.grpReservation.Size = new System.Drawing.Size(560, 140);
            this.splitContainerControl1.Panel1.Controls.Add(this.grpKod);
            this.grpKod.Text = "Kodlar";
            this.grpKod.Location = new System.Drawing.Point(570, 5);
            this.grpKod.Size = new System.Drawing.Size(300, 140);
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl5);
            this.groupControl5.Text = "Transfer Grubu";
            this.groupControl5.Location = new System.Drawing.Point(875, 5);
            this.groupControl5.Size = new System.Drawing.Size(265, 60);
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl4);
            this.groupControl4.Text = "Voucher Notu";
            this.groupControl4.Location = new System.Drawing.Point(875, 70);
            this.groupControl4.Size = new System.Drawing.Size(265, 75);
            this.groupControl4.Controls.Add(this.txtVoucherNot);
            this.txtVoucherNot.Dock = System.Windows.Forms.DockStyle.Fill;
            foreach (var (group, label, text, x, y) in new (DevExpress.XtraEditors.GroupControl, DevExpress.XtraEditors.LabelControl, string, int, int)[] {
                (this.grpReservation, this.labelControl1, "Operatör", 10, 27), (this.grpReservation, this.labelControl3, "Voucher", 315, 27),
                (this.grpReservation, this.labelControl7, "Konaklama", 10, 53), (this.grpReservation, this.labelControl2, "Gece", 10, 83),
                (this.grpKod, this.labelControl4, "Kod 1:", 10, 27), (this.grpKod, this.labelControl5, "Kod 2:", 10, 53), (this.grpKod, this.labelControl6, "Kod 3:", 10, 79),
                (this.grpKod, this.labelControl8, "Yetki", 10, 105), (this.groupControl5, this.labelControl9, "Grup Transferi", 10, 30) })
            {
                group.Controls.Add(label);
                label.Text = text;
                label.Location = new System.Drawing.Point(x, y);
            }
            // a code shows its text box or, when it has preset values, its lookup on the same spot (the code hides the other)
            foreach (var (group, edit, x, y, width) in new (DevExpress.XtraEditors.GroupControl, DevExpress.XtraEditors.BaseEdit, int, int, int)[] {
                (this.grpReservation, this.operatorSearchLookUpEdit, 100, 24, 200), (this.grpReservation, this.txtVoucher, 375, 24, 175),
                (this.grpReservation, this.dtStyBeg, 100, 50, 120), (this.grpReservation, this.dtStyEnd, 225, 50, 120), (this.grpReservation, this.spDay, 100, 80, 70),
                (this.grpKod, this.code1TextEdit, 90, 24, 200), (this.grpKod, this.code1LookUpEdit, 90, 24, 200), (this.grpKod, this.code2TextEdit, 90, 50, 200),
                (this.grpKod, this.code2LookUpEdit, 90, 50, 200), (this.grpKod, this.code3TextEdit, 90, 76, 200), (this.grpKod, this.code3LookUpEdit, 90, 76, 200),
                (this.grpKod, this.yetkiKoduLookUpEdit, 90, 102, 200), (this.groupControl5, this.trGroupLookUp, 105, 27, 150) })
            {
                group.Controls.Add(edit);
                edit.Location = new System.Drawing.Point(x, y);
                edit.Size = new System.Drawing.Size(width, 20);
            }
            this.grpReservation.Controls.Add(this.simpleButton1);
            this.simpleButton1.Text = "Son Voucher No (F8)";
            this.simpleButton1.Location = new System.Drawing.Point(375, 48);
            this.simpleButton1.Size = new System.Drawing.Size(175, 24);
            // the guests
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl1);
            this.groupControl1.Text = "Kişiler";
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Controls.Add(this.gridControl2);
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl3);
            this.groupControl3.Visible = false;
            // a guest's arrival and departure points: the kind of point over its list
            foreach (var (popup, panel, kinds, done, points) in new[] { (this.popupContainerControl1, this.panelControl2, this.radioGroup2, this.simpleButton2, this.gridControl1),
                (this.popupContainerControl2, this.panelControl1, this.radioGroup1, this.simpleButton3, this.gridControl3), (this.popupContainerControl3, this.panelControl3, this.radioGroup3, this.simpleButton4, this.gridControl4),
                (this.popupContainerControl4, this.panelControl4, this.radioGroup4, this.simpleButton5, this.gridControl5) })
            {
                CardLayout.ChoicePopup(this, popup, panel, kinds, done, points, 420);
                done.Visible = done == this.simpleButton5;
            }
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            this.repositoryItemPopupContainerEdit4.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit4_QueryPopUp);
            this.repositoryItemPopupContainerEdit4.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.repositoryItemPopupContainerEdit4_QueryResultValue);
            this.radioGroup3.SelectedIndexChanged += new System.EventHandler(this.radioGroup3_SelectedIndexChanged);
            this.radioGroup4.SelectedIndexChanged += new System.EventHandler(this.radioGroup4_SelectedIndexChanged);
            this.repositoryItemPopupContainerEdit5.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit5_QueryPopUp);
            this.repositoryItemPopupContainerEdit5.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.repositoryItemPopupContainerEdit5_QueryResultValue);
            this.Shown += new System.EventHandler(this.OnlyTransferEdit_Shown);
            this.repositoryItemPopupContainerEdit2.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit2_Popup);
            this.repositoryItemPopupContainerEdit4.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit4_Popup);
            this.repositoryItemPopupContainerEdit3.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit3_Popup);
            this.repositoryItemPopupContainerEdit5.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit5_Popup);
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick_1);
            this.barButtonItem18.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem18_ItemClick);
            this.barButtonItem19.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem19_ItemClick);
            this.barButtonItem20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem20_ItemClick);
            this.gridView4.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView4_CustomDrawCell);
            this.repositoryItemLookUpEdit8.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemLookUpEdit8_ButtonClick);
            this.repositoryItemLookUpEdit8.EditValueChanged += new System.EventHandler(this.repositoryItemLookUpEdit8_EditValueChanged);
            this.repositoryItemSearchLookUpEdit1.AddNewValue += new DevExpress.XtraEditors.Controls.AddNewValueEventHandler(this.repositoryItemSearchLookUpEdit1_AddNewValue);
            this.repositoryItemSearchLookUpEdit2.AddNewValue += new DevExpress.XtraEditors.Controls.AddNewValueEventHandler(this.repositoryItemSearchLookUpEdit2_AddNewValue);
            this.gridView4.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView4_FocusedRowChanged_1);
            this.repositoryItemCheckEdit1.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckStateChanged);
            this.gridView4.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView4_CustomUnboundColumnData);
            this.gridView4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView4_KeyDown);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.txtVoucher.Leave += new System.EventHandler(this.txtVoucher_Leave);
            this.txtVoucher.EditValueChanged += new System.EventHandler(this.txtVoucher_EditValueChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReservationEdit_KeyPress);
            this.repositoryItemPopupContainerEdit2.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit2_QueryPopUp);
            this.repositoryItemPopupContainerEdit2.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.repositoryItemPopupContainerEdit2_QueryResultValue);
            this.radioGroup2.SelectedIndexChanged += new System.EventHandler(this.radioGroup2_SelectedIndexChanged);
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            this.repositoryItemPopupContainerEdit3.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit3_QueryPopUp);
            this.repositoryItemPopupContainerEdit3.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.repositoryItemPopupContainerEdit3_QueryResultValue);
            this.gridView4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView4_MouseDown);
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            this.spDay.EditValueChanged += new System.EventHandler(this.spDay_EditValueChanged);
            this.dtStyEnd.EditValueChanged += new System.EventHandler(this.dtStyEnd_EditValueChanged);
            this.dtStyBeg.EditValueChanged += new System.EventHandler(this.dtStyBeg_EditValueChanged);
            this.gridView4.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView4_InvalidRowException);
            this.gridView4.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView4_ValidateRow);
            this.gridView4.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView4_FocusedRowChanged);
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            this.gridView11.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView11_InitNewRow);
            this.gridView11.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView11_CellValueChanged);
            this.Load += new System.EventHandler(this.ReservationEdit_Load);
            this.gridView4.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView4_InitNewRow);
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            this.gridView4.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView4_CellValueChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReservationEdit_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReservationEdit_KeyDown);
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            ((System.ComponentModel.ISupportInitialize)(this.trGroupBinding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Directionsbinding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceExtraServiceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceExtraService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepToSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArrivalToSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepartureInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArrivalInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarketSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit6View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegionSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit4View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit5View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightDepSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightArrSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authorityBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReservationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
