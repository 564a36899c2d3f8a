// The designer part of TransferPriceEdit: it creates the controls the other
// parts declare, joins grids, views, columns, bars and bindings, and wires the handlers they hold.
namespace BelteTix
{
    partial class TransferPriceEdit
    {
        /// <summary>
        /// Binds editors to TransferSource's price and, on each DataSourceChanged, points
        /// DetailSource at its TransferPriceDetails, or null when the source isn't a TransferPrice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.TransferSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            this.FromSource = new System.Windows.Forms.BindingSource(this.components);
            this.VhicleSource = new System.Windows.Forms.BindingSource(this.components);
            this.ServiceSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit5 = new DevExpress.XtraEditors.LookUpEdit();
            this.clEbAmount = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lblChild1 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit6 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit5 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit3 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit4 = new DevExpress.XtraEditors.CalcEdit();
            this.calcChild1End = new DevExpress.XtraEditors.CalcEdit();
            this.calcChild1Begin = new DevExpress.XtraEditors.CalcEdit();
            this.CurrencySource = new System.Windows.Forms.BindingSource(this.components);
            this.ToSource = new System.Windows.Forms.BindingSource(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.haricSource = new System.Windows.Forms.BindingSource(this.components);
            this.operatorViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.MarketViewSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.ContractOperatorSource = new System.Windows.Forms.BindingSource(this.components);
            this.xtraTabControl3 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage9 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl10 = new DevExpress.XtraGrid.GridControl();
            this.gridView20 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit18 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit19 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl11 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl9 = new DevExpress.XtraGrid.GridControl();
            this.gridView19 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colRecId4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarketId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit16 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colGroupId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit17 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colCode5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl17 = new DevExpress.XtraGrid.GridControl();
            this.gridView27 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn45 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit19 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn49 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit25 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl16 = new DevExpress.XtraGrid.GridControl();
            this.gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn44 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit18 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn46 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit22 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.xtraTabPage10 = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl7 = new DevExpress.XtraEditors.SplitContainerControl();
            this.simpleButton25 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl11 = new DevExpress.XtraGrid.GridControl();
            this.gridView21 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit20 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit21 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.marketBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.grpArac = new DevExpress.XtraEditors.GroupControl();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.DetailSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.repositoryItemCalcEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.repositoryItemCalcEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.repositoryItemCalcEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.repositoryItemCalcEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.popupContainerControl2 = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup2 = new DevExpress.XtraEditors.RadioGroup();
            this.popupContainerEdit2 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton18 = new DevExpress.XtraEditors.SimpleButton();
            this.radioFrom = new DevExpress.XtraEditors.RadioGroup();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.calcEdit7 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit8 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit9 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup3 = new DevExpress.XtraEditors.RadioGroup();
            this.dateEdit3 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit4 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.supplierBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit9 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit9View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSuplierCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuthorizedPerson = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit1 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit2 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.CheckinBasedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransferSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FromSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VhicleSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrencySource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.haricSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarketViewSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContractOperatorSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marketBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit9View)).BeginInit();
            // barManager1
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar3 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barButtonItem1, this.barButtonItem2 });
            this.bar3.BarName = "Tools";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2) });
            this.bar3.Text = "Tools";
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
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barManager1.MaxItemId = 2;
            // gridControl10 (markets: its check item asks about the market's operators)
            this.gridControl10.MainView = this.gridView9;
            this.gridControl10.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView9 });
            this.gridControl10.Name = "gridControl10";
            // gridControl9
            this.gridControl9.MainView = this.gridView19;
            this.gridControl9.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView19 });
            this.gridControl9.Name = "gridControl9";
            // gridControl17
            this.gridControl17.MainView = this.gridView27;
            this.gridControl17.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView27 });
            this.gridControl17.Name = "gridControl17";
            // gridControl16 (excluded operators: its check item wants the operator's market or group ticked)
            this.gridControl16.MainView = this.gridView20;
            this.gridControl16.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView20 });
            this.gridControl16.Name = "gridControl16";
            // gridControl11
            this.gridControl11.MainView = this.gridView21;
            this.gridControl11.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView21 });
            this.gridControl11.Name = "gridControl11";
            // gridControl2
            this.gridControl2.MainView = this.gridView5;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView5 });
            this.gridControl2.Name = "gridControl2";
            // gridControl1
            this.gridControl1.MainView = this.gridView2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView2 });
            this.gridControl1.Name = "gridControl1";
            // gridControl3
            this.gridControl3.MainView = this.gridView1;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridControl3.Name = "gridControl3";
            // gridView20
            this.gridView20.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn21, this.gridColumn22, this.gridColumn23, this.gridColumn24, this.gridColumn25 });
            this.gridView20.GridControl = this.gridControl16;
            this.gridView20.Name = "gridView20";
            // gridView19
            this.gridView19.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn20, this.colRecId4, this.colMarketId1, this.colGroupId, this.colCode5 });
            this.gridView19.GridControl = this.gridControl9;
            this.gridView19.Name = "gridView19";
            // gridView27
            this.gridView27.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn45, this.gridColumn49 });
            this.gridView27.GridControl = this.gridControl17;
            this.gridView27.Name = "gridView27";
            // gridView9
            this.gridView9.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn44, this.gridColumn46 });
            this.gridView9.GridControl = this.gridControl10;
            this.gridView9.Name = "gridView9";
            // gridView21
            this.gridView21.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn27, this.gridColumn28, this.gridColumn29, this.gridColumn30 });
            this.gridView21.GridControl = this.gridControl11;
            this.gridView21.Name = "gridView21";
            // gridView5
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn7, this.gridColumn8, this.gridColumn9, this.gridColumn10 });
            this.gridView5.GridControl = this.gridControl2;
            this.gridView5.Name = "gridView5";
            // gridView2
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4 });
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            // gridView1
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn5, this.gridColumn6, this.gridColumn11, this.gridColumn12 });
            this.gridView1.GridControl = this.gridControl3;
            this.gridView1.Name = "gridView1";
            // searchLookUpEdit9View
            this.searchLookUpEdit9View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colSuplierCode, this.colTitle1, this.colTitle2, this.colAuthorizedPerson });
            this.searchLookUpEdit9View.Name = "searchLookUpEdit9View";
            this.searchLookUpEdit9.Properties.PopupView = this.searchLookUpEdit9View;
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 0;
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 1;
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 2;
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 3;
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 4;
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 0;
            this.colRecId4.FieldName = "RecId";
            this.colRecId4.Name = "colRecId4";
            this.colRecId4.Visible = true;
            this.colRecId4.VisibleIndex = 1;
            this.colMarketId1.FieldName = "MarketId";
            this.colMarketId1.Name = "colMarketId1";
            this.colMarketId1.Visible = true;
            this.colMarketId1.VisibleIndex = 2;
            this.colGroupId.FieldName = "GroupId";
            this.colGroupId.Name = "colGroupId";
            this.colGroupId.Visible = true;
            this.colGroupId.VisibleIndex = 3;
            this.colCode5.FieldName = "Code";
            this.colCode5.Name = "colCode5";
            this.colCode5.Visible = true;
            this.colCode5.VisibleIndex = 4;
            this.gridColumn45.Name = "gridColumn45";
            this.gridColumn45.Visible = true;
            this.gridColumn45.VisibleIndex = 0;
            this.gridColumn49.Name = "gridColumn49";
            this.gridColumn49.Visible = true;
            this.gridColumn49.VisibleIndex = 1;
            this.gridColumn44.Name = "gridColumn44";
            this.gridColumn44.Visible = true;
            this.gridColumn44.VisibleIndex = 0;
            this.gridColumn46.Name = "gridColumn46";
            this.gridColumn46.Visible = true;
            this.gridColumn46.VisibleIndex = 1;
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 0;
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 1;
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 2;
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 3;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 2;
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 3;
            this.colSuplierCode.Caption = "SuplierCode";
            this.colSuplierCode.FieldName = "SuplierCode";
            this.colSuplierCode.Name = "colSuplierCode";
            this.colSuplierCode.Visible = true;
            this.colSuplierCode.VisibleIndex = 0;
            this.colTitle1.Caption = "Title1";
            this.colTitle1.FieldName = "Title1";
            this.colTitle1.Name = "colTitle1";
            this.colTitle1.Visible = true;
            this.colTitle1.VisibleIndex = 1;
            this.colTitle2.Caption = "Title";
            this.colTitle2.FieldName = "Title";
            this.colTitle2.Name = "colTitle2";
            this.colTitle2.Visible = true;
            this.colTitle2.VisibleIndex = 2;
            this.colAuthorizedPerson.Caption = "AuthorizedPerson";
            this.colAuthorizedPerson.FieldName = "AuthorizedPerson";
            this.colAuthorizedPerson.Name = "colAuthorizedPerson";
            this.colAuthorizedPerson.Visible = true;
            this.colAuthorizedPerson.VisibleIndex = 3;
            this.gridColumn21.ColumnEdit = this.repositoryItemCheckEdit8;
            this.gridControl10.RepositoryItems.Add(this.repositoryItemCheckEdit8);
            this.gridColumn23.ColumnEdit = this.repositoryItemLookUpEdit18;
            this.gridControl10.RepositoryItems.Add(this.repositoryItemLookUpEdit18);
            this.gridColumn24.ColumnEdit = this.repositoryItemLookUpEdit19;
            this.gridControl10.RepositoryItems.Add(this.repositoryItemLookUpEdit19);
            this.gridColumn20.ColumnEdit = this.repositoryItemCheckEdit7;
            this.gridControl9.RepositoryItems.Add(this.repositoryItemCheckEdit7);
            this.colMarketId1.ColumnEdit = this.repositoryItemLookUpEdit16;
            this.gridControl9.RepositoryItems.Add(this.repositoryItemLookUpEdit16);
            this.colGroupId.ColumnEdit = this.repositoryItemLookUpEdit17;
            this.gridControl9.RepositoryItems.Add(this.repositoryItemLookUpEdit17);
            this.gridColumn45.ColumnEdit = this.repositoryItemCheckEdit19;
            this.gridControl17.RepositoryItems.Add(this.repositoryItemCheckEdit19);
            this.gridColumn44.ColumnEdit = this.repositoryItemCheckEdit18;
            this.gridControl16.RepositoryItems.Add(this.repositoryItemCheckEdit18);
            this.gridColumn28.ColumnEdit = this.repositoryItemLookUpEdit20;
            this.gridControl11.RepositoryItems.Add(this.repositoryItemLookUpEdit20);
            this.gridColumn29.ColumnEdit = this.repositoryItemLookUpEdit21;
            this.gridControl11.RepositoryItems.Add(this.repositoryItemLookUpEdit21);
            this.gridColumn10.ColumnEdit = this.repositoryItemCalcEdit1;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemCalcEdit1);
            this.gridColumn4.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemCheckEdit2);
            this.gridColumn12.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridControl3.RepositoryItems.Add(this.repositoryItemCheckEdit1);
            // the price's fields, its pax range prices and the choice grids over their lists
            this.lookUpEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.TransferSource, "FromId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lookUpEdit1.Properties.DataSource = this.ToSource;
            this.lookUpEdit1.Properties.ValueMember = "RecId";
            this.lookUpEdit1.Properties.DisplayMember = "RegionName";
            this.lookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.TransferSource, "ToId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dateEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.TransferSource, "ValidBegin", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dateEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.TransferSource, "ValidEnd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.TransferSource, "EndDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.radioGroup3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.TransferSource, "BuySale", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.radioGroup1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.TransferSource, "PriceType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // the pax range prices are the bound price's details (a chained binding source does not
            // follow its parent's new data source under Mono, so the details are handed on here)
            this.TransferSource.DataSourceChanged += (s, e) => this.DetailSource.DataSource = (this.TransferSource.DataSource as BelteTix.Data.TransferPrice)?.TransferPriceDetails;
            this.gridControl2.DataSource = this.DetailSource;
            this.gridControl10.DataSource = this.MarketViewSource;
            this.gridControl9.DataSource = this.operatorViewBindingSource;
            this.gridControl17.DataSource = this.bindingSource3;
            this.gridControl16.DataSource = this.haricSource;
            this.gridControl11.DataSource = this.ContractOperatorSource;
            this.gridColumn44.FieldName = "Check";
            this.gridColumn46.FieldName = "Code";
            this.gridColumn20.FieldName = "Check";
            this.gridColumn45.FieldName = "Check";
            this.gridColumn49.FieldName = "Code";
            this.gridColumn21.FieldName = "Check";
            this.gridColumn22.FieldName = "RecId";
            this.gridColumn23.FieldName = "MarketId";
            this.gridColumn24.FieldName = "GroupId";
            this.gridColumn25.FieldName = "Code";
            this.gridColumn27.FieldName = "Code";
            this.gridColumn28.FieldName = "MarketId";
            this.gridColumn29.FieldName = "GroupId";
            this.gridColumn30.FieldName = "Remark";
            this.gridColumn7.FieldName = "PaxCountBegin";
            this.gridColumn8.FieldName = "PaxCountEnd";
            this.gridColumn9.FieldName = "TransferPriceId";
            this.gridColumn9.Visible = false;
            this.gridColumn10.FieldName = "Price";
            this.gridColumn1.FieldName = "RecId";
            this.gridColumn2.FieldName = "Code";
            this.gridColumn3.FieldName = "Name";
            this.gridColumn4.FieldName = "Check";
            this.gridColumn5.FieldName = "RecId";
            this.gridColumn6.FieldName = "Code";
            this.gridColumn11.FieldName = "Name";
            this.gridColumn12.FieldName = "Check";
            this.lookUpEdit2.Properties.DataSource = this.FromSource;
            this.lookUpEdit2.Properties.ValueMember = "RecId";
            this.lookUpEdit2.Properties.DisplayMember = "RegionName";
            // labelControl1
            this.labelControl1.Name = "labelControl1";
            // lookUpEdit1
            this.lookUpEdit1.Name = "lookUpEdit1";
            // labelControl4
            this.labelControl4.Name = "labelControl4";
            // labelControl3
            this.labelControl3.Name = "labelControl3";
            // labelControl2
            this.labelControl2.Name = "labelControl2";
            // lookUpEdit2
            this.lookUpEdit2.Name = "lookUpEdit2";
            // labelControl6
            this.labelControl6.Name = "labelControl6";
            // labelControl5
            this.labelControl5.Name = "labelControl5";
            // dateEdit2
            this.dateEdit2.Name = "dateEdit2";
            // labelControl7
            this.labelControl7.Name = "labelControl7";
            // lookUpEdit5
            this.lookUpEdit5.Name = "lookUpEdit5";
            // clEbAmount
            this.clEbAmount.Name = "clEbAmount";
            // labelControl8
            this.labelControl8.Name = "labelControl8";
            // labelControl14
            this.labelControl14.Name = "labelControl14";
            // labelControl13
            this.labelControl13.Name = "labelControl13";
            // labelControl11
            this.labelControl11.Name = "labelControl11";
            // labelControl10
            this.labelControl10.Name = "labelControl10";
            // lblChild1
            this.lblChild1.Name = "lblChild1";
            // calcEdit6
            this.calcEdit6.Name = "calcEdit6";
            // calcEdit5
            this.calcEdit5.Name = "calcEdit5";
            // calcEdit3
            this.calcEdit3.Name = "calcEdit3";
            // calcEdit4
            this.calcEdit4.Name = "calcEdit4";
            // calcChild1End
            this.calcChild1End.Name = "calcChild1End";
            // calcChild1Begin
            this.calcChild1Begin.Name = "calcChild1Begin";
            // xtraTabControl1
            this.xtraTabControl1.Name = "xtraTabControl1";
            // xtraTabPage1
            this.xtraTabPage1.Name = "xtraTabPage1";
            // xtraTabPage2
            this.xtraTabPage2.Name = "xtraTabPage2";
            // xtraTabControl3
            this.xtraTabControl3.Name = "xtraTabControl3";
            // xtraTabPage9
            this.xtraTabPage9.Name = "xtraTabPage9";
            // groupControl2
            this.groupControl2.Name = "groupControl2";
            // gridControl10
            this.gridControl10.Name = "gridControl10";
            // groupControl11
            this.groupControl11.Name = "groupControl11";
            // gridControl9
            this.gridControl9.Name = "gridControl9";
            // groupControl5
            this.groupControl5.Name = "groupControl5";
            // gridControl17
            this.gridControl17.Name = "gridControl17";
            // groupControl6
            this.groupControl6.Name = "groupControl6";
            // gridControl16
            this.gridControl16.Name = "gridControl16";
            // xtraTabPage10
            this.xtraTabPage10.Name = "xtraTabPage10";
            // splitContainerControl7
            this.splitContainerControl7.Name = "splitContainerControl7";
            // simpleButton25
            this.simpleButton25.Name = "simpleButton25";
            // gridControl11
            this.gridControl11.Name = "gridControl11";
            // checkEdit1
            this.checkEdit1.Name = "checkEdit1";
            // radioGroup1
            this.radioGroup1.Name = "radioGroup1";
            // groupControl1
            this.groupControl1.Name = "groupControl1";
            // grpArac
            this.grpArac.Name = "grpArac";
            // gridControl2
            this.gridControl2.Name = "gridControl2";
            // panelControl1
            this.panelControl1.Name = "panelControl1";
            // simpleButton1
            this.simpleButton1.Name = "simpleButton1";
            // popupContainerEdit1
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            // popupContainerControl2
            this.popupContainerControl2.Name = "popupContainerControl2";
            // gridControl1
            this.gridControl1.Name = "gridControl1";
            // panelControl2
            this.panelControl2.Name = "panelControl2";
            // simpleButton2
            this.simpleButton2.Name = "simpleButton2";
            // radioGroup2
            this.radioGroup2.Name = "radioGroup2";
            // popupContainerEdit2
            this.popupContainerEdit2.Name = "popupContainerEdit2";
            // dateEdit1
            this.dateEdit1.Name = "dateEdit1";
            // popupContainerControl1
            this.popupContainerControl1.Name = "popupContainerControl1";
            // panelControl5
            this.panelControl5.Name = "panelControl5";
            // simpleButton18
            this.simpleButton18.Name = "simpleButton18";
            // radioFrom
            this.radioFrom.Name = "radioFrom";
            // gridControl3
            this.gridControl3.Name = "gridControl3";
            // calcEdit7
            this.calcEdit7.Name = "calcEdit7";
            // calcEdit8
            this.calcEdit8.Name = "calcEdit8";
            // calcEdit9
            this.calcEdit9.Name = "calcEdit9";
            // labelControl12
            this.labelControl12.Name = "labelControl12";
            // radioGroup3
            this.radioGroup3.Name = "radioGroup3";
            // dateEdit3
            this.dateEdit3.Name = "dateEdit3";
            // dateEdit4
            this.dateEdit4.Name = "dateEdit4";
            // labelControl15
            this.labelControl15.Name = "labelControl15";
            // labelControl16
            this.labelControl16.Name = "labelControl16";
            // labelControl17
            this.labelControl17.Name = "labelControl17";
            // searchLookUpEdit9
            this.searchLookUpEdit9.Name = "searchLookUpEdit9";
            // labelControl18
            this.labelControl18.Name = "labelControl18";
            // labelControl19
            this.labelControl19.Name = "labelControl19";
            // calcEdit1
            this.calcEdit1.Name = "calcEdit1";
            // calcEdit2
            this.calcEdit2.Name = "calcEdit2";
            // labelControl9
            this.labelControl9.Name = "labelControl9";
            // panelControl3
            this.panelControl3.Name = "panelControl3";
            // CheckinBasedCheckEdit
            this.CheckinBasedCheckEdit.Name = "CheckinBasedCheckEdit";
            this.CheckinBasedCheckEdit.Text = "CheckinBased";
            // placing: on a panel under the bar, the price's side, price type and reverse tick, its route (from, to), the
            // departure and arrival areas (each a drop-down of its kind choice and area list), its validity and last sale
            // day; under them the prices page (the per-person group or, for a vehicle or operation price, the pax range
            // prices with their delete button, on one spot: the price type shows one) and the operators page (markets,
            // operators, price groups and excluded operators; the operators the choice comes to). The per-person group's
            // editors, the amount, supplier, vehicle and other editors and simpleButton25 are bound or read by no code
            // (the model's TransferPrice has no field for them): not shown.
            this.barButtonItem1.Caption = "Kaydet";
            this.barButtonItem2.Caption = "Kapat";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.KeyPreview = true;
            this.Name = "TransferPriceEdit";
            this.Text = "Transfer Fiyatı";
            this.Controls.Add(this.panelControl3);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            foreach (var (label, text, x, y) in new (DevExpress.XtraEditors.LabelControl, string, int, int)[] {
                (this.labelControl12, "Alış/Satış", 10, 15), (this.labelControl6, "Fiyat Tipi", 315, 15),
                (this.labelControl2, "Nereden", 10, 45), (this.labelControl1, "Nereye", 315, 45),
                (this.labelControl3, "Kalkış Bölgeleri", 10, 71), (this.labelControl4, "Varış Bölgeleri", 315, 71),
                (this.labelControl16, "Geçerlilik Başl.", 10, 97), (this.labelControl15, "Geçerlilik Bitiş", 315, 97), (this.labelControl5, "Son Satış Tarihi", 620, 97) })
            {
                this.panelControl3.Controls.Add(label);
                label.Text = text;
                label.Location = new System.Drawing.Point(x, y);
            }
            foreach (var (edit, x, y, width, height) in new (DevExpress.XtraEditors.BaseEdit, int, int, int, int)[] {
                (this.radioGroup3, 115, 10, 180, 24), (this.radioGroup1, 420, 10, 260, 24), (this.checkEdit1, 700, 12, 220, 20),
                (this.lookUpEdit2, 115, 42, 180, 20), (this.lookUpEdit1, 420, 42, 180, 20),
                (this.popupContainerEdit2, 115, 68, 180, 20), (this.popupContainerEdit1, 420, 68, 180, 20),
                (this.dateEdit3, 115, 94, 180, 20), (this.dateEdit4, 420, 94, 180, 20), (this.dateEdit2, 725, 94, 150, 20) })
            {
                this.panelControl3.Controls.Add(edit);
                edit.Location = new System.Drawing.Point(x, y);
                edit.Size = new System.Drawing.Size(width, height);
            }
            this.checkEdit1.Text = "Ters Yön Fiyatını da Kaydet";
            CardLayout.HideIn(this.panelControl3, this.CheckinBasedCheckEdit, this.labelControl7, this.lookUpEdit5,
                this.labelControl8, this.clEbAmount, this.labelControl17, this.searchLookUpEdit9, this.labelControl18, this.labelControl19, this.calcEdit1,
                this.calcEdit2, this.labelControl9, this.calcEdit7, this.calcEdit8, this.calcEdit9, this.dateEdit1);
            // the areas a route departs from and arrives at: the kind of area, the list to tick and the button that closes the drop-down
            this.popupContainerEdit2.Properties.PopupControl = this.popupContainerControl2;
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit2.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
            this.popupContainerEdit1.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
            foreach (var (popup, panel, kind, done, list) in new[] { (this.popupContainerControl2, this.panelControl2, this.radioGroup2, this.simpleButton2, this.gridControl1),
                (this.popupContainerControl1, this.panelControl5, this.radioFrom, this.simpleButton18, this.gridControl3) })
                CardLayout.ChoicePopup(this, popup, panel, kind, done, list, 520);
            this.panelControl3.Controls.Add(this.xtraTabControl1);
            this.xtraTabControl1.Location = new System.Drawing.Point(10, 126);
            this.xtraTabControl1.Size = new System.Drawing.Size(980, 520);
            // the prices
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2 });
            this.xtraTabPage1.Text = "Fiyatlar";
            this.xtraTabPage1.Controls.Add(this.groupControl1);
            this.groupControl1.Text = "Kişi Başı Fiyatlar";
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            CardLayout.HideIn(this.groupControl1, this.labelControl14, this.labelControl13, this.labelControl11,
                this.labelControl10, this.lblChild1, this.calcEdit6, this.calcEdit5, this.calcEdit3, this.calcEdit4, this.calcChild1End, this.calcChild1Begin);
            this.xtraTabPage1.Controls.Add(this.grpArac);
            this.grpArac.Text = "Araç Fiyatları (Pax Aralığı)";
            this.grpArac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpArac.Visible = false;
            this.grpArac.Controls.Add(this.gridControl2);
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpArac.Controls.Add(this.panelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Height = 36;
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.simpleButton1.Text = "Satır Sil";
            this.simpleButton1.Location = new System.Drawing.Point(6, 6);
            this.simpleButton1.Size = new System.Drawing.Size(90, 24);
            // the operators
            this.xtraTabPage2.Text = "Operatörler";
            this.xtraTabPage2.Controls.Add(this.xtraTabControl3);
            this.xtraTabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl3.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage9, this.xtraTabPage10 });
            this.xtraTabPage9.Text = "Seçim";
            foreach (var (group, grid, text, width) in new[] { (this.groupControl6, this.gridControl16, "Hariç Operatörler", 0),
                (this.groupControl11, this.gridControl9, "Operatörler", 340), (this.groupControl5, this.gridControl17, "Operatör Fiyat Grupları", 180),
                (this.groupControl2, this.gridControl10, "Marketler", 150) })
            {
                this.xtraTabPage9.Controls.Add(group);
                group.Text = text;
                group.Dock = width == 0 ? System.Windows.Forms.DockStyle.Fill : System.Windows.Forms.DockStyle.Left;
                if (width > 0) group.Width = width;
                group.Controls.Add(grid);
                grid.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            this.xtraTabPage10.Text = "Fiyat Verilen Operatörler";
            this.xtraTabPage10.Controls.Add(this.splitContainerControl7);
            this.splitContainerControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl7.Panel2Collapsed = true;
            this.splitContainerControl7.Panel1.Controls.Add(this.gridControl11);
            this.gridControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl7.Panel2.Controls.Add(this.simpleButton25);
            this.simpleButton25.Visible = false;
            // the columns' captions: the market and price group columns show the codes of the market and price group lists the card fills
            foreach (var (column, caption) in new[] {
                (this.gridColumn44, "Seç"), (this.gridColumn46, "Market"), (this.gridColumn20, "Seç"), (this.colRecId4, "No"), (this.colMarketId1, "Market"),
                (this.colGroupId, "Fiyat Grubu"), (this.colCode5, "Operatör"), (this.gridColumn45, "Seç"), (this.gridColumn49, "Fiyat Grubu"),
                (this.gridColumn21, "Seç"), (this.gridColumn22, "No"), (this.gridColumn23, "Market"), (this.gridColumn24, "Fiyat Grubu"), (this.gridColumn25, "Operatör"),
                (this.gridColumn27, "Operatör"), (this.gridColumn28, "Market"), (this.gridColumn29, "Fiyat Grubu"), (this.gridColumn30, "Açıklama"),
                (this.gridColumn7, "Pax Başlangıç"), (this.gridColumn8, "Pax Bitiş"), (this.gridColumn10, "Fiyat"),
                (this.gridColumn1, "No"), (this.gridColumn2, "Kod"), (this.gridColumn3, "Adı"), (this.gridColumn4, "Seç"),
                (this.gridColumn5, "No"), (this.gridColumn6, "Kod"), (this.gridColumn11, "Adı"), (this.gridColumn12, "Seç") })
            {
                column.Caption = caption;
                if (caption == "Seç" || caption == "No") column.Width = 40;
            }
            foreach (var (lookup, source) in new[] { (this.repositoryItemLookUpEdit16, this.marketBindingSource), (this.repositoryItemLookUpEdit18, this.marketBindingSource),
                (this.repositoryItemLookUpEdit20, this.marketBindingSource), (this.repositoryItemLookUpEdit17, this.bindingSource3), (this.repositoryItemLookUpEdit19, this.bindingSource3),
                (this.repositoryItemLookUpEdit21, this.bindingSource3) })
            {
                lookup.DataSource = source;
                lookup.ValueMember = "RecId";
                lookup.DisplayMember = "Code";
            }
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransferPriceEdit_FormClosing);
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.xtraTabControl1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl1_SelectedPageChanging);
            this.xtraTabControl3.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl3_SelectedPageChanging);
            this.repositoryItemCheckEdit18.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit18_CheckedChanged);
            this.repositoryItemCheckEdit18.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEdit18_CheckStateChanged);
            this.repositoryItemCheckEdit19.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit19_CheckedChanged);
            this.repositoryItemCheckEdit19.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEdit19_CheckStateChanged);
            this.repositoryItemCheckEdit7.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit7_CheckedChanged);
            this.repositoryItemCheckEdit7.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEdit7_CheckStateChanged);
            this.repositoryItemCheckEdit8.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit8_CheckedChanged);
            this.repositoryItemCheckEdit8.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEdit8_CheckStateChanged);
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.radioFrom.SelectedIndexChanged += new System.EventHandler(this.radioFrom_SelectedIndexChanged);
            this.popupContainerEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit1_QueryPopUp);
            this.popupContainerEdit1.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupContainerEdit1_QueryResultValue);
            this.simpleButton18.Click += new System.EventHandler(this.simpleButton18_Click);
            this.popupContainerEdit2.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupContainerEdit2_QueryResultValue);
            this.popupContainerEdit2.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit2_QueryPopUp);
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            this.repositoryItemCheckEdit1.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckStateChanged);
            this.repositoryItemCheckEdit2.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEdit2_CheckStateChanged);
            this.radioGroup2.SelectedIndexChanged += new System.EventHandler(this.radioGroup2_SelectedIndexChanged);
            this.Load += new System.EventHandler(this.TransferPriceEdit_Load);
            this.lookUpEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit2_ButtonClick);
            this.Shown += new System.EventHandler(this.ContractEdit_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TransferPriceEdit_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit9View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marketBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContractOperatorSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarketViewSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.haricSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrencySource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VhicleSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FromSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransferSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
