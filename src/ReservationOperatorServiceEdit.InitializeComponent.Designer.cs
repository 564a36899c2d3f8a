namespace BelteTix
{
    partial class ReservationOperatorServiceEdit
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            backstageViewTabItem1 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            backstageViewTabItem2 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            backstageViewItemSeparator1 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            backstageViewTabItem4 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            backstageViewItemSeparator2 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            backstageViewTabItem5 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            backstageViewButtonItem1 = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            backstageViewButtonItem2 = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            groupControl3 = new DevExpress.XtraEditors.GroupControl();
            groupControl4 = new DevExpress.XtraEditors.GroupControl();
            dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar3 = new DevExpress.XtraBars.Bar();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ReservationBindingSource = new System.Windows.Forms.BindingSource(components);
            OpConfirmeSource = new System.Windows.Forms.BindingSource(components);
            HotelConfirmeSource = new System.Windows.Forms.BindingSource(components);
            BaskiSource = new System.Windows.Forms.BindingSource(components);
            dtBuySaleDate = new DevExpress.XtraEditors.DateEdit();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            searchLookUpEdit10 = new DevExpress.XtraEditors.SearchLookUpEdit();
            supplierBindingSource = new System.Windows.Forms.BindingSource(components);
            searchLookUpEdit10View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colSuplierCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colTitle1 = new DevExpress.XtraGrid.Columns.GridColumn();
            lookUpEdit9 = new DevExpress.XtraEditors.GridLookUpEdit();
            ContractBuySource = new System.Windows.Forms.BindingSource(components);
            gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            colRemark6 = new DevExpress.XtraGrid.Columns.GridColumn();
            dateEdit11 = new DevExpress.XtraEditors.DateEdit();
            spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            lookUpEdit18 = new DevExpress.XtraEditors.LookUpEdit();
            ResStSource = new System.Windows.Forms.BindingSource(components);
            simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            spRoom = new DevExpress.XtraEditors.SpinEdit();
            textEdit5 = new DevExpress.XtraEditors.TextEdit();
            lookUpEdit11 = new DevExpress.XtraEditors.LookUpEdit();
            ResTypeSource = new System.Windows.Forms.BindingSource(components);
            grdCustomer = new DevExpress.XtraGrid.GridControl();
            pCustomerBindingSource = new System.Windows.Forms.BindingSource(components);
            gridView17 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colcheck = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            gridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn151 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn149 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn150 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn152 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            colSrc1ID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemSearchLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            FlightArrSource = new System.Windows.Forms.BindingSource(components);
            repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            RegionSource = new System.Windows.Forms.BindingSource(components);
            repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            gridView19 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colFlightCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colRemark4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colFromId = new DevExpress.XtraGrid.Columns.GridColumn();
            colToId = new DevExpress.XtraGrid.Columns.GridColumn();
            colSrcFrom = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colSrcTo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colSrc2ID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemSearchLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            hotelBindingSource = new System.Windows.Forms.BindingSource(components);
            repositoryItemSearchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colHotelCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colHotelName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSrc4ID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            colSrc5ID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            ServiceSource = new System.Windows.Forms.BindingSource(components);
            repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCode3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colRemark7 = new DevExpress.XtraGrid.Columns.GridColumn();
            colArrTransfer = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            colTrg1ID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemSearchLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            FlightDepSource = new System.Windows.Forms.BindingSource(components);
            repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            repositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            repositoryItemSearchLookUpEdit4View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colFlightCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colRemark5 = new DevExpress.XtraGrid.Columns.GridColumn();
            colFromId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colToId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colTrgFrom = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colTrgTo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colTrg2ID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemSearchLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            repositoryItemSearchLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colHotelCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colHotelName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colTrg3ID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colTrg4ID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            colTrg5ID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemGridLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            repositoryItemGridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCode4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colRemark8 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDepTransfer = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            repositoryItemLookUpEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            repositoryItemDateEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            lookUpEdit3 = new DevExpress.XtraEditors.LookUpEdit();
            KontenjanSource = new System.Windows.Forms.BindingSource(components);
            spbaby = new DevExpress.XtraEditors.SpinEdit();
            spChild = new DevExpress.XtraEditors.SpinEdit();
            spAdult = new DevExpress.XtraEditors.SpinEdit();
            srcBoard = new DevExpress.XtraEditors.SearchLookUpEdit();
            ContractBoardSource = new System.Windows.Forms.BindingSource(components);
            gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colBoardCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colRemark10 = new DevExpress.XtraGrid.Columns.GridColumn();
            dtStyEnd = new DevExpress.XtraEditors.DateEdit();
            spDay = new DevExpress.XtraEditors.SpinEdit();
            dtStyBeg = new DevExpress.XtraEditors.DateEdit();
            hotelSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colHotelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colHotelName = new DevExpress.XtraGrid.Columns.GridColumn();
            mRoom = new DevExpress.XtraEditors.LookUpEdit();
            adultTypeBindingSource = new System.Windows.Forms.BindingSource(components);
            lkpRoom = new DevExpress.XtraEditors.GridLookUpEdit();
            HotelRoomTypeSource = new System.Windows.Forms.BindingSource(components);
            gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colRemark3 = new DevExpress.XtraGrid.Columns.GridColumn();
            searchLookUpEdit6 = new DevExpress.XtraEditors.SearchLookUpEdit();
            flightInsuranceBindingSource = new System.Windows.Forms.BindingSource(components);
            searchLookUpEdit6View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            searchLookUpEdit5 = new DevExpress.XtraEditors.SearchLookUpEdit();
            countryBindingSource = new System.Windows.Forms.BindingSource(components);
            searchLookUpEdit5View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCountryCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colCountryName = new DevExpress.XtraGrid.Columns.GridColumn();
            dateEdit3 = new DevExpress.XtraEditors.DateEdit();
            dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            dateEdit4 = new DevExpress.XtraEditors.DateEdit();
            searchLookUpEdit9 = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit9View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            searchLookUpEdit8 = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit8View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colRegionCode3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colRegionName3 = new DevExpress.XtraGrid.Columns.GridColumn();
            searchLookUpEdit7 = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit7View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colRegionCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colRegionName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            searchLookUpEdit4 = new DevExpress.XtraEditors.SearchLookUpEdit();
            mainClassBindingSource = new System.Windows.Forms.BindingSource(components);
            searchLookUpEdit4View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colName = new DevExpress.XtraGrid.Columns.GridColumn();
            searchLookUpEdit3 = new DevExpress.XtraEditors.SearchLookUpEdit();
            FlightSource = new System.Windows.Forms.BindingSource(components);
            searchLookUpEdit3View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colFlightCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colBeginDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            searchLookUpEdit2 = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colRegionCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colRegionName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            searchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colRegionCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colRegionName = new DevExpress.XtraGrid.Columns.GridColumn();
            labelControl57 = new DevExpress.XtraEditors.LabelControl();
            textEdit3 = new DevExpress.XtraEditors.TextEdit();
            textEdit4 = new DevExpress.XtraEditors.TextEdit();
            textEdit1 = new DevExpress.XtraEditors.TextEdit();
            textEdit2 = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ContractBuySource2 = new System.Windows.Forms.BindingSource(components);
            ContractSaleSource2 = new System.Windows.Forms.BindingSource(components);
            ContractSaleSource = new System.Windows.Forms.BindingSource(components);
            operatorBindingSource = new System.Windows.Forms.BindingSource(components);
            SaleContractSource2 = new System.Windows.Forms.BindingSource(components);
            SaleContractSource = new System.Windows.Forms.BindingSource(components);
            SaleAdoultSource = new System.Windows.Forms.BindingSource(components);
            SaleBoardSource = new System.Windows.Forms.BindingSource(components);
            SaleRoomSource = new System.Windows.Forms.BindingSource(components);
            BuyBoardSource = new System.Windows.Forms.BindingSource(components);
            BuyContractSource = new System.Windows.Forms.BindingSource(components);
            BuyContractSource2 = new System.Windows.Forms.BindingSource(components);
            BuyAdoultSource = new System.Windows.Forms.BindingSource(components);
            BuyRoomSource = new System.Windows.Forms.BindingSource(components);
            BoardbindingSource = new System.Windows.Forms.BindingSource(components);
            codeDefaultsBindingSource2 = new System.Windows.Forms.BindingSource(components);
            codeCaptionBindingSource2 = new System.Windows.Forms.BindingSource(components);
            codeDefaultsBindingSource = new System.Windows.Forms.BindingSource(components);
            codeDefaultsBindingSource1 = new System.Windows.Forms.BindingSource(components);
            codeCaptionBindingSource1 = new System.Windows.Forms.BindingSource(components);
            authorityBindingSource = new System.Windows.Forms.BindingSource(components);
            additionalServiceBindingSource = new System.Windows.Forms.BindingSource(components);
            FaturaSatisSource = new System.Windows.Forms.BindingSource(components);
            FaturaAlisSource = new System.Windows.Forms.BindingSource(components);
            TransferTypeSource = new System.Windows.Forms.BindingSource(components);
            PacketSource = new System.Windows.Forms.BindingSource(components);
            bindingSource2 = new System.Windows.Forms.BindingSource(components);
            codeCaptionBindingSource = new System.Windows.Forms.BindingSource(components);
            layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ReservationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(OpConfirmeSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(HotelConfirmeSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(BaskiSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtBuySaleDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtBuySaleDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(supplierBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit10View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ContractBuySource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit11.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpEdit18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ResStSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spRoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ResTypeSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grdCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pCustomerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemSearchLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(FlightArrSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RegionSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemSearchLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hotelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemSearchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ServiceSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemSearchLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(FlightDepSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemSearchLookUpEdit4View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemSearchLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemSearchLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit2.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemGridLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemGridLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemDateEdit13.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(KontenjanSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spbaby.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spChild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spAdult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(srcBoard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ContractBoardSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtStyEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtStyEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtStyBeg.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtStyBeg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hotelSearchLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mRoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(adultTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lkpRoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(HotelRoomTypeSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(flightInsuranceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit6View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(countryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit5View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit3.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit4.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit9View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit8View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit7View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mainClassBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit4View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(FlightSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit3View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ContractBuySource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ContractSaleSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ContractSaleSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(operatorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SaleContractSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SaleContractSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SaleAdoultSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SaleBoardSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SaleRoomSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(BuyBoardSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(BuyContractSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(BuyContractSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(BuyAdoultSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(BuyRoomSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(BoardbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(codeDefaultsBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(codeCaptionBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(codeDefaultsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(codeDefaultsBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(codeCaptionBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(authorityBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(additionalServiceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(FaturaSatisSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(FaturaAlisSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TransferTypeSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PacketSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(codeCaptionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem42)).BeginInit();
            SuspendLayout();
            // 
            // backstageViewTabItem1
            // 
            backstageViewTabItem1.Caption = "backstageViewTabItem1";
            backstageViewTabItem1.Name = "backstageViewTabItem1";
            backstageViewTabItem1.Selected = false;
            // 
            // backstageViewTabItem2
            // 
            backstageViewTabItem2.Caption = "backstageViewTabItem2";
            backstageViewTabItem2.Name = "backstageViewTabItem2";
            backstageViewTabItem2.Selected = false;
            // 
            // backstageViewItemSeparator1
            // 
            backstageViewItemSeparator1.Name = "backstageViewItemSeparator1";
            // 
            // groupControl1
            // 
            groupControl1.Location = new System.Drawing.Point(53, 57);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(200, 100);
            groupControl1.TabIndex = 1;
            groupControl1.Text = "groupControl1";
            // 
            // backstageViewTabItem4
            // 
            backstageViewTabItem4.Caption = "backstageViewTabItem4";
            backstageViewTabItem4.Name = "backstageViewTabItem4";
            backstageViewTabItem4.Selected = false;
            // 
            // backstageViewItemSeparator2
            // 
            backstageViewItemSeparator2.Name = "backstageViewItemSeparator2";
            // 
            // backstageViewTabItem5
            // 
            backstageViewTabItem5.Caption = "backstageViewTabItem5";
            backstageViewTabItem5.Name = "backstageViewTabItem5";
            backstageViewTabItem5.Selected = false;
            // 
            // backstageViewButtonItem1
            // 
            backstageViewButtonItem1.Caption = "backstageViewButtonItem1";
            backstageViewButtonItem1.Name = "backstageViewButtonItem1";
            // 
            // backstageViewButtonItem2
            // 
            backstageViewButtonItem2.Caption = "backstageViewButtonItem2";
            backstageViewButtonItem2.Name = "backstageViewButtonItem2";
            // 
            // groupControl2
            // 
            groupControl2.Location = new System.Drawing.Point(557, 94);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(200, 100);
            groupControl2.TabIndex = 1;
            groupControl2.Text = "groupControl2";
            // 
            // groupControl3
            // 
            groupControl3.Location = new System.Drawing.Point(441, 51);
            groupControl3.Name = "groupControl3";
            groupControl3.Size = new System.Drawing.Size(296, 159);
            groupControl3.TabIndex = 1;
            groupControl3.Text = "groupControl3";
            // 
            // groupControl4
            // 
            groupControl4.Location = new System.Drawing.Point(525, 56);
            groupControl4.Name = "groupControl4";
            groupControl4.Size = new System.Drawing.Size(235, 130);
            groupControl4.TabIndex = 1;
            groupControl4.Text = "groupControl4";
            // 
            // dockManager1
            // 
            dockManager1.Form = this;
            dockManager1.MenuManager = barManager1;
            dockManager1.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl" });
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar3 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.DockManager = dockManager1;
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barButtonItem1, barButtonItem2, barButtonItem3, barButtonItem4, barButtonItem5, barButtonItem6, barSubItem1, barButtonItem7, barButtonItem8 });
            barManager1.MaxItemId = 9;
            barManager1.StatusBar = bar3;
            // 
            // bar3
            // 
            bar3.BarName = "Status bar";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItem1), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem2), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem3), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem4), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem5), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem6), new DevExpress.XtraBars.LinkPersistInfo(barSubItem1) });
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Status bar";
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "Tamam";
            barButtonItem1.Glyph = Properties.Resources.accept;
            barButtonItem1.Id = 0;
            barButtonItem1.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            barButtonItem1.Name = "barButtonItem1";
            barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            barButtonItem2.Caption = "vazgec";
            barButtonItem2.Glyph = Properties.Resources.cancel;
            barButtonItem2.Id = 1;
            barButtonItem2.Name = "barButtonItem2";
            barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem2_ItemClick);
            // 
            // barButtonItem3
            // 
            barButtonItem3.Caption = "Fiyat";
            barButtonItem3.Id = 2;
            barButtonItem3.Name = "barButtonItem3";
            barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem3_ItemClick);
            // 
            // barButtonItem4
            // 
            barButtonItem4.Caption = "Özel Fiyat";
            barButtonItem4.Enabled = false;
            barButtonItem4.Id = 3;
            barButtonItem4.Name = "barButtonItem4";
            barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem4_ItemClick);
            // 
            // barButtonItem5
            // 
            barButtonItem5.Caption = "Kontenjan kontrol";
            barButtonItem5.Enabled = false;
            barButtonItem5.Id = 4;
            barButtonItem5.Name = "barButtonItem5";
            barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem5_ItemClick);
            // 
            // barButtonItem6
            // 
            barButtonItem6.Caption = "Paket Seçim";
            barButtonItem6.Enabled = false;
            barButtonItem6.Id = 5;
            barButtonItem6.Name = "barButtonItem6";
            barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem6_ItemClick);
            // 
            // barSubItem1
            // 
            barSubItem1.Caption = "Kontrat";
            barSubItem1.Id = 6;
            barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItem7), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem8) });
            barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem7
            // 
            barButtonItem7.Caption = "Alış Kontratı";
            barButtonItem7.Id = 7;
            barButtonItem7.Name = "barButtonItem7";
            barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem7_ItemClick);
            // 
            // barButtonItem8
            // 
            barButtonItem8.Caption = "Satış Kontratı";
            barButtonItem8.Id = 8;
            barButtonItem8.Name = "barButtonItem8";
            barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem8_ItemClick);
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            barDockControlTop.Size = new System.Drawing.Size(917, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 650);
            barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            barDockControlBottom.Size = new System.Drawing.Size(917, 31);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            barDockControlLeft.Size = new System.Drawing.Size(0, 650);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(917, 0);
            barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            barDockControlRight.Size = new System.Drawing.Size(0, 650);
            // 
            // ReservationBindingSource
            // 
            ReservationBindingSource.DataMember = "ReservationDetails";
            ReservationBindingSource.DataSource = typeof(BelteTix.Data.Reservation);
            // 
            // OpConfirmeSource
            // 
            OpConfirmeSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // HotelConfirmeSource
            // 
            HotelConfirmeSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // BaskiSource
            // 
            BaskiSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // dtBuySaleDate
            // 
            dtBuySaleDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", ReservationBindingSource, "BuySaleDate", true));
            dtBuySaleDate.EditValue = new System.DateTime(2012, 7, 27, 18, 2, 34, 706);
            dtBuySaleDate.Location = new System.Drawing.Point(768, 50);
            dtBuySaleDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            dtBuySaleDate.MenuManager = barManager1;
            dtBuySaleDate.Name = "dtBuySaleDate";
            dtBuySaleDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtBuySaleDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dtBuySaleDate.Properties.DisplayFormat.FormatString = "g";
            dtBuySaleDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dtBuySaleDate.Properties.EditFormat.FormatString = "g";
            dtBuySaleDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dtBuySaleDate.Properties.Mask.EditMask = "g";
            dtBuySaleDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            dtBuySaleDate.Properties.MaxValue = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            dtBuySaleDate.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            dtBuySaleDate.Size = new System.Drawing.Size(122, 22);
            dtBuySaleDate.StyleController = layoutControl1;
            dtBuySaleDate.TabIndex = 20;
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(searchLookUpEdit10);
            layoutControl1.Controls.Add(lookUpEdit9);
            layoutControl1.Controls.Add(dtBuySaleDate);
            layoutControl1.Controls.Add(dateEdit11);
            layoutControl1.Controls.Add(spinEdit1);
            layoutControl1.Controls.Add(checkEdit4);
            layoutControl1.Controls.Add(checkEdit3);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
