// The designer part of TransferVehicleEdit: it creates the controls the other
// parts declare, joins grids, views, columns, bars and bindings, and wires the handlers they hold.
namespace BelteTix
{
    partial class TransferVehicleEdit
    {
        /// <summary>
        /// Builds the controls, binding editors to tourVehicleBindingSource and the cost grid to
        /// its TourVehicleCosts list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.KaydetbarButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.IptalbarButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.tourVehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.guideBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.driverBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.meetingPlaceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.renlatorColorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.routePlanningBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vehicleTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.FlightArrSource = new System.Windows.Forms.BindingSource(this.components);
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Regionsource = new System.Windows.Forms.BindingSource(this.components);
            this.SubRegionSource = new System.Windows.Forms.BindingSource(this.components);
            this.vehicleBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.TopspinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.kapSprin = new DevExpress.XtraEditors.SpinEdit();
            this.bebspinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.cocspinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.yetpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit5 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit5View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDistance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.searchLookUpEdit4 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit3 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCapacity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit2 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookUpEdit2 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookUpEdit7 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGuideCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGuideName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.gridLookUpEdit1 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ColorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.timeEdit3 = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.CodegridLookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit6 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.tourVehicleCostsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAdult1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBaby1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChild1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDriver2Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colDriverId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGuideId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RehberItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colMeetingPlaceId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BULUSMAItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colMeetingTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.colOperationCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecordDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colRecordUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTourDateId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTourGuideId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransferVehicle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdateUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVehicleId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AraçItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colVehicleType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTourDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCalcEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTourVehicleCostDefId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.tourVehicleCostDefBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colVehicleCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.txtspinEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            this.aractipilookup = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit7 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BreakPointbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnaraclookupgetir = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.txtTabela = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driverBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meetingPlaceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.renlatorColorsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.routePlanningBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightArrSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regionsource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubRegionSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit5View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleCostsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleCostDefBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BreakPointbindingSource)).BeginInit();
            // barManager1
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar3 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.KaydetbarButtonItem1, this.IptalbarButtonItem2, this.barButtonItem1 });
            this.bar3.BarName = "Tools";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.KaydetbarButtonItem1), new DevExpress.XtraBars.LinkPersistInfo(this.IptalbarButtonItem2), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1) });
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
            this.KaydetbarButtonItem1.Caption = "Kaydet";
            this.KaydetbarButtonItem1.Id = 0;
            this.KaydetbarButtonItem1.Name = "KaydetbarButtonItem1";
            this.IptalbarButtonItem2.Caption = "İptal";
            this.IptalbarButtonItem2.Id = 1;
            this.IptalbarButtonItem2.Name = "IptalbarButtonItem2";
            this.barButtonItem1.Caption = "Masraflar";
            this.barButtonItem1.Id = 2;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barManager1.MaxItemId = 3;
            // gridControl3
            this.gridControl3.DataSource = this.tourVehicleBindingSource;
            this.gridControl3.MainView = this.gridView1;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView5, this.gridView4, this.gridView3, this.gridView6, this.gridView7, this.gridView1 });
            this.gridControl3.Name = "gridControl3";
            // gridControl2
            this.tourVehicleCostsBindingSource.DataSource = this.tourVehicleBindingSource;
            this.tourVehicleCostsBindingSource.DataMember = "TourVehicleCosts";
            this.gridControl2.DataSource = this.tourVehicleCostsBindingSource;
            this.gridControl2.MainView = this.gridView9;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView2, this.gridView9, this.gridView8 });
            this.gridControl2.Name = "gridControl2";
            // searchLookUpEdit5View
            this.searchLookUpEdit5View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colCode, this.colDistance, this.colRemark });
            this.searchLookUpEdit5View.Name = "searchLookUpEdit5View";
            this.searchLookUpEdit5.Properties.PopupView = this.searchLookUpEdit5View;
            // gridView5
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn9, this.gridColumn10 });
            this.gridView5.GridControl = this.gridControl3;
            this.gridView5.Name = "gridView5";
            // gridView4
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn7, this.colCapacity, this.colCode1 });
            this.gridView4.GridControl = this.gridControl3;
            this.gridView4.Name = "gridView4";
            // gridView3
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn5, this.gridColumn6 });
            this.gridView3.GridControl = this.gridControl3;
            this.gridView3.Name = "gridView3";
            // gridView2
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn3, this.gridColumn4 });
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            // gridView6
            this.gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn1, this.gridColumn2 });
            this.gridView6.GridControl = this.gridControl3;
            this.gridView6.Name = "gridView6";
            // searchLookUpEdit1View
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colGuideCode, this.colGuideName });
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1.Properties.PopupView = this.searchLookUpEdit1View;
            // gridLookUpEdit1View
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.ColorName, this.gridColumn12, this.gridColumn13, this.gridColumn14, this.gridColumn15 });
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1.Properties.PopupView = this.gridLookUpEdit1View;
            // gridView7
            this.gridView7.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn16, this.gridColumn17 });
            this.gridView7.GridControl = this.gridControl3;
            this.gridView7.Name = "gridView7";
            // gridView1
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colAdult1, this.colBaby1, this.colChild1, this.colColor, this.colDriver2Id, this.colDriverId, this.colGroupCode, this.colGuideId, this.colMeetingPlaceId, this.colMeetingTime, this.colOperationCode, this.colRecId1, this.colRecordDate, this.colRecordUser, this.gridColumn11, this.colTourDateId, this.colTourGuideId, this.colTransferVehicle, this.colUpdateDate, this.colUpdateUser, this.colVehicleId, this.colVehicleType, this.colTourDate });
            this.gridView1.GridControl = this.gridControl3;
            this.gridView1.Name = "gridView1";
            // gridView9
            this.gridView9.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn18, this.gridColumn19, this.gridColumn20, this.gridColumn21, this.gridColumn22, this.gridColumn23, this.colTourVehicleCostDefId, this.colVehicleCompany });
            this.gridView9.GridControl = this.gridControl2;
            this.gridView9.Name = "gridView9";
            // gridView8
            this.gridView8.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn24, this.gridColumn25, this.gridColumn26 });
            this.gridView8.GridControl = this.gridControl2;
            this.gridView8.Name = "gridView8";
            this.colCode.Caption = "Code";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 0;
            this.colDistance.Caption = "Distance";
            this.colDistance.FieldName = "Distance";
            this.colDistance.Name = "colDistance";
            this.colDistance.Visible = true;
            this.colDistance.VisibleIndex = 1;
            this.colRemark.Caption = "Remark";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 2;
            this.gridColumn9.Caption = "gridColumn9";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            this.gridColumn10.Caption = "gridColumn10";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 1;
            this.gridColumn7.Caption = "gridColumn7";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.colCapacity.Caption = "Capacity";
            this.colCapacity.FieldName = "Capacity";
            this.colCapacity.Name = "colCapacity";
            this.colCapacity.Visible = true;
            this.colCapacity.VisibleIndex = 1;
            this.colCode1.Caption = "Code1";
            this.colCode1.FieldName = "Code1";
            this.colCode1.Name = "colCode1";
            this.colCode1.Visible = true;
            this.colCode1.VisibleIndex = 2;
            this.gridColumn5.Caption = "gridColumn5";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn6.Caption = "gridColumn6";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn4.Caption = "gridColumn4";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.colGuideCode.Caption = "GuideCode";
            this.colGuideCode.FieldName = "GuideCode";
            this.colGuideCode.Name = "colGuideCode";
            this.colGuideCode.Visible = true;
            this.colGuideCode.VisibleIndex = 0;
            this.colGuideName.Caption = "GuideName";
            this.colGuideName.FieldName = "GuideName";
            this.colGuideName.Name = "colGuideName";
            this.colGuideName.Visible = true;
            this.colGuideName.VisibleIndex = 1;
            this.ColorName.Caption = "ColorName";
            this.ColorName.Name = "ColorName";
            this.ColorName.Visible = true;
            this.ColorName.VisibleIndex = 0;
            this.gridColumn12.Caption = "gridColumn12";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 1;
            this.gridColumn13.Caption = "gridColumn13";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 2;
            this.gridColumn14.Caption = "gridColumn14";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 3;
            this.gridColumn15.Caption = "gridColumn15";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 4;
            this.gridColumn16.Caption = "gridColumn16";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 0;
            this.gridColumn17.Caption = "gridColumn17";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 1;
            this.colAdult1.Caption = "Adult";
            this.colAdult1.FieldName = "Adult";
            this.colAdult1.Name = "colAdult1";
            this.colAdult1.Visible = true;
            this.colAdult1.VisibleIndex = 0;
            this.colBaby1.Caption = "Baby";
            this.colBaby1.FieldName = "Baby";
            this.colBaby1.Name = "colBaby1";
            this.colBaby1.Visible = true;
            this.colBaby1.VisibleIndex = 1;
            this.colChild1.Caption = "Child1";
            this.colChild1.FieldName = "Child1";
            this.colChild1.Name = "colChild1";
            this.colChild1.Visible = true;
            this.colChild1.VisibleIndex = 2;
            this.colColor.Caption = "Color";
            this.colColor.FieldName = "Color";
            this.colColor.Name = "colColor";
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 3;
            this.colDriver2Id.Caption = "Şoför 2";
            this.colDriver2Id.FieldName = "Driver2Id";
            this.colDriver2Id.Name = "colDriver2Id";
            this.colDriver2Id.Visible = true;
            this.colDriver2Id.VisibleIndex = 4;
            this.colDriverId.Caption = "Şoför";
            this.colDriverId.FieldName = "DriverId";
            this.colDriverId.Name = "colDriverId";
            this.colDriverId.Visible = true;
            this.colDriverId.VisibleIndex = 5;
            this.colGroupCode.Caption = "GroupCode";
            this.colGroupCode.FieldName = "GroupCode";
            this.colGroupCode.Name = "colGroupCode";
            this.colGroupCode.Visible = true;
            this.colGroupCode.VisibleIndex = 6;
            this.colGuideId.Caption = "Rehber";
            this.colGuideId.FieldName = "GuideId";
            this.colGuideId.Name = "colGuideId";
            this.colGuideId.Visible = true;
            this.colGuideId.VisibleIndex = 7;
            this.colMeetingPlaceId.Caption = "Buluşma Yeri";
            this.colMeetingPlaceId.FieldName = "MeetingPlaceId";
            this.colMeetingPlaceId.Name = "colMeetingPlaceId";
            this.colMeetingPlaceId.Visible = true;
            this.colMeetingPlaceId.VisibleIndex = 8;
            this.colMeetingTime.Caption = "MeetingTime";
            this.colMeetingTime.FieldName = "MeetingTime";
            this.colMeetingTime.Name = "colMeetingTime";
            this.colMeetingTime.Visible = true;
            this.colMeetingTime.VisibleIndex = 9;
            this.colOperationCode.Caption = "OperationCode";
            this.colOperationCode.FieldName = "OperationCode";
            this.colOperationCode.Name = "colOperationCode";
            this.colOperationCode.Visible = true;
            this.colOperationCode.VisibleIndex = 10;
            this.colRecId1.Caption = "RecId";
            this.colRecId1.FieldName = "RecId";
            this.colRecId1.Name = "colRecId1";
            this.colRecId1.Visible = true;
            this.colRecId1.VisibleIndex = 11;
            this.colRecordDate.Caption = "RecordDate";
            this.colRecordDate.FieldName = "RecordDate";
            this.colRecordDate.Name = "colRecordDate";
            this.colRecordDate.Visible = true;
            this.colRecordDate.VisibleIndex = 12;
            this.colRecordUser.Caption = "RecordUser";
            this.colRecordUser.FieldName = "RecordUser";
            this.colRecordUser.Name = "colRecordUser";
            this.colRecordUser.Visible = true;
            this.colRecordUser.VisibleIndex = 13;
            this.gridColumn11.Caption = "gridColumn11";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 14;
            this.colTourDateId.Caption = "TourDateId";
            this.colTourDateId.FieldName = "TourDateId";
            this.colTourDateId.Name = "colTourDateId";
            this.colTourDateId.Visible = true;
            this.colTourDateId.VisibleIndex = 15;
            this.colTourGuideId.Caption = "TourGuideId";
            this.colTourGuideId.FieldName = "TourGuideId";
            this.colTourGuideId.Name = "colTourGuideId";
            this.colTourGuideId.Visible = true;
            this.colTourGuideId.VisibleIndex = 16;
            this.colTransferVehicle.Caption = "TransferVehicle";
            this.colTransferVehicle.FieldName = "TransferVehicle";
            this.colTransferVehicle.Name = "colTransferVehicle";
            this.colTransferVehicle.Visible = true;
            this.colTransferVehicle.VisibleIndex = 17;
            this.colUpdateDate.Caption = "UpdateDate";
            this.colUpdateDate.FieldName = "UpdateDate";
            this.colUpdateDate.Name = "colUpdateDate";
            this.colUpdateDate.Visible = true;
            this.colUpdateDate.VisibleIndex = 18;
            this.colUpdateUser.Caption = "UpdateUser";
            this.colUpdateUser.FieldName = "UpdateUser";
            this.colUpdateUser.Name = "colUpdateUser";
            this.colUpdateUser.Visible = true;
            this.colUpdateUser.VisibleIndex = 19;
            this.colVehicleId.Caption = "Araç";
            this.colVehicleId.FieldName = "VehicleId";
            this.colVehicleId.Name = "colVehicleId";
            this.colVehicleId.Visible = true;
            this.colVehicleId.VisibleIndex = 20;
            this.colVehicleType.Caption = "Araç Tipi";
            this.colVehicleType.FieldName = "VehicleType";
            this.colVehicleType.Name = "colVehicleType";
            this.colVehicleType.Visible = true;
            this.colVehicleType.VisibleIndex = 21;
            this.colTourDate.Caption = "TourDate";
            this.colTourDate.FieldName = "TourDate";
            this.colTourDate.Name = "colTourDate";
            this.colTourDate.Visible = true;
            this.colTourDate.VisibleIndex = 22;
            this.gridColumn18.Caption = "gridColumn18";
            this.gridColumn18.FieldName = "Cost";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 0;
            this.gridColumn19.Caption = "Döviz";
            this.gridColumn19.FieldName = "CurrId";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 1;
            this.gridColumn20.Caption = "gridColumn20";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 2;
            this.gridColumn21.Caption = "gridColumn21";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 3;
            this.gridColumn22.Caption = "gridColumn22";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 4;
            this.gridColumn23.Caption = "gridColumn23";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 5;
            this.colTourVehicleCostDefId.Caption = "TourVehicleCostDefId";
            this.colTourVehicleCostDefId.FieldName = "TourVehicleCostDefId";
            this.colTourVehicleCostDefId.Name = "colTourVehicleCostDefId";
            this.colTourVehicleCostDefId.Visible = true;
            this.colTourVehicleCostDefId.VisibleIndex = 6;
            this.colVehicleCompany.Caption = "VehicleCompany";
            this.colVehicleCompany.FieldName = "VehicleCompany";
            this.colVehicleCompany.Name = "colVehicleCompany";
            this.colVehicleCompany.Visible = true;
            this.colVehicleCompany.VisibleIndex = 7;
            this.gridColumn24.Caption = "gridColumn24";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 0;
            this.gridColumn25.Caption = "gridColumn25";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 1;
            this.gridColumn26.Caption = "gridColumn26";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 2;
            this.colDriver2Id.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.colDriverId.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.gridControl3.RepositoryItems.Add(this.repositoryItemLookUpEdit3);
            this.colGuideId.ColumnEdit = this.RehberItemLookUpEdit4;
            this.gridControl3.RepositoryItems.Add(this.RehberItemLookUpEdit4);
            this.colMeetingPlaceId.ColumnEdit = this.BULUSMAItemLookUpEdit4;
            this.gridControl3.RepositoryItems.Add(this.BULUSMAItemLookUpEdit4);
            this.colMeetingTime.ColumnEdit = this.repositoryItemTimeEdit2;
            this.gridControl3.RepositoryItems.Add(this.repositoryItemTimeEdit2);
            this.colRecordDate.ColumnEdit = this.repositoryItemDateEdit3;
            this.gridControl3.RepositoryItems.Add(this.repositoryItemDateEdit3);
            this.colVehicleId.ColumnEdit = this.AraçItemLookUpEdit4;
            this.gridControl3.RepositoryItems.Add(this.AraçItemLookUpEdit4);
            this.colVehicleType.ColumnEdit = this.repositoryItemLookUpEdit4;
            this.gridControl3.RepositoryItems.Add(this.repositoryItemLookUpEdit4);
            // the vehicles grid's lookups over the lists the card fills
            this.repositoryItemLookUpEdit3.DataSource = this.driverBindingSource;
            this.repositoryItemLookUpEdit3.ValueMember = "RecId";
            this.repositoryItemLookUpEdit3.DisplayMember = "DriverName";
            this.RehberItemLookUpEdit4.DataSource = this.guideBindingSource;
            this.RehberItemLookUpEdit4.ValueMember = "RecId";
            this.RehberItemLookUpEdit4.DisplayMember = "GuideName";
            this.BULUSMAItemLookUpEdit4.DataSource = this.meetingPlaceBindingSource;
            this.BULUSMAItemLookUpEdit4.ValueMember = "RecId";
            this.BULUSMAItemLookUpEdit4.DisplayMember = "Remark";
            this.AraçItemLookUpEdit4.DataSource = this.vehicleBindingSource;
            this.AraçItemLookUpEdit4.ValueMember = "RecId";
            this.AraçItemLookUpEdit4.DisplayMember = "Plate";
            this.repositoryItemLookUpEdit4.DataSource = this.vehicleTypeBindingSource;
            this.repositoryItemLookUpEdit4.ValueMember = "RecId";
            this.repositoryItemLookUpEdit4.DisplayMember = "VehicleCode";
            this.gridColumn18.ColumnEdit = this.repositoryItemCalcEdit2;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemCalcEdit2);
            this.gridColumn19.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemLookUpEdit2);
            this.repositoryItemLookUpEdit2.DataSource = this.currencyBindingSource;
            this.repositoryItemLookUpEdit2.ValueMember = "RecId";
            this.repositoryItemLookUpEdit2.DisplayMember = "CurencyCode";
            this.colTourVehicleCostDefId.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemLookUpEdit1);
            this.repositoryItemLookUpEdit1.DataSource = this.tourVehicleCostDefBindingSource;
            this.repositoryItemLookUpEdit1.ValueMember = "RecId";
            this.repositoryItemLookUpEdit1.DisplayMember = "Remark";
            // xtraTabControl1
            this.xtraTabControl1.Name = "xtraTabControl1";
            // xtraTabPage2
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Text = "Araçlar";
            // xtraTabPage1
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Text = "Araç";
            // labelControl16
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Text = "labelControl16";
            // textEdit5
            this.textEdit5.Name = "textEdit5";
            // TopspinEdit1
            this.TopspinEdit1.Name = "TopspinEdit1";
            // labelControl15
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Text = "Kapasite";
            // kapSprin
            this.kapSprin.Name = "kapSprin";
            // bebspinEdit2
            this.bebspinEdit2.Name = "bebspinEdit2";
            // cocspinEdit1
            this.cocspinEdit1.Name = "cocspinEdit1";
            // yetpinEdit
            this.yetpinEdit.Name = "yetpinEdit";
            // labelControl36
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Text = "Yetişkin";
            // labelControl37
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Text = "Çocuk";
            // labelControl38
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Text = "Bebek";
            // labelControl14
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Text = "Toplam";
            // labelControl13
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Text = "labelControl13";
            // textEdit4
            this.textEdit4.Name = "textEdit4";
            // labelControl5
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "labelControl5";
            // searchLookUpEdit5
            this.searchLookUpEdit5.Name = "searchLookUpEdit5";
            // labelControl8
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Text = "labelControl8";
            // textEdit3
            this.textEdit3.Name = "textEdit3";
            // searchLookUpEdit4
            this.searchLookUpEdit4.Name = "searchLookUpEdit4";
            // searchLookUpEdit3
            this.searchLookUpEdit3.Name = "searchLookUpEdit3";
            // searchLookUpEdit2
            this.searchLookUpEdit2.Name = "searchLookUpEdit2";
            // searchLookUpEdit1
            this.searchLookUpEdit1.Name = "searchLookUpEdit1";
            // lookUpEdit2
            this.lookUpEdit2.Name = "lookUpEdit2";
            // lookUpEdit7
            this.lookUpEdit7.Name = "lookUpEdit7";
            // labelControl12
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Text = "Renk";
            // gridLookUpEdit1
            this.gridLookUpEdit1.Name = "gridLookUpEdit1";
            // labelControl11
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Text = "Tabela No";
            // textEdit2
            this.textEdit2.Name = "textEdit2";
            // labelControl10
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Text = "Araç Tipi";
            // labelControl9
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Text = "Görev Kodu";
            // dateEdit1
            this.dateEdit1.Name = "dateEdit1";
            // timeEdit3
            this.timeEdit3.Name = "timeEdit3";
            // labelControl7
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Text = "Rehber";
            // labelControl6
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "Şoför";
            // textEdit1
            this.textEdit1.Name = "textEdit1";
            // labelControl4
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Plaka";
            // labelControl3
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Buluşma Zamanı";
            // labelControl2
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Buluşma Yeri";
            // the vehicle job's fields on its editors, as the save reads them
            foreach (var (edit, source, value, display) in new (DevExpress.XtraEditors.LookUpEditBase, System.Windows.Forms.BindingSource, string, string)[] {
                (this.searchLookUpEdit3, this.vehicleBindingSource, "RecId", "Plate"), (this.searchLookUpEdit2, this.driverBindingSource, "RecId", "DriverName"),
                (this.searchLookUpEdit4, this.meetingPlaceBindingSource, "RecId", "Remark"), (this.searchLookUpEdit5, this.routePlanningBindingSource, "RecId", "Code"),
                (this.lookUpEdit7, this.guideBindingSource, "RecId", "GuideName"), (this.txtspinEdit2, this.currencyBindingSource, "RecId", "CurencyCode") })
            {
                edit.Properties.DataSource = source;
                edit.Properties.ValueMember = value;
                edit.Properties.DisplayMember = display;
            }
            foreach (var (edit, field) in new (DevExpress.XtraEditors.BaseEdit, string)[] {
                (this.searchLookUpEdit3, "VehicleId"), (this.searchLookUpEdit2, "DriverId"), (this.searchLookUpEdit4, "MeetingPlaceId"), (this.searchLookUpEdit5, "RouteId"),
                (this.lookUpEdit7, "GuideId"), (this.dateEdit1, "MeetingTime"), (this.textEdit2, "OperationCode"), (this.spinEdit1, "Cost"), (this.txtspinEdit2, "CostCurrencyId") })
                edit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, field, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // labelControl1
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Güzergah";
            // spinEdit1
            this.spinEdit1.Name = "spinEdit1";
            // labelControl17
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Text = "Fiyat";
            // CodegridLookUpEdit2
            this.CodegridLookUpEdit2.Name = "CodegridLookUpEdit2";
            // searchLookUpEdit6
            this.searchLookUpEdit6.Name = "searchLookUpEdit6";
            // labelControl18
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Text = "Araç Kodu";
            // gridControl3
            this.gridControl3.Name = "gridControl3";
            // xtraTabPage3
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Text = "Masraflar";
            // simpleButton3
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Text = "Masraf Sil";
            // simpleButton2
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Text = "Geri";
            // gridControl2
            this.gridControl2.Name = "gridControl2";
            // checkEdit1
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Elle Fiyat";
            // txtspinEdit2
            this.txtspinEdit2.Name = "txtspinEdit2";
            // aractipilookup
            this.aractipilookup.Name = "aractipilookup";
            // labelControl19
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Text = "labelControl19";
            // labelControl20
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Text = "Transfer Notu";
            // searchLookUpEdit7
            this.searchLookUpEdit7.Name = "searchLookUpEdit7";
            // btnaraclookupgetir
            this.btnaraclookupgetir.Name = "btnaraclookupgetir";
            this.btnaraclookupgetir.Text = "Araç Listesi";
            // checkEdit2
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "Kontrolsüz Kaydet";
            // spinEdit2
            this.spinEdit2.Name = "spinEdit2";
            // labelControl21
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Text = "labelControl21";
            // txtTabela
            this.txtTabela.Name = "txtTabela";
            // simpleButton1
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Text = "Araçtan Al";
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2, this.xtraTabPage3 });
            // xtraTabControl1
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 25);
            this.xtraTabControl1.Size = new System.Drawing.Size(740, 360);
            // xtraTabPage1
            this.xtraTabPage1.Controls.Add(this.labelControl18);
            this.xtraTabPage1.Controls.Add(this.CodegridLookUpEdit2);
            this.xtraTabPage1.Controls.Add(this.labelControl1);
            this.xtraTabPage1.Controls.Add(this.searchLookUpEdit5);
            this.xtraTabPage1.Controls.Add(this.labelControl2);
            this.xtraTabPage1.Controls.Add(this.searchLookUpEdit4);
            this.xtraTabPage1.Controls.Add(this.labelControl3);
            this.xtraTabPage1.Controls.Add(this.dateEdit1);
            this.xtraTabPage1.Controls.Add(this.timeEdit3);
            this.xtraTabPage1.Controls.Add(this.labelControl4);
            this.xtraTabPage1.Controls.Add(this.searchLookUpEdit3);
            this.xtraTabPage1.Controls.Add(this.labelControl6);
            this.xtraTabPage1.Controls.Add(this.searchLookUpEdit2);
            this.xtraTabPage1.Controls.Add(this.labelControl7);
            this.xtraTabPage1.Controls.Add(this.lookUpEdit7);
            this.xtraTabPage1.Controls.Add(this.labelControl9);
            this.xtraTabPage1.Controls.Add(this.textEdit2);
            this.xtraTabPage1.Controls.Add(this.labelControl10);
            this.xtraTabPage1.Controls.Add(this.aractipilookup);
            this.xtraTabPage1.Controls.Add(this.labelControl11);
            this.xtraTabPage1.Controls.Add(this.txtTabela);
            this.xtraTabPage1.Controls.Add(this.btnaraclookupgetir);
            this.xtraTabPage1.Controls.Add(this.simpleButton1);
            this.xtraTabPage1.Controls.Add(this.labelControl36);
            this.xtraTabPage1.Controls.Add(this.yetpinEdit);
            this.xtraTabPage1.Controls.Add(this.labelControl37);
            this.xtraTabPage1.Controls.Add(this.cocspinEdit1);
            this.xtraTabPage1.Controls.Add(this.labelControl38);
            this.xtraTabPage1.Controls.Add(this.bebspinEdit2);
            this.xtraTabPage1.Controls.Add(this.labelControl14);
            this.xtraTabPage1.Controls.Add(this.TopspinEdit1);
            this.xtraTabPage1.Controls.Add(this.labelControl15);
            this.xtraTabPage1.Controls.Add(this.kapSprin);
            this.xtraTabPage1.Controls.Add(this.spinEdit2);
            this.xtraTabPage1.Controls.Add(this.labelControl12);
            this.xtraTabPage1.Controls.Add(this.gridLookUpEdit1);
            this.xtraTabPage1.Controls.Add(this.labelControl17);
            this.xtraTabPage1.Controls.Add(this.spinEdit1);
            this.xtraTabPage1.Controls.Add(this.txtspinEdit2);
            this.xtraTabPage1.Controls.Add(this.checkEdit1);
            this.xtraTabPage1.Controls.Add(this.checkEdit2);
            this.xtraTabPage1.Controls.Add(this.labelControl20);
            this.xtraTabPage1.Controls.Add(this.textEdit5);
            this.xtraTabPage1.Controls.Add(this.labelControl5);
            this.xtraTabPage1.Controls.Add(this.labelControl8);
            this.xtraTabPage1.Controls.Add(this.labelControl13);
            this.xtraTabPage1.Controls.Add(this.labelControl16);
            this.xtraTabPage1.Controls.Add(this.labelControl19);
            this.xtraTabPage1.Controls.Add(this.labelControl21);
            this.xtraTabPage1.Controls.Add(this.textEdit1);
            this.xtraTabPage1.Controls.Add(this.textEdit3);
            this.xtraTabPage1.Controls.Add(this.textEdit4);
            this.xtraTabPage1.Controls.Add(this.searchLookUpEdit1);
            this.xtraTabPage1.Controls.Add(this.lookUpEdit2);
            this.xtraTabPage1.Controls.Add(this.searchLookUpEdit6);
            this.xtraTabPage1.Controls.Add(this.searchLookUpEdit7);
            // labelControl18
            this.labelControl18.Location = new System.Drawing.Point(8, 11);
            this.labelControl18.Size = new System.Drawing.Size(100, 14);
            // CodegridLookUpEdit2
            this.CodegridLookUpEdit2.Location = new System.Drawing.Point(112, 8);
            this.CodegridLookUpEdit2.Size = new System.Drawing.Size(150, 20);
            // labelControl1
            this.labelControl1.Location = new System.Drawing.Point(8, 39);
            this.labelControl1.Size = new System.Drawing.Size(100, 14);
            // searchLookUpEdit5
            this.searchLookUpEdit5.Location = new System.Drawing.Point(112, 36);
            this.searchLookUpEdit5.Size = new System.Drawing.Size(240, 20);
            // labelControl2
            this.labelControl2.Location = new System.Drawing.Point(8, 67);
            this.labelControl2.Size = new System.Drawing.Size(100, 14);
            // searchLookUpEdit4
            this.searchLookUpEdit4.Location = new System.Drawing.Point(112, 64);
            this.searchLookUpEdit4.Size = new System.Drawing.Size(240, 20);
            // labelControl3
            this.labelControl3.Location = new System.Drawing.Point(8, 95);
            this.labelControl3.Size = new System.Drawing.Size(100, 14);
            // dateEdit1
            this.dateEdit1.Location = new System.Drawing.Point(112, 92);
            this.dateEdit1.Size = new System.Drawing.Size(150, 20);
            // timeEdit3
            this.timeEdit3.Location = new System.Drawing.Point(266, 92);
            this.timeEdit3.Size = new System.Drawing.Size(86, 20);
            // labelControl4
            this.labelControl4.Location = new System.Drawing.Point(8, 123);
            this.labelControl4.Size = new System.Drawing.Size(100, 14);
            // searchLookUpEdit3
            this.searchLookUpEdit3.Location = new System.Drawing.Point(112, 120);
            this.searchLookUpEdit3.Size = new System.Drawing.Size(240, 20);
            // labelControl6
            this.labelControl6.Location = new System.Drawing.Point(8, 151);
            this.labelControl6.Size = new System.Drawing.Size(100, 14);
            // searchLookUpEdit2
            this.searchLookUpEdit2.Location = new System.Drawing.Point(112, 148);
            this.searchLookUpEdit2.Size = new System.Drawing.Size(240, 20);
            // labelControl7
            this.labelControl7.Location = new System.Drawing.Point(8, 179);
            this.labelControl7.Size = new System.Drawing.Size(100, 14);
            // lookUpEdit7
            this.lookUpEdit7.Location = new System.Drawing.Point(112, 176);
            this.lookUpEdit7.Size = new System.Drawing.Size(240, 20);
            // labelControl9
            this.labelControl9.Location = new System.Drawing.Point(8, 207);
            this.labelControl9.Size = new System.Drawing.Size(100, 14);
            // textEdit2
            this.textEdit2.Location = new System.Drawing.Point(112, 204);
            this.textEdit2.Size = new System.Drawing.Size(240, 20);
            // labelControl10
            this.labelControl10.Location = new System.Drawing.Point(8, 235);
            this.labelControl10.Size = new System.Drawing.Size(100, 14);
            // aractipilookup
            this.aractipilookup.Location = new System.Drawing.Point(112, 232);
            this.aractipilookup.Size = new System.Drawing.Size(240, 20);
            // labelControl11
            this.labelControl11.Location = new System.Drawing.Point(8, 263);
            this.labelControl11.Size = new System.Drawing.Size(100, 14);
            // txtTabela
            this.txtTabela.Location = new System.Drawing.Point(112, 260);
            this.txtTabela.Size = new System.Drawing.Size(150, 20);
            // btnaraclookupgetir
            this.btnaraclookupgetir.Location = new System.Drawing.Point(266, 7);
            this.btnaraclookupgetir.Size = new System.Drawing.Size(86, 22);
            // simpleButton1
            this.simpleButton1.Location = new System.Drawing.Point(266, 259);
            this.simpleButton1.Size = new System.Drawing.Size(86, 22);
            // labelControl36
            this.labelControl36.Location = new System.Drawing.Point(380, 11);
            this.labelControl36.Size = new System.Drawing.Size(100, 14);
            // yetpinEdit
            this.yetpinEdit.Location = new System.Drawing.Point(484, 8);
            this.yetpinEdit.Size = new System.Drawing.Size(90, 20);
            // labelControl37
            this.labelControl37.Location = new System.Drawing.Point(380, 39);
            this.labelControl37.Size = new System.Drawing.Size(100, 14);
            // cocspinEdit1
            this.cocspinEdit1.Location = new System.Drawing.Point(484, 36);
            this.cocspinEdit1.Size = new System.Drawing.Size(90, 20);
            // labelControl38
            this.labelControl38.Location = new System.Drawing.Point(380, 67);
            this.labelControl38.Size = new System.Drawing.Size(100, 14);
            // bebspinEdit2
            this.bebspinEdit2.Location = new System.Drawing.Point(484, 64);
            this.bebspinEdit2.Size = new System.Drawing.Size(90, 20);
            // labelControl14
            this.labelControl14.Location = new System.Drawing.Point(380, 95);
            this.labelControl14.Size = new System.Drawing.Size(100, 14);
            // TopspinEdit1
            this.TopspinEdit1.Location = new System.Drawing.Point(484, 92);
            this.TopspinEdit1.Size = new System.Drawing.Size(90, 20);
            // labelControl15
            this.labelControl15.Location = new System.Drawing.Point(380, 123);
            this.labelControl15.Size = new System.Drawing.Size(100, 14);
            // kapSprin
            this.kapSprin.Location = new System.Drawing.Point(484, 120);
            this.kapSprin.Size = new System.Drawing.Size(90, 20);
            // spinEdit2
            this.spinEdit2.Location = new System.Drawing.Point(578, 120);
            this.spinEdit2.Size = new System.Drawing.Size(90, 20);
            // labelControl12
            this.labelControl12.Location = new System.Drawing.Point(380, 151);
            this.labelControl12.Size = new System.Drawing.Size(100, 14);
            // gridLookUpEdit1
            this.gridLookUpEdit1.Location = new System.Drawing.Point(484, 148);
            this.gridLookUpEdit1.Size = new System.Drawing.Size(184, 20);
            // labelControl17
            this.labelControl17.Location = new System.Drawing.Point(380, 179);
            this.labelControl17.Size = new System.Drawing.Size(100, 14);
            // spinEdit1
            this.spinEdit1.Location = new System.Drawing.Point(484, 176);
            this.spinEdit1.Size = new System.Drawing.Size(90, 20);
            // txtspinEdit2
            this.txtspinEdit2.Location = new System.Drawing.Point(578, 176);
            this.txtspinEdit2.Size = new System.Drawing.Size(90, 20);
            // checkEdit1
            this.checkEdit1.Location = new System.Drawing.Point(484, 204);
            this.checkEdit1.Size = new System.Drawing.Size(120, 20);
            // checkEdit2
            this.checkEdit2.Location = new System.Drawing.Point(484, 232);
            this.checkEdit2.Size = new System.Drawing.Size(160, 20);
            // labelControl20
            this.labelControl20.Location = new System.Drawing.Point(8, 291);
            this.labelControl20.Size = new System.Drawing.Size(100, 14);
            // textEdit5
            this.textEdit5.Location = new System.Drawing.Point(112, 288);
            this.textEdit5.Size = new System.Drawing.Size(610, 20);
            // labelControl5
            this.labelControl5.Location = new System.Drawing.Point(8, 320);
            this.labelControl5.Size = new System.Drawing.Size(24, 20);
            this.labelControl5.Visible = false;
            // labelControl8
            this.labelControl8.Location = new System.Drawing.Point(38, 320);
            this.labelControl8.Size = new System.Drawing.Size(24, 20);
            this.labelControl8.Visible = false;
            // labelControl13
            this.labelControl13.Location = new System.Drawing.Point(68, 320);
            this.labelControl13.Size = new System.Drawing.Size(24, 20);
            this.labelControl13.Visible = false;
            // labelControl16
            this.labelControl16.Location = new System.Drawing.Point(98, 320);
            this.labelControl16.Size = new System.Drawing.Size(24, 20);
            this.labelControl16.Visible = false;
            // labelControl19
            this.labelControl19.Location = new System.Drawing.Point(128, 320);
            this.labelControl19.Size = new System.Drawing.Size(24, 20);
            this.labelControl19.Visible = false;
            // labelControl21
            this.labelControl21.Location = new System.Drawing.Point(158, 320);
            this.labelControl21.Size = new System.Drawing.Size(24, 20);
            this.labelControl21.Visible = false;
            // textEdit1
            this.textEdit1.Location = new System.Drawing.Point(188, 320);
            this.textEdit1.Size = new System.Drawing.Size(24, 20);
            this.textEdit1.Visible = false;
            // textEdit3
            this.textEdit3.Location = new System.Drawing.Point(218, 320);
            this.textEdit3.Size = new System.Drawing.Size(24, 20);
            this.textEdit3.Visible = false;
            // textEdit4
            this.textEdit4.Location = new System.Drawing.Point(248, 320);
            this.textEdit4.Size = new System.Drawing.Size(24, 20);
            this.textEdit4.Visible = false;
            // searchLookUpEdit1
            this.searchLookUpEdit1.Location = new System.Drawing.Point(278, 320);
            this.searchLookUpEdit1.Size = new System.Drawing.Size(24, 20);
            this.searchLookUpEdit1.Visible = false;
            // lookUpEdit2
            this.lookUpEdit2.Location = new System.Drawing.Point(308, 320);
            this.lookUpEdit2.Size = new System.Drawing.Size(24, 20);
            this.lookUpEdit2.Visible = false;
            // searchLookUpEdit6
            this.searchLookUpEdit6.Location = new System.Drawing.Point(338, 320);
            this.searchLookUpEdit6.Size = new System.Drawing.Size(24, 20);
            this.searchLookUpEdit6.Visible = false;
            // searchLookUpEdit7
            this.searchLookUpEdit7.Location = new System.Drawing.Point(368, 320);
            this.searchLookUpEdit7.Size = new System.Drawing.Size(24, 20);
            this.searchLookUpEdit7.Visible = false;
            // xtraTabPage2
            this.xtraTabPage2.Controls.Add(this.gridControl3);
            // gridControl3
            this.gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            // xtraTabPage3
            this.xtraTabPage3.Controls.Add(this.gridControl2);
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabPage3.Controls.Add(this.simpleButton3);
            this.xtraTabPage3.Controls.Add(this.simpleButton2);
            this.simpleButton3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.simpleButton2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.simpleButton3.Size = new System.Drawing.Size(736, 26);
            this.simpleButton2.Size = new System.Drawing.Size(736, 26);
            this.checkEdit1.BringToFront();
            // TransferVehicleEdit
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 385);
            this.KeyPreview = true;
            this.Name = "TransferVehicleEdit";
            this.Text = "Araç";
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.IptalbarButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.IptalbarButtonItem2_ItemClick);
            this.gridLookUpEdit1.EditValueChanged += new System.EventHandler(this.gridLookUpEdit1_EditValueChanged);
            this.CodegridLookUpEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.CodegridLookUpEdit2_ButtonClick);
            this.textEdit2.EditValueChanged += new System.EventHandler(this.textEdit2_EditValueChanged);
            this.CodegridLookUpEdit2.EditValueChanged += new System.EventHandler(this.CodegridLookUpEdit2_EditValueChanged);
            this.searchLookUpEdit3.EditValueChanged += new System.EventHandler(this.searchLookUpEdit3_EditValueChanged);
            this.timeEdit3.Leave += new System.EventHandler(this.timeEdit3_Leave);
            this.Shown += new System.EventHandler(this.TransferVehicleEdit_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TransferVehicleEdit_KeyDown);
            this.gridView9.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView8_CellValueChanged);
            this.gridView9.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView8_InitNewRow);
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click_1);
            this.gridView9.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView9_ValidateRow);
            this.gridView9.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView9_InvalidRowException);
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            this.aractipilookup.EditValueChanged += new System.EventHandler(this.aractipilookup_EditValueChanged);
            this.aractipilookup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.aractipilookup_ButtonClick);
            this.searchLookUpEdit7.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.searchLookUpEdit7_ButtonClick);
            this.btnaraclookupgetir.Click += new System.EventHandler(this.btnaraclookupgetir_Click);
            this.aractipilookup.Leave += new System.EventHandler(this.aractipilookup_Leave);
            this.CodegridLookUpEdit2.Leave += new System.EventHandler(this.CodegridLookUpEdit2_Leave);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.gridLookUpEdit1View.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridLookUpEdit1View_CustomDrawCell);
            this.KaydetbarButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.KaydetbarButtonItem1_ItemClick);
            this.Load += new System.EventHandler(this.TransferVehicleEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BreakPointbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleCostDefBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleCostsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit5View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubRegionSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regionsource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightArrSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.routePlanningBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.renlatorColorsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meetingPlaceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driverBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
