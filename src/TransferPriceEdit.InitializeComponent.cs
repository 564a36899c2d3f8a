// The designer part of TransferPriceEdit that the first commit lacks: it creates the controls the other
// parts declare, joins grids, views, columns, bars and bindings, and wires the handlers they hold.
namespace BelteTix
{
    partial class TransferPriceEdit
    {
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
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem2.Caption = "barButtonItem2";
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
            this.gridColumn21.Caption = "gridColumn21";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 0;
            this.gridColumn22.Caption = "gridColumn22";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 1;
            this.gridColumn23.Caption = "gridColumn23";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 2;
            this.gridColumn24.Caption = "gridColumn24";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 3;
            this.gridColumn25.Caption = "gridColumn25";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 4;
            this.gridColumn20.Caption = "gridColumn20";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 0;
            this.colRecId4.Caption = "RecId";
            this.colRecId4.FieldName = "RecId";
            this.colRecId4.Name = "colRecId4";
            this.colRecId4.Visible = true;
            this.colRecId4.VisibleIndex = 1;
            this.colMarketId1.Caption = "MarketId";
            this.colMarketId1.FieldName = "MarketId";
            this.colMarketId1.Name = "colMarketId1";
            this.colMarketId1.Visible = true;
            this.colMarketId1.VisibleIndex = 2;
            this.colGroupId.Caption = "GroupId";
            this.colGroupId.FieldName = "GroupId";
            this.colGroupId.Name = "colGroupId";
            this.colGroupId.Visible = true;
            this.colGroupId.VisibleIndex = 3;
            this.colCode5.Caption = "Code";
            this.colCode5.FieldName = "Code";
            this.colCode5.Name = "colCode5";
            this.colCode5.Visible = true;
            this.colCode5.VisibleIndex = 4;
            this.gridColumn45.Caption = "gridColumn45";
            this.gridColumn45.Name = "gridColumn45";
            this.gridColumn45.Visible = true;
            this.gridColumn45.VisibleIndex = 0;
            this.gridColumn49.Caption = "gridColumn49";
            this.gridColumn49.Name = "gridColumn49";
            this.gridColumn49.Visible = true;
            this.gridColumn49.VisibleIndex = 1;
            this.gridColumn44.Caption = "gridColumn44";
            this.gridColumn44.Name = "gridColumn44";
            this.gridColumn44.Visible = true;
            this.gridColumn44.VisibleIndex = 0;
            this.gridColumn46.Caption = "gridColumn46";
            this.gridColumn46.Name = "gridColumn46";
            this.gridColumn46.Visible = true;
            this.gridColumn46.VisibleIndex = 1;
            this.gridColumn27.Caption = "gridColumn27";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 0;
            this.gridColumn28.Caption = "gridColumn28";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 1;
            this.gridColumn29.Caption = "gridColumn29";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 2;
            this.gridColumn30.Caption = "gridColumn30";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 3;
            this.gridColumn7.Caption = "gridColumn7";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn8.Caption = "gridColumn8";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            this.gridColumn9.Caption = "gridColumn9";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            this.gridColumn10.Caption = "gridColumn10";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn4.Caption = "gridColumn4";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn5.Caption = "gridColumn5";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn6.Caption = "gridColumn6";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn11.Caption = "gridColumn11";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 2;
            this.gridColumn12.Caption = "gridColumn12";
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
            this.gridColumn49.ColumnEdit = this.repositoryItemLookUpEdit25;
            this.gridControl17.RepositoryItems.Add(this.repositoryItemLookUpEdit25);
            this.gridColumn44.ColumnEdit = this.repositoryItemCheckEdit18;
            this.gridControl16.RepositoryItems.Add(this.repositoryItemCheckEdit18);
            this.gridColumn46.ColumnEdit = this.repositoryItemLookUpEdit22;
            this.gridControl16.RepositoryItems.Add(this.repositoryItemLookUpEdit22);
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
            this.labelControl1.Text = "labelControl1";
            // lookUpEdit1
            this.lookUpEdit1.Name = "lookUpEdit1";
            // labelControl4
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "labelControl4";
            // labelControl3
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "labelControl3";
            // labelControl2
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "labelControl2";
            // lookUpEdit2
            this.lookUpEdit2.Name = "lookUpEdit2";
            // labelControl6
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "labelControl6";
            // labelControl5
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "labelControl5";
            // dateEdit2
            this.dateEdit2.Name = "dateEdit2";
            // labelControl7
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Text = "labelControl7";
            // lookUpEdit5
            this.lookUpEdit5.Name = "lookUpEdit5";
            // clEbAmount
            this.clEbAmount.Name = "clEbAmount";
            // labelControl8
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Text = "labelControl8";
            // labelControl14
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Text = "labelControl14";
            // labelControl13
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Text = "labelControl13";
            // labelControl11
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Text = "labelControl11";
            // labelControl10
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Text = "labelControl10";
            // lblChild1
            this.lblChild1.Name = "lblChild1";
            this.lblChild1.Text = "lblChild1";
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
            this.xtraTabPage1.Text = "xtraTabPage1";
            // xtraTabPage2
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Text = "xtraTabPage2";
            // xtraTabControl3
            this.xtraTabControl3.Name = "xtraTabControl3";
            // xtraTabPage9
            this.xtraTabPage9.Name = "xtraTabPage9";
            this.xtraTabPage9.Text = "xtraTabPage9";
            // groupControl2
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Text = "groupControl2";
            // gridControl10
            this.gridControl10.Name = "gridControl10";
            // groupControl11
            this.groupControl11.Name = "groupControl11";
            this.groupControl11.Text = "groupControl11";
            // gridControl9
            this.gridControl9.Name = "gridControl9";
            // groupControl5
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Text = "groupControl5";
            // gridControl17
            this.gridControl17.Name = "gridControl17";
            // groupControl6
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Text = "groupControl6";
            // gridControl16
            this.gridControl16.Name = "gridControl16";
            // xtraTabPage10
            this.xtraTabPage10.Name = "xtraTabPage10";
            this.xtraTabPage10.Text = "xtraTabPage10";
            // splitContainerControl7
            this.splitContainerControl7.Name = "splitContainerControl7";
            // simpleButton25
            this.simpleButton25.Name = "simpleButton25";
            this.simpleButton25.Text = "simpleButton25";
            // gridControl11
            this.gridControl11.Name = "gridControl11";
            // checkEdit1
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Text = "checkEdit1";
            // radioGroup1
            this.radioGroup1.Name = "radioGroup1";
            // groupControl1
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "groupControl1";
            // grpArac
            this.grpArac.Name = "grpArac";
            this.grpArac.Text = "grpArac";
            // gridControl2
            this.gridControl2.Name = "gridControl2";
            // panelControl1
            this.panelControl1.Name = "panelControl1";
            // simpleButton1
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Text = "simpleButton1";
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
            this.simpleButton2.Text = "simpleButton2";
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
            this.simpleButton18.Text = "simpleButton18";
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
            this.labelControl12.Text = "labelControl12";
            // radioGroup3
            this.radioGroup3.Name = "radioGroup3";
            // dateEdit3
            this.dateEdit3.Name = "dateEdit3";
            // dateEdit4
            this.dateEdit4.Name = "dateEdit4";
            // labelControl15
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Text = "labelControl15";
            // labelControl16
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Text = "labelControl16";
            // labelControl17
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Text = "labelControl17";
            // searchLookUpEdit9
            this.searchLookUpEdit9.Name = "searchLookUpEdit9";
            // labelControl18
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Text = "labelControl18";
            // labelControl19
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Text = "labelControl19";
            // calcEdit1
            this.calcEdit1.Name = "calcEdit1";
            // calcEdit2
            this.calcEdit2.Name = "calcEdit2";
            // labelControl9
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Text = "labelControl9";
            // panelControl3
            this.panelControl3.Name = "panelControl3";
            // CheckinBasedCheckEdit
            this.CheckinBasedCheckEdit.Name = "CheckinBasedCheckEdit";
            this.CheckinBasedCheckEdit.Text = "CheckinBased";
            this.labelControl1.Location = new System.Drawing.Point(8, 42);
            this.labelControl1.Size = new System.Drawing.Size(110, 20);
            this.lookUpEdit1.Location = new System.Drawing.Point(126, 42);
            this.lookUpEdit1.Size = new System.Drawing.Size(160, 20);
            this.labelControl4.Location = new System.Drawing.Point(294, 42);
            this.labelControl4.Size = new System.Drawing.Size(110, 20);
            this.labelControl3.Location = new System.Drawing.Point(412, 42);
            this.labelControl3.Size = new System.Drawing.Size(110, 20);
            this.labelControl2.Location = new System.Drawing.Point(530, 42);
            this.labelControl2.Size = new System.Drawing.Size(110, 20);
            this.lookUpEdit2.Location = new System.Drawing.Point(648, 42);
            this.lookUpEdit2.Size = new System.Drawing.Size(160, 20);
            this.labelControl6.Location = new System.Drawing.Point(816, 42);
            this.labelControl6.Size = new System.Drawing.Size(110, 20);
            this.labelControl5.Location = new System.Drawing.Point(934, 42);
            this.labelControl5.Size = new System.Drawing.Size(110, 20);
            this.dateEdit2.Location = new System.Drawing.Point(8, 68);
            this.dateEdit2.Size = new System.Drawing.Size(160, 20);
            this.labelControl7.Location = new System.Drawing.Point(176, 68);
            this.labelControl7.Size = new System.Drawing.Size(110, 20);
            this.lookUpEdit5.Location = new System.Drawing.Point(294, 68);
            this.lookUpEdit5.Size = new System.Drawing.Size(160, 20);
            this.clEbAmount.Location = new System.Drawing.Point(462, 68);
            this.clEbAmount.Size = new System.Drawing.Size(160, 20);
            this.labelControl8.Location = new System.Drawing.Point(630, 68);
            this.labelControl8.Size = new System.Drawing.Size(110, 20);
            this.labelControl14.Location = new System.Drawing.Point(748, 68);
            this.labelControl14.Size = new System.Drawing.Size(110, 20);
            this.labelControl13.Location = new System.Drawing.Point(866, 68);
            this.labelControl13.Size = new System.Drawing.Size(110, 20);
            this.labelControl11.Location = new System.Drawing.Point(984, 68);
            this.labelControl11.Size = new System.Drawing.Size(110, 20);
            this.labelControl10.Location = new System.Drawing.Point(8, 94);
            this.labelControl10.Size = new System.Drawing.Size(110, 20);
            this.lblChild1.Location = new System.Drawing.Point(126, 94);
            this.lblChild1.Size = new System.Drawing.Size(110, 20);
            this.calcEdit6.Location = new System.Drawing.Point(244, 94);
            this.calcEdit6.Size = new System.Drawing.Size(160, 20);
            this.calcEdit5.Location = new System.Drawing.Point(412, 94);
            this.calcEdit5.Size = new System.Drawing.Size(160, 20);
            this.calcEdit3.Location = new System.Drawing.Point(580, 94);
            this.calcEdit3.Size = new System.Drawing.Size(160, 20);
            this.calcEdit4.Location = new System.Drawing.Point(748, 94);
            this.calcEdit4.Size = new System.Drawing.Size(160, 20);
            this.calcChild1End.Location = new System.Drawing.Point(916, 94);
            this.calcChild1End.Size = new System.Drawing.Size(160, 20);
            this.calcChild1Begin.Location = new System.Drawing.Point(8, 120);
            this.calcChild1Begin.Size = new System.Drawing.Size(160, 20);
            this.xtraTabControl1.Location = new System.Drawing.Point(8, 146);
            this.xtraTabControl1.Size = new System.Drawing.Size(1160, 560);
            this.popupContainerControl2.Size = new System.Drawing.Size(500, 300);
            this.popupContainerControl2.Visible = false;
            this.popupContainerControl1.Size = new System.Drawing.Size(500, 300);
            this.popupContainerControl1.Visible = false;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2 });
            this.xtraTabControl3.Location = new System.Drawing.Point(8, 8);
            this.xtraTabControl3.Size = new System.Drawing.Size(1160, 560);
            this.xtraTabPage2.Controls.AddRange(new System.Windows.Forms.Control[] { this.xtraTabControl3 });
            this.xtraTabControl3.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage9, this.xtraTabPage10 });
            this.groupControl2.Location = new System.Drawing.Point(8, 8);
            this.groupControl2.Size = new System.Drawing.Size(560, 240);
            this.groupControl11.Location = new System.Drawing.Point(8, 254);
            this.groupControl11.Size = new System.Drawing.Size(560, 240);
            this.groupControl5.Location = new System.Drawing.Point(8, 500);
            this.groupControl5.Size = new System.Drawing.Size(560, 240);
            this.groupControl6.Location = new System.Drawing.Point(8, 746);
            this.groupControl6.Size = new System.Drawing.Size(560, 240);
            this.xtraTabPage9.Controls.AddRange(new System.Windows.Forms.Control[] { this.groupControl2, this.groupControl11, this.groupControl5, this.groupControl6 });
            this.gridControl10.Location = new System.Drawing.Point(8, 8);
            this.gridControl10.Size = new System.Drawing.Size(700, 260);
            this.groupControl2.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControl10 });
            this.gridControl9.Location = new System.Drawing.Point(8, 8);
            this.gridControl9.Size = new System.Drawing.Size(700, 260);
            this.groupControl11.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControl9 });
            this.gridControl17.Location = new System.Drawing.Point(8, 8);
            this.gridControl17.Size = new System.Drawing.Size(700, 260);
            this.groupControl5.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControl17 });
            this.gridControl16.Location = new System.Drawing.Point(8, 8);
            this.gridControl16.Size = new System.Drawing.Size(700, 260);
            this.groupControl6.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControl16 });
            this.splitContainerControl7.Location = new System.Drawing.Point(8, 8);
            this.splitContainerControl7.Size = new System.Drawing.Size(1160, 520);
            this.groupControl1.Location = new System.Drawing.Point(8, 534);
            this.groupControl1.Size = new System.Drawing.Size(560, 240);
            this.grpArac.Location = new System.Drawing.Point(8, 780);
            this.grpArac.Size = new System.Drawing.Size(560, 240);
            this.panelControl1.Location = new System.Drawing.Point(8, 1026);
            this.panelControl1.Size = new System.Drawing.Size(560, 240);
            this.panelControl2.Location = new System.Drawing.Point(8, 1272);
            this.panelControl2.Size = new System.Drawing.Size(560, 240);
            this.panelControl5.Location = new System.Drawing.Point(8, 1518);
            this.panelControl5.Size = new System.Drawing.Size(560, 240);
            this.panelControl3.Location = new System.Drawing.Point(8, 1764);
            this.panelControl3.Size = new System.Drawing.Size(560, 240);
            this.xtraTabPage10.Controls.AddRange(new System.Windows.Forms.Control[] { this.splitContainerControl7, this.groupControl1, this.grpArac, this.panelControl1, this.panelControl2, this.panelControl5, this.panelControl3 });
            this.simpleButton25.Location = new System.Drawing.Point(8, 8);
            this.simpleButton25.Size = new System.Drawing.Size(100, 24);
            this.splitContainerControl7.Panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.simpleButton25 });
            this.gridControl11.Location = new System.Drawing.Point(8, 8);
            this.gridControl11.Size = new System.Drawing.Size(700, 260);
            this.checkEdit1.Location = new System.Drawing.Point(716, 8);
            this.checkEdit1.Size = new System.Drawing.Size(140, 20);
            this.radioGroup1.Location = new System.Drawing.Point(8, 274);
            this.radioGroup1.Size = new System.Drawing.Size(240, 30);
            this.splitContainerControl7.Panel2.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControl11, this.checkEdit1, this.radioGroup1 });
            this.gridControl2.Location = new System.Drawing.Point(8, 8);
            this.gridControl2.Size = new System.Drawing.Size(700, 260);
            this.grpArac.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControl2 });
            this.simpleButton1.Location = new System.Drawing.Point(8, 8);
            this.simpleButton1.Size = new System.Drawing.Size(100, 24);
            this.popupContainerEdit1.Location = new System.Drawing.Point(116, 8);
            this.popupContainerEdit1.Size = new System.Drawing.Size(160, 20);
            this.panelControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.simpleButton1, this.popupContainerEdit1 });
            this.gridControl1.Location = new System.Drawing.Point(8, 8);
            this.gridControl1.Size = new System.Drawing.Size(700, 260);
            this.popupContainerControl2.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControl1 });
            this.simpleButton2.Location = new System.Drawing.Point(8, 8);
            this.simpleButton2.Size = new System.Drawing.Size(100, 24);
            this.radioGroup2.Location = new System.Drawing.Point(116, 8);
            this.radioGroup2.Size = new System.Drawing.Size(240, 30);
            this.popupContainerEdit2.Location = new System.Drawing.Point(364, 8);
            this.popupContainerEdit2.Size = new System.Drawing.Size(160, 20);
            this.dateEdit1.Location = new System.Drawing.Point(532, 8);
            this.dateEdit1.Size = new System.Drawing.Size(160, 20);
            this.panelControl2.Controls.AddRange(new System.Windows.Forms.Control[] { this.simpleButton2, this.radioGroup2, this.popupContainerEdit2, this.dateEdit1 });
            this.simpleButton18.Location = new System.Drawing.Point(8, 8);
            this.simpleButton18.Size = new System.Drawing.Size(100, 24);
            this.radioFrom.Location = new System.Drawing.Point(116, 8);
            this.radioFrom.Size = new System.Drawing.Size(240, 30);
            this.gridControl3.Location = new System.Drawing.Point(364, 8);
            this.gridControl3.Size = new System.Drawing.Size(700, 260);
            this.calcEdit7.Location = new System.Drawing.Point(8, 274);
            this.calcEdit7.Size = new System.Drawing.Size(160, 20);
            this.calcEdit8.Location = new System.Drawing.Point(176, 274);
            this.calcEdit8.Size = new System.Drawing.Size(160, 20);
            this.calcEdit9.Location = new System.Drawing.Point(344, 274);
            this.calcEdit9.Size = new System.Drawing.Size(160, 20);
            this.labelControl12.Location = new System.Drawing.Point(512, 274);
            this.labelControl12.Size = new System.Drawing.Size(110, 20);
            this.radioGroup3.Location = new System.Drawing.Point(630, 274);
            this.radioGroup3.Size = new System.Drawing.Size(240, 30);
            this.dateEdit3.Location = new System.Drawing.Point(878, 274);
            this.dateEdit3.Size = new System.Drawing.Size(160, 20);
            this.dateEdit4.Location = new System.Drawing.Point(8, 310);
            this.dateEdit4.Size = new System.Drawing.Size(160, 20);
            this.labelControl15.Location = new System.Drawing.Point(176, 310);
            this.labelControl15.Size = new System.Drawing.Size(110, 20);
            this.labelControl16.Location = new System.Drawing.Point(294, 310);
            this.labelControl16.Size = new System.Drawing.Size(110, 20);
            this.labelControl17.Location = new System.Drawing.Point(412, 310);
            this.labelControl17.Size = new System.Drawing.Size(110, 20);
            this.searchLookUpEdit9.Location = new System.Drawing.Point(530, 310);
            this.searchLookUpEdit9.Size = new System.Drawing.Size(160, 20);
            this.labelControl18.Location = new System.Drawing.Point(698, 310);
            this.labelControl18.Size = new System.Drawing.Size(110, 20);
            this.labelControl19.Location = new System.Drawing.Point(816, 310);
            this.labelControl19.Size = new System.Drawing.Size(110, 20);
            this.calcEdit1.Location = new System.Drawing.Point(934, 310);
            this.calcEdit1.Size = new System.Drawing.Size(160, 20);
            this.calcEdit2.Location = new System.Drawing.Point(8, 336);
            this.calcEdit2.Size = new System.Drawing.Size(160, 20);
            this.labelControl9.Location = new System.Drawing.Point(176, 336);
            this.labelControl9.Size = new System.Drawing.Size(110, 20);
            this.panelControl5.Controls.AddRange(new System.Windows.Forms.Control[] { this.simpleButton18, this.radioFrom, this.gridControl3, this.calcEdit7, this.calcEdit8, this.calcEdit9, this.labelControl12, this.radioGroup3, this.dateEdit3, this.dateEdit4, this.labelControl15, this.labelControl16, this.labelControl17, this.searchLookUpEdit9, this.labelControl18, this.labelControl19, this.calcEdit1, this.calcEdit2, this.labelControl9 });
            this.CheckinBasedCheckEdit.Location = new System.Drawing.Point(8, 8);
            this.CheckinBasedCheckEdit.Size = new System.Drawing.Size(140, 20);
            this.panelControl3.Controls.AddRange(new System.Windows.Forms.Control[] { this.CheckinBasedCheckEdit });
            // TransferPriceEdit
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.KeyPreview = true;
            this.Name = "TransferPriceEdit";
            this.Text = "TransferPriceEdit";
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lookUpEdit1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lookUpEdit2);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.dateEdit2);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.lookUpEdit5);
            this.Controls.Add(this.clEbAmount);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.lblChild1);
            this.Controls.Add(this.calcEdit6);
            this.Controls.Add(this.calcEdit5);
            this.Controls.Add(this.calcEdit3);
            this.Controls.Add(this.calcEdit4);
            this.Controls.Add(this.calcChild1End);
            this.Controls.Add(this.calcChild1Begin);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.popupContainerControl2);
            this.Controls.Add(this.popupContainerControl1);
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
