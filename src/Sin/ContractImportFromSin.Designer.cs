namespace BelteTix.Sin
{
    partial class ContractImportFromSin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode6 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode7 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode8 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode9 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode10 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode11 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeginDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRelease = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRoomTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMainRoomTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAliasName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccomodationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdultCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChildCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMultiplier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colType1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPeriodType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesRequestBeginDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesRequestEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeginDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaximum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMinimum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExtra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIsCheck = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHotelId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHotelName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAgencyId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAgencyName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCurrencyCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBoardId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBoardName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMinAccomodation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDescription = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colValidBeginDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colValidEndDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colPaymentTermFrom = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPaymentTermHowLong = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colErrorMessage = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.popupContainerControl9 = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridControl21 = new DevExpress.XtraGrid.GridControl();
            this.gridView20 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn48 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit22 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn52 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn53 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton23 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerEdit4 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.searchLookUpEdit3 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.SeasonbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecId6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl12 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton32 = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton31 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.searchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHotelCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHotelName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.boardBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl9)).BeginInit();
            this.popupContainerControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeasonbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).BeginInit();
            this.panelControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boardBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bindingSource1;
            gridLevelNode1.LevelTemplate = this.gridView1;
            gridLevelNode1.RelationName = "SelectedMarkets";
            gridLevelNode2.LevelTemplate = this.gridView2;
            gridLevelNode2.RelationName = "Periods";
            gridLevelNode3.LevelTemplate = this.gridView3;
            gridLevelNode4.RelationName = "PerPersonPrices";
            gridLevelNode5.LevelTemplate = this.gridView4;
            gridLevelNode6.RelationName = "ChildAges";
            gridLevelNode7.RelationName = "Prices";
            gridLevelNode5.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode6,
            gridLevelNode7});
            gridLevelNode5.RelationName = "Accomodations";
            gridLevelNode3.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode4,
            gridLevelNode5});
            gridLevelNode3.RelationName = "RoomTypes";
            gridLevelNode8.LevelTemplate = this.gridView5;
            gridLevelNode9.RelationName = "Ages";
            gridLevelNode10.RelationName = "FreeDays";
            gridLevelNode11.RelationName = "Combines";
            gridLevelNode8.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode9,
            gridLevelNode10,
            gridLevelNode11});
            gridLevelNode8.RelationName = "Packages";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2,
            gridLevelNode3,
            gridLevelNode8});
            this.gridControl1.Location = new System.Drawing.Point(12, 12);
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1059, 475);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2,
            this.gridView3,
            this.gridView4,
            this.gridView5,
            this.bandedGridView1,
            this.gridView6,
            this.gridView1});
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(BelteTix.Sin.Models.ContractDTO);
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId1,
            this.colTag,
            this.colBeginDate,
            this.colEndDate,
            this.colType,
            this.colRelease});
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            // 
            // colId1
            // 
            this.colId1.FieldName = "Id";
            this.colId1.Name = "colId1";
            this.colId1.Visible = true;
            this.colId1.VisibleIndex = 0;
            // 
            // colTag
            // 
            this.colTag.FieldName = "Tag";
            this.colTag.Name = "colTag";
            this.colTag.Visible = true;
            this.colTag.VisibleIndex = 1;
            // 
            // colBeginDate
            // 
            this.colBeginDate.FieldName = "BeginDate";
            this.colBeginDate.Name = "colBeginDate";
            this.colBeginDate.Visible = true;
            this.colBeginDate.VisibleIndex = 2;
            // 
            // colEndDate
            // 
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 3;
            // 
            // colType
            // 
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 4;
            // 
            // colRelease
            // 
            this.colRelease.FieldName = "Release";
            this.colRelease.Name = "colRelease";
            this.colRelease.Visible = true;
            this.colRelease.VisibleIndex = 5;
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId2,
            this.colRoomTypeId,
            this.colMainRoomTypeId,
            this.colName,
            this.colAliasName,
            this.colQuota});
            this.gridView3.GridControl = this.gridControl1;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsView.ColumnAutoWidth = false;
            // 
            // colId2
            // 
            this.colId2.FieldName = "Id";
            this.colId2.Name = "colId2";
            this.colId2.Visible = true;
            this.colId2.VisibleIndex = 0;
            // 
            // colRoomTypeId
            // 
            this.colRoomTypeId.FieldName = "RoomTypeId";
            this.colRoomTypeId.Name = "colRoomTypeId";
            this.colRoomTypeId.Visible = true;
            this.colRoomTypeId.VisibleIndex = 1;
            // 
            // colMainRoomTypeId
            // 
            this.colMainRoomTypeId.FieldName = "MainRoomTypeId";
            this.colMainRoomTypeId.Name = "colMainRoomTypeId";
            this.colMainRoomTypeId.Visible = true;
            this.colMainRoomTypeId.VisibleIndex = 2;
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 3;
            // 
            // colAliasName
            // 
            this.colAliasName.FieldName = "AliasName";
            this.colAliasName.Name = "colAliasName";
            this.colAliasName.Visible = true;
            this.colAliasName.VisibleIndex = 4;
            // 
            // colQuota
            // 
            this.colQuota.FieldName = "Quota";
            this.colQuota.Name = "colQuota";
            this.colQuota.Visible = true;
            this.colQuota.VisibleIndex = 5;
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId3,
            this.colAccomodationName,
            this.colAdultCount,
            this.colChildCount,
            this.colMultiplier});
            this.gridView4.GridControl = this.gridControl1;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsView.ColumnAutoWidth = false;
            // 
            // colId3
            // 
            this.colId3.FieldName = "Id";
            this.colId3.Name = "colId3";
            this.colId3.Visible = true;
            this.colId3.VisibleIndex = 0;
            // 
            // colAccomodationName
            // 
            this.colAccomodationName.FieldName = "AccomodationName";
            this.colAccomodationName.Name = "colAccomodationName";
            this.colAccomodationName.Visible = true;
            this.colAccomodationName.VisibleIndex = 1;
            // 
            // colAdultCount
            // 
            this.colAdultCount.FieldName = "AdultCount";
            this.colAdultCount.Name = "colAdultCount";
            this.colAdultCount.Visible = true;
            this.colAdultCount.VisibleIndex = 2;
            // 
            // colChildCount
            // 
            this.colChildCount.FieldName = "ChildCount";
            this.colChildCount.Name = "colChildCount";
            this.colChildCount.Visible = true;
            this.colChildCount.VisibleIndex = 3;
            // 
            // colMultiplier
            // 
            this.colMultiplier.FieldName = "Multiplier";
            this.colMultiplier.Name = "colMultiplier";
            this.colMultiplier.Visible = true;
            this.colMultiplier.VisibleIndex = 4;
            // 
            // gridView5
            // 
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colType1,
            this.colName1,
            this.colPeriodType,
            this.colSalesRequestBeginDate,
            this.colSalesRequestEndDate,
            this.colBeginDate1,
            this.colEndDate1,
            this.colDiscount,
            this.colPaymentDate,
            this.colPercent,
            this.colMaximum,
            this.colMinimum,
            this.colExtra});
            this.gridView5.GridControl = this.gridControl1;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsView.ColumnAutoWidth = false;
            // 
            // colType1
            // 
            this.colType1.FieldName = "Type";
            this.colType1.Name = "colType1";
            this.colType1.Visible = true;
            this.colType1.VisibleIndex = 0;
            // 
            // colName1
            // 
            this.colName1.FieldName = "Name";
            this.colName1.Name = "colName1";
            this.colName1.Visible = true;
            this.colName1.VisibleIndex = 1;
            // 
            // colPeriodType
            // 
            this.colPeriodType.FieldName = "PeriodType";
            this.colPeriodType.Name = "colPeriodType";
            this.colPeriodType.Visible = true;
            this.colPeriodType.VisibleIndex = 2;
            // 
            // colSalesRequestBeginDate
            // 
            this.colSalesRequestBeginDate.FieldName = "SalesRequestBeginDate";
            this.colSalesRequestBeginDate.Name = "colSalesRequestBeginDate";
            this.colSalesRequestBeginDate.Visible = true;
            this.colSalesRequestBeginDate.VisibleIndex = 3;
            // 
            // colSalesRequestEndDate
            // 
            this.colSalesRequestEndDate.FieldName = "SalesRequestEndDate";
            this.colSalesRequestEndDate.Name = "colSalesRequestEndDate";
            this.colSalesRequestEndDate.Visible = true;
            this.colSalesRequestEndDate.VisibleIndex = 4;
            // 
            // colBeginDate1
            // 
            this.colBeginDate1.FieldName = "BeginDate";
            this.colBeginDate1.Name = "colBeginDate1";
            this.colBeginDate1.Visible = true;
            this.colBeginDate1.VisibleIndex = 5;
            // 
            // colEndDate1
            // 
            this.colEndDate1.FieldName = "EndDate";
            this.colEndDate1.Name = "colEndDate1";
            this.colEndDate1.Visible = true;
            this.colEndDate1.VisibleIndex = 6;
            // 
            // colDiscount
            // 
            this.colDiscount.FieldName = "Discount";
            this.colDiscount.Name = "colDiscount";
            this.colDiscount.Visible = true;
            this.colDiscount.VisibleIndex = 7;
            // 
            // colPaymentDate
            // 
            this.colPaymentDate.FieldName = "PaymentDate";
            this.colPaymentDate.Name = "colPaymentDate";
            this.colPaymentDate.Visible = true;
            this.colPaymentDate.VisibleIndex = 8;
            // 
            // colPercent
            // 
            this.colPercent.FieldName = "Percent";
            this.colPercent.Name = "colPercent";
            this.colPercent.Visible = true;
            this.colPercent.VisibleIndex = 9;
            // 
            // colMaximum
            // 
            this.colMaximum.FieldName = "Maximum";
            this.colMaximum.Name = "colMaximum";
            this.colMaximum.Visible = true;
            this.colMaximum.VisibleIndex = 10;
            // 
            // colMinimum
            // 
            this.colMinimum.FieldName = "Minimum";
            this.colMinimum.Name = "colMinimum";
            this.colMinimum.Visible = true;
            this.colMinimum.VisibleIndex = 11;
            // 
            // colExtra
            // 
            this.colExtra.FieldName = "Extra";
            this.colExtra.Name = "colExtra";
            this.colExtra.Visible = true;
            this.colExtra.VisibleIndex = 12;
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4});
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colId,
            this.colHotelId,
            this.colHotelName,
            this.colAgencyId,
            this.colAgencyName,
            this.colCurrencyCode,
            this.colBoardId,
            this.colBoardName,
            this.colMinAccomodation,
            this.colPaymentTermFrom,
            this.colPaymentTermHowLong,
            this.colDescription,
            this.colValidBeginDate,
            this.colValidEndDate,
            this.colIsCheck,
            this.colErrorMessage});
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = "Kontrat";
            this.gridBand1.Columns.Add(this.colIsCheck);
            this.gridBand1.Columns.Add(this.colId);
            this.gridBand1.Columns.Add(this.colHotelId);
            this.gridBand1.Columns.Add(this.colHotelName);
            this.gridBand1.Columns.Add(this.colAgencyId);
            this.gridBand1.Columns.Add(this.colAgencyName);
            this.gridBand1.Columns.Add(this.colCurrencyCode);
            this.gridBand1.Columns.Add(this.colBoardId);
            this.gridBand1.Columns.Add(this.colBoardName);
            this.gridBand1.Columns.Add(this.colMinAccomodation);
            this.gridBand1.Columns.Add(this.colDescription);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 575;
            // 
            // colIsCheck
            // 
            this.colIsCheck.Caption = ".";
            this.colIsCheck.FieldName = "IsCheck";
            this.colIsCheck.Name = "colIsCheck";
            this.colIsCheck.Visible = true;
            this.colIsCheck.Width = 50;
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            this.colId.Width = 50;
            // 
            // colHotelId
            // 
            this.colHotelId.FieldName = "HotelId";
            this.colHotelId.Name = "colHotelId";
            this.colHotelId.OptionsColumn.AllowEdit = false;
            // 
            // colHotelName
            // 
            this.colHotelName.Caption = "Otel";
            this.colHotelName.FieldName = "HotelName";
            this.colHotelName.Name = "colHotelName";
            this.colHotelName.OptionsColumn.AllowEdit = false;
            this.colHotelName.Visible = true;
            this.colHotelName.Width = 150;
            // 
            // colAgencyId
            // 
            this.colAgencyId.FieldName = "AgencyId";
            this.colAgencyId.Name = "colAgencyId";
            this.colAgencyId.OptionsColumn.AllowEdit = false;
            // 
            // colAgencyName
            // 
            this.colAgencyName.FieldName = "AgencyName";
            this.colAgencyName.Name = "colAgencyName";
            this.colAgencyName.OptionsColumn.AllowEdit = false;
            // 
            // colCurrencyCode
            // 
            this.colCurrencyCode.Caption = "Döviz";
            this.colCurrencyCode.FieldName = "CurrencyCode";
            this.colCurrencyCode.Name = "colCurrencyCode";
            this.colCurrencyCode.OptionsColumn.AllowEdit = false;
            this.colCurrencyCode.Visible = true;
            // 
            // colBoardId
            // 
            this.colBoardId.FieldName = "BoardId";
            this.colBoardId.Name = "colBoardId";
            this.colBoardId.OptionsColumn.AllowEdit = false;
            // 
            // colBoardName
            // 
            this.colBoardName.Caption = "Pansiyon";
            this.colBoardName.FieldName = "BoardName";
            this.colBoardName.Name = "colBoardName";
            this.colBoardName.OptionsColumn.AllowEdit = false;
            this.colBoardName.Visible = true;
            // 
            // colMinAccomodation
            // 
            this.colMinAccomodation.Caption = "Min Konaklama";
            this.colMinAccomodation.FieldName = "MinAccomodation";
            this.colMinAccomodation.Name = "colMinAccomodation";
            this.colMinAccomodation.OptionsColumn.AllowEdit = false;
            this.colMinAccomodation.Visible = true;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Açıklama";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.Width = 150;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "Geçerlilik";
            this.gridBand2.Columns.Add(this.colValidBeginDate);
            this.gridBand2.Columns.Add(this.colValidEndDate);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 150;
            // 
            // colValidBeginDate
            // 
            this.colValidBeginDate.Caption = "Başlangıç";
            this.colValidBeginDate.FieldName = "ValidBeginDate";
            this.colValidBeginDate.Name = "colValidBeginDate";
            this.colValidBeginDate.OptionsColumn.AllowEdit = false;
            this.colValidBeginDate.Visible = true;
            // 
            // colValidEndDate
            // 
            this.colValidEndDate.Caption = "Bitiş";
            this.colValidEndDate.FieldName = "ValidEndDate";
            this.colValidEndDate.Name = "colValidEndDate";
            this.colValidEndDate.OptionsColumn.AllowEdit = false;
            this.colValidEndDate.Visible = true;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "Ödeme";
            this.gridBand3.Columns.Add(this.colPaymentTermFrom);
            this.gridBand3.Columns.Add(this.colPaymentTermHowLong);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 2;
            this.gridBand3.Width = 150;
            // 
            // colPaymentTermFrom
            // 
            this.colPaymentTermFrom.Caption = "Vade";
            this.colPaymentTermFrom.FieldName = "PaymentTermFrom";
            this.colPaymentTermFrom.Name = "colPaymentTermFrom";
            this.colPaymentTermFrom.OptionsColumn.AllowEdit = false;
            this.colPaymentTermFrom.Visible = true;
            // 
            // colPaymentTermHowLong
            // 
            this.colPaymentTermHowLong.Caption = "Gün";
            this.colPaymentTermHowLong.FieldName = "PaymentTermHowLong";
            this.colPaymentTermHowLong.Name = "colPaymentTermHowLong";
            this.colPaymentTermHowLong.OptionsColumn.AllowEdit = false;
            this.colPaymentTermHowLong.Visible = true;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "Aktarım Durumu";
            this.gridBand4.Columns.Add(this.colErrorMessage);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 3;
            this.gridBand4.Width = 200;
            // 
            // colErrorMessage
            // 
            this.colErrorMessage.Caption = "Hata";
            this.colErrorMessage.FieldName = "ErrorMessage";
            this.colErrorMessage.Name = "colErrorMessage";
            this.colErrorMessage.Visible = true;
            this.colErrorMessage.Width = 200;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2});
            this.barManager1.MaxItemId = 2;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Tamam";
            this.barButtonItem1.Glyph = global::BelteTix.Properties.Resources.accept;
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Vazgeç";
            this.barButtonItem2.Glyph = global::BelteTix.Properties.Resources.cancel;
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1083, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 566);
            this.barDockControlBottom.Size = new System.Drawing.Size(1083, 31);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 566);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1083, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 566);
            // 
            // gridView6
            // 
            this.gridView6.GridControl = this.gridControl1;
            this.gridView6.Name = "gridView6";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.popupContainerControl1);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 67);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1083, 499);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.popupContainerControl9);
            this.popupContainerControl1.Controls.Add(this.labelControl2);
            this.popupContainerControl1.Controls.Add(this.labelControl1);
            this.popupContainerControl1.Controls.Add(this.popupContainerEdit4);
            this.popupContainerControl1.Controls.Add(this.searchLookUpEdit3);
            this.popupContainerControl1.Controls.Add(this.panelControl12);
            this.popupContainerControl1.Controls.Add(this.panelControl11);
            this.popupContainerControl1.Location = new System.Drawing.Point(344, 153);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(473, 175);
            this.popupContainerControl1.TabIndex = 5;
            // 
            // popupContainerControl9
            // 
            this.popupContainerControl9.Controls.Add(this.gridControl21);
            this.popupContainerControl9.Controls.Add(this.panelControl7);
            this.popupContainerControl9.Location = new System.Drawing.Point(240, 47);
            this.popupContainerControl9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.popupContainerControl9.Name = "popupContainerControl9";
            this.popupContainerControl9.Size = new System.Drawing.Size(255, 250);
            this.popupContainerControl9.TabIndex = 178;
            // 
            // gridControl21
            // 
            this.gridControl21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl21.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl21.Location = new System.Drawing.Point(0, 0);
            this.gridControl21.MainView = this.gridView20;
            this.gridControl21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl21.Name = "gridControl21";
            this.gridControl21.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit22});
            this.gridControl21.Size = new System.Drawing.Size(255, 212);
            this.gridControl21.TabIndex = 8;
            this.gridControl21.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView20});
            // 
            // gridView20
            // 
            this.gridView20.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn48,
            this.gridColumn52,
            this.gridColumn53});
            this.gridView20.GridControl = this.gridControl21;
            this.gridView20.Name = "gridView20";
            this.gridView20.OptionsCustomization.AllowGroup = false;
            this.gridView20.OptionsView.ColumnAutoWidth = false;
            this.gridView20.OptionsView.ShowAutoFilterRow = true;
            this.gridView20.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn48
            // 
            this.gridColumn48.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn48.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn48.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColumn48.Caption = " ";
            this.gridColumn48.ColumnEdit = this.repositoryItemCheckEdit22;
            this.gridColumn48.FieldName = "Check";
            this.gridColumn48.Name = "gridColumn48";
            this.gridColumn48.Visible = true;
            this.gridColumn48.VisibleIndex = 0;
            this.gridColumn48.Width = 30;
            // 
            // repositoryItemCheckEdit22
            // 
            this.repositoryItemCheckEdit22.AutoHeight = false;
            this.repositoryItemCheckEdit22.Name = "repositoryItemCheckEdit22";
            this.repositoryItemCheckEdit22.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit22.ValueGrayed = false;
            // 
            // gridColumn52
            // 
            this.gridColumn52.FieldName = "RecId";
            this.gridColumn52.Name = "gridColumn52";
            // 
            // gridColumn53
            // 
            this.gridColumn53.Caption = "Market";
            this.gridColumn53.FieldName = "Remark";
            this.gridColumn53.Name = "gridColumn53";
            this.gridColumn53.OptionsColumn.AllowEdit = false;
            this.gridColumn53.Visible = true;
            this.gridColumn53.VisibleIndex = 1;
            this.gridColumn53.Width = 200;
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.simpleButton23);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl7.Location = new System.Drawing.Point(0, 212);
            this.panelControl7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(255, 38);
            this.panelControl7.TabIndex = 12;
            // 
            // simpleButton23
            // 
            this.simpleButton23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton23.Location = new System.Drawing.Point(192, 4);
            this.simpleButton23.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton23.Name = "simpleButton23";
            this.simpleButton23.Size = new System.Drawing.Size(57, 28);
            this.simpleButton23.TabIndex = 1;
            this.simpleButton23.Text = "Ok";
            this.simpleButton23.Click += new System.EventHandler(this.simpleButton23_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(97, 94);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(44, 16);
            this.labelControl2.TabIndex = 177;
            this.labelControl2.Text = "Market:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(101, 64);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 16);
            this.labelControl1.TabIndex = 176;
            this.labelControl1.Text = "Sezon:";
            // 
            // popupContainerEdit4
            // 
            this.popupContainerEdit4.Location = new System.Drawing.Point(149, 91);
            this.popupContainerEdit4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.popupContainerEdit4.MenuManager = this.barManager1;
            this.popupContainerEdit4.Name = "popupContainerEdit4";
            this.popupContainerEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit4.Properties.PopupControl = this.popupContainerControl9;
            this.popupContainerEdit4.Size = new System.Drawing.Size(185, 22);
            this.popupContainerEdit4.TabIndex = 175;
            this.popupContainerEdit4.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupContainerEdit4_QueryResultValue);
            this.popupContainerEdit4.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit4_QueryPopUp);
            // 
            // searchLookUpEdit3
            // 
            this.searchLookUpEdit3.EditValue = 0;
            this.searchLookUpEdit3.Location = new System.Drawing.Point(149, 61);
            this.searchLookUpEdit3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.searchLookUpEdit3.MenuManager = this.barManager1;
            this.searchLookUpEdit3.Name = "searchLookUpEdit3";
            this.searchLookUpEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit3.Properties.DataSource = this.SeasonbindingSource;
            this.searchLookUpEdit3.Properties.DisplayMember = "Code";
            this.searchLookUpEdit3.Properties.NullText = "";
            this.searchLookUpEdit3.Properties.ValueMember = "RecId";
            this.searchLookUpEdit3.Properties.View = this.gridView7;
            this.searchLookUpEdit3.Size = new System.Drawing.Size(185, 22);
            this.searchLookUpEdit3.TabIndex = 9;
            // 
            // SeasonbindingSource
            // 
            this.SeasonbindingSource.DataSource = typeof(BelteTix.Data.Season);
            // 
            // gridView7
            // 
            this.gridView7.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode4,
            this.colRemark6,
            this.colRecId6});
            this.gridView7.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView7.OptionsView.ShowAutoFilterRow = true;
            this.gridView7.OptionsView.ShowGroupPanel = false;
            // 
            // colCode4
            // 
            this.colCode4.Caption = "Kodu";
            this.colCode4.FieldName = "Code";
            this.colCode4.Name = "colCode4";
            this.colCode4.Visible = true;
            this.colCode4.VisibleIndex = 0;
            // 
            // colRemark6
            // 
            this.colRemark6.Caption = "Açıklama";
            this.colRemark6.FieldName = "Remark";
            this.colRemark6.Name = "colRemark6";
            this.colRemark6.Visible = true;
            this.colRemark6.VisibleIndex = 1;
            // 
            // colRecId6
            // 
            this.colRecId6.FieldName = "RecId";
            this.colRecId6.Name = "colRecId6";
            // 
            // panelControl12
            // 
            this.panelControl12.Controls.Add(this.simpleButton32);
            this.panelControl12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl12.Location = new System.Drawing.Point(0, 141);
            this.panelControl12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl12.Name = "panelControl12";
            this.panelControl12.Size = new System.Drawing.Size(473, 34);
            this.panelControl12.TabIndex = 3;
            // 
            // simpleButton32
            // 
            this.simpleButton32.Image = global::BelteTix.Properties.Resources.accept;
            this.simpleButton32.Location = new System.Drawing.Point(6, 2);
            this.simpleButton32.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton32.Name = "simpleButton32";
            this.simpleButton32.Size = new System.Drawing.Size(31, 28);
            this.simpleButton32.TabIndex = 0;
            this.simpleButton32.Click += new System.EventHandler(this.simpleButton32_Click);
            // 
            // panelControl11
            // 
            this.panelControl11.Controls.Add(this.labelControl42);
            this.panelControl11.Controls.Add(this.simpleButton31);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl11.Location = new System.Drawing.Point(0, 0);
            this.panelControl11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(473, 39);
            this.panelControl11.TabIndex = 2;
            // 
            // labelControl42
            // 
            this.labelControl42.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl42.Location = new System.Drawing.Point(6, 11);
            this.labelControl42.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Size = new System.Drawing.Size(140, 17);
            this.labelControl42.TabIndex = 1;
            this.labelControl42.Text = "Kontrat ön değerleri";
            // 
            // simpleButton31
            // 
            this.simpleButton31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton31.Image = global::BelteTix.Properties.Resources.cancel;
            this.simpleButton31.Location = new System.Drawing.Point(436, 4);
            this.simpleButton31.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton31.Name = "simpleButton31";
            this.simpleButton31.Size = new System.Drawing.Size(30, 28);
            this.simpleButton31.TabIndex = 0;
            this.simpleButton31.Click += new System.EventHandler(this.simpleButton31_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1083, 499);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.CustomizationFormText = "Kontrat";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1063, 479);
            this.layoutControlItem1.Text = "Kontrat";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.searchLookUpEdit1);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.simpleButton3);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1083, 67);
            this.panelControl1.TabIndex = 5;
            // 
            // searchLookUpEdit1
            // 
            this.searchLookUpEdit1.EditValue = 0;
            this.searchLookUpEdit1.Location = new System.Drawing.Point(57, 21);
            this.searchLookUpEdit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.searchLookUpEdit1.MenuManager = this.barManager1;
            this.searchLookUpEdit1.Name = "searchLookUpEdit1";
            this.searchLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit1.Properties.DisplayMember = "HotelName";
            this.searchLookUpEdit1.Properties.NullText = "";
            this.searchLookUpEdit1.Properties.ValueMember = "HotelInformationId";
            this.searchLookUpEdit1.Properties.View = this.searchLookUpEdit1View;
            this.searchLookUpEdit1.Size = new System.Drawing.Size(91, 22);
            this.searchLookUpEdit1.TabIndex = 78;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHotelCode2,
            this.colHotelName2});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colHotelCode2
            // 
            this.colHotelCode2.Caption = "Kod";
            this.colHotelCode2.FieldName = "HotelCode";
            this.colHotelCode2.Name = "colHotelCode2";
            this.colHotelCode2.Visible = true;
            this.colHotelCode2.VisibleIndex = 0;
            // 
            // colHotelName2
            // 
            this.colHotelName2.Caption = "Ad";
            this.colHotelName2.FieldName = "HotelName";
            this.colHotelName2.Name = "colHotelName2";
            this.colHotelName2.Visible = true;
            this.colHotelName2.VisibleIndex = 1;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(18, 25);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(28, 16);
            this.labelControl5.TabIndex = 79;
            this.labelControl5.Text = "Otel:";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Image = global::BelteTix.Properties.Resources.action_refresh_blue;
            this.simpleButton3.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton3.Location = new System.Drawing.Point(207, 17);
            this.simpleButton3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(94, 31);
            this.simpleButton3.TabIndex = 11;
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // hotelBindingSource
            // 
            this.hotelBindingSource.DataSource = typeof(BelteTix.Data.Hotel);
            // 
            // boardBindingSource
            // 
            this.boardBindingSource.DataSource = typeof(BelteTix.Data.Board);
            // 
            // ContractImportFromSin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1083, 597);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ContractImportFromSin";
            this.Text = "Kontrat Aktarım";
            this.Load += new System.EventHandler(this.ContractImportFromSin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            this.popupContainerControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl9)).EndInit();
            this.popupContainerControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeasonbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).EndInit();
            this.panelControl12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            this.panelControl11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boardBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAgencyId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAgencyName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrencyCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBoardId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBoardName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMinAccomodation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDescription;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colValidBeginDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colValidEndDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPaymentTermFrom;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPaymentTermHowLong;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colId1;
        private DevExpress.XtraGrid.Columns.GridColumn colTag;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colRelease;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colId2;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomTypeId;
        private DevExpress.XtraGrid.Columns.GridColumn colMainRoomTypeId;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasName;
        private DevExpress.XtraGrid.Columns.GridColumn colQuota;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colId3;
        private DevExpress.XtraGrid.Columns.GridColumn colAccomodationName;
        private DevExpress.XtraGrid.Columns.GridColumn colAdultCount;
        private DevExpress.XtraGrid.Columns.GridColumn colChildCount;
        private DevExpress.XtraGrid.Columns.GridColumn colMultiplier;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colType1;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private DevExpress.XtraGrid.Columns.GridColumn colPeriodType;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesRequestBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesRequestEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colMaximum;
        private DevExpress.XtraGrid.Columns.GridColumn colMinimum;
        private DevExpress.XtraGrid.Columns.GridColumn colExtra;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsCheck;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colErrorMessage;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.SimpleButton simpleButton31;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.XtraEditors.SimpleButton simpleButton32;
        private System.Windows.Forms.BindingSource boardBindingSource;
        private System.Windows.Forms.BindingSource SeasonbindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit4;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl9;
        private DevExpress.XtraGrid.GridControl gridControl21;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn48;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn52;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn53;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.SimpleButton simpleButton23;
    }
}
