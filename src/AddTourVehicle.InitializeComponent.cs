// The designer part of AddTourVehicle: it creates the controls the other
// parts declare, joins grids, views, columns, bars and bindings, and wires the handlers they hold.
using static BelteTix.CardLayout;

namespace BelteTix
{
    partial class AddTourVehicle
    {
        /// <summary>
        /// Builds the form's controls, binds lookups and editors to the vehicle job's fields, loads
        /// its cost lines on Load, then places, hides and wires them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.vehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.guideBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit3 = new DevExpress.XtraEditors.LookUpEdit();
            this.driverBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit4 = new DevExpress.XtraEditors.LookUpEdit();
            this.meetingPlaceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tourVehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.timeEdit3 = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit5 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tourVehicleTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.supplierBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.serviceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.serviceBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.lookUpEdit6 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.gridLookUpEdit1 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ColorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.renlatorColorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lookUpEdit2 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookUpEdit7 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGuideCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGuideName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit2 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit3 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookUpEdit9 = new DevExpress.XtraEditors.LookUpEdit();
            this.lookUpEdit8 = new DevExpress.XtraEditors.LookUpEdit();
            this.searchLookUpEdit4 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.routePlanningBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit5 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit5View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDistance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tourVehicleCostsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colCurrId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTourType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTourVehicleId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.colTourVehicleCostDefId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.tourVehicleCostDefBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.colVehicleCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.lookUpEdit10 = new DevExpress.XtraEditors.LookUpEdit();
            this.vehicleTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.aractipilookup = new DevExpress.XtraEditors.LookUpEdit();
            this.btnaractipi = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit6 = new DevExpress.XtraEditors.TextEdit();
            this.beginDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.txtTabela = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driverBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meetingPlaceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.renlatorColorsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.routePlanningBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit5View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleCostsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleCostDefBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleTypeBindingSource)).BeginInit();
            // the lists the screen's code fills (its constructor, Load or buttons), joined to the lookups that pick from them
            this.lookUpEdit5.Properties.DataSource = this.tourVehicleTypeBindingSource;
            this.lookUpEdit5.Properties.ValueMember = "Id";
            this.lookUpEdit5.Properties.DisplayMember = "Remark";
            this.gridLookUpEdit1.Properties.DataSource = this.renlatorColorsBindingSource;
            this.gridLookUpEdit1.Properties.ValueMember = "ColorName";
            this.gridLookUpEdit1.Properties.DisplayMember = "ColorName";
            this.lookUpEdit7.Properties.DataSource = this.guideBindingSource;
            this.lookUpEdit7.Properties.ValueMember = "RecId";
            this.lookUpEdit7.Properties.DisplayMember = "GuideCode";
            this.searchLookUpEdit2.Properties.DataSource = this.driverBindingSource;
            this.searchLookUpEdit2.Properties.ValueMember = "RecId";
            this.searchLookUpEdit2.Properties.DisplayMember = "DriverName";
            this.searchLookUpEdit3.Properties.DataSource = this.vehicleBindingSource;
            this.searchLookUpEdit3.Properties.ValueMember = "RecId";
            this.searchLookUpEdit3.Properties.DisplayMember = "Plate";
            this.searchLookUpEdit4.Properties.DataSource = this.meetingPlaceBindingSource;
            this.searchLookUpEdit4.Properties.ValueMember = "RecId";
            this.searchLookUpEdit4.Properties.DisplayMember = "MeetingPlaceCode";
            this.searchLookUpEdit5.Properties.DataSource = this.routePlanningBindingSource;
            this.searchLookUpEdit5.Properties.ValueMember = "RecId";
            this.searchLookUpEdit5.Properties.DisplayMember = "Remark";
            this.aractipilookup.Properties.DataSource = this.vehicleTypeBindingSource;
            this.aractipilookup.Properties.ValueMember = "RecId";
            this.aractipilookup.Properties.DisplayMember = "VehicleCode";
            // barManager1
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar3 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barButtonItem1, this.barButtonItem2, this.barButtonItem3 });
            this.bar3.BarName = "Tools";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3) });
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
            this.barButtonItem1.Caption = "Kaydet";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem2.Caption = "Kapat";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem3.Caption = "Tabela ve Maliyet";
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barManager1.MaxItemId = 3;
            // gridControl1
            this.gridControl1.MainView = this.gridView6;
            this.gridControl1.DataSource = this.tourVehicleCostsBindingSource;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1, this.gridView2, this.gridView3, this.gridView4, this.gridView5, this.gridView6 });
            this.gridControl1.Name = "gridControl1";
            // gridLookUpEdit1View
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.ColorName });
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1.Properties.PopupView = this.gridLookUpEdit1View;
            // gridView1
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn1, this.gridColumn2 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // searchLookUpEdit1View
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colGuideCode, this.colGuideName });
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1.Properties.PopupView = this.searchLookUpEdit1View;
            // gridView2
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn3, this.gridColumn4 });
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            // gridView3
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn5, this.gridColumn6 });
            this.gridView3.GridControl = this.gridControl1;
            this.gridView3.Name = "gridView3";
            // gridView4
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn7 });
            this.gridView4.GridControl = this.gridControl1;
            this.gridView4.Name = "gridView4";
            // gridView5
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn9, this.gridColumn10 });
            this.gridView5.GridControl = this.gridControl1;
            this.gridView5.Name = "gridView5";
            // searchLookUpEdit5View
            this.searchLookUpEdit5View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colCode, this.colDistance, this.colRemark, this.colCode1 });
            this.searchLookUpEdit5View.Name = "searchLookUpEdit5View";
            this.searchLookUpEdit5.Properties.PopupView = this.searchLookUpEdit5View;
            // gridView6
            this.gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colCost, this.colCurrId, this.colRecId, this.colRemark1, this.colTourType, this.colTourVehicleId, this.colTourVehicleCostDefId, this.colVehicleCompany });
            this.gridView6.GridControl = this.gridControl1;
            this.gridView6.Name = "gridView6";
            this.ColorName.Caption = "Renk";
            this.ColorName.Name = "ColorName";
            this.ColorName.Visible = true;
            this.ColorName.VisibleIndex = 0;
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.colGuideCode.Caption = "Rehber Kodu";
            this.colGuideCode.FieldName = "GuideCode";
            this.colGuideCode.Name = "colGuideCode";
            this.colGuideCode.Visible = true;
            this.colGuideCode.VisibleIndex = 0;
            this.colGuideName.Caption = "Rehber Adı";
            this.colGuideName.FieldName = "GuideName";
            this.colGuideName.Name = "colGuideName";
            this.colGuideName.Visible = true;
            this.colGuideName.VisibleIndex = 1;
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn4.Caption = "gridColumn4";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn5.Caption = "gridColumn5";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn6.Caption = "gridColumn6";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn7.Caption = "gridColumn7";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn9.Caption = "gridColumn9";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            this.gridColumn10.Caption = "gridColumn10";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 1;
            this.colCode.Caption = "Kod";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 0;
            this.colDistance.Caption = "Mesafe";
            this.colDistance.FieldName = "Distance";
            this.colDistance.Name = "colDistance";
            this.colDistance.Visible = true;
            this.colDistance.VisibleIndex = 1;
            this.colRemark.Caption = "Açıklama";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 2;
            this.colCode1.Caption = "Kod 1";
            this.colCode1.FieldName = "Code1";
            this.colCode1.Name = "colCode1";
            this.colCode1.Visible = true;
            this.colCode1.VisibleIndex = 3;
            this.colCost.Caption = "Tutar";
            this.colCost.FieldName = "Cost";
            this.colCost.Name = "colCost";
            this.colCost.Visible = true;
            this.colCost.VisibleIndex = 1;
            this.colCurrId.Caption = "Döviz";
            this.colCurrId.FieldName = "CurrId";
            this.colCurrId.Name = "colCurrId";
            this.colCurrId.Visible = true;
            this.colCurrId.VisibleIndex = 2;
            this.colRecId.Caption = "Kayıt No";
            this.colRecId.FieldName = "RecId";
            this.colRecId.Name = "colRecId";
            this.colRemark1.Caption = "Açıklama";
            this.colRemark1.FieldName = "Remark";
            this.colRemark1.Name = "colRemark1";
            this.colRemark1.Visible = true;
            this.colRemark1.VisibleIndex = 3;
            this.colTourType.Caption = "Tur Tipi";
            this.colTourType.FieldName = "TourType";
            this.colTourType.Name = "colTourType";
            this.colTourVehicleId.Caption = "Araç No";
            this.colTourVehicleId.FieldName = "TourVehicleId";
            this.colTourVehicleId.Name = "colTourVehicleId";
            this.colTourVehicleCostDefId.Caption = "Maliyet Tanımı";
            this.colTourVehicleCostDefId.FieldName = "TourVehicleCostDefId";
            this.colTourVehicleCostDefId.Name = "colTourVehicleCostDefId";
            this.colTourVehicleCostDefId.Visible = true;
            this.colTourVehicleCostDefId.VisibleIndex = 0;
            this.colVehicleCompany.Caption = "Araç Firması";
            this.colVehicleCompany.FieldName = "VehicleCompany";
            this.colVehicleCompany.Name = "colVehicleCompany";
            this.colCost.ColumnEdit = this.repositoryItemCalcEdit1;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemCalcEdit1);
            this.colCurrId.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit1);
            this.colTourVehicleCostDefId.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit2);
            this.lookUpEdit1.Properties.DataSource = this.vehicleBindingSource;
            this.lookUpEdit1.Properties.ValueMember = "RecId";
            this.lookUpEdit1.Properties.DisplayMember = "Plate";
            this.lookUpEdit3.Properties.DataSource = this.driverBindingSource;
            this.lookUpEdit3.Properties.ValueMember = "RecId";
            this.lookUpEdit3.Properties.DisplayMember = "DriverName";
            this.lookUpEdit4.Properties.DataSource = this.meetingPlaceBindingSource;
            this.lookUpEdit4.Properties.ValueMember = "RecId";
            this.lookUpEdit4.Properties.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit1.DataSource = this.currencyBindingSource;
            this.repositoryItemLookUpEdit1.ValueMember = "RecId";
            this.repositoryItemLookUpEdit1.DisplayMember = "CurencyCode";
            this.repositoryItemLookUpEdit2.DataSource = this.tourVehicleCostDefBindingSource;
            this.repositoryItemLookUpEdit2.ValueMember = "RecId";
            this.repositoryItemLookUpEdit2.DisplayMember = "Remark";
            // the vehicle job's fields on its editors; the cost grid over its costs
            foreach (var (edit, source, value, display) in new (DevExpress.XtraEditors.LookUpEditBase, System.Windows.Forms.BindingSource, string, string)[] {
                (this.searchLookUpEdit3, this.vehicleBindingSource, "RecId", "Plate"), (this.searchLookUpEdit2, this.driverBindingSource, "RecId", "DriverName"),
                (this.searchLookUpEdit4, this.meetingPlaceBindingSource, "RecId", "Remark"), (this.searchLookUpEdit5, this.routePlanningBindingSource, "RecId", "Code"),
                (this.lookUpEdit7, this.guideBindingSource, "RecId", "GuideName"), (this.lookUpEdit5, this.tourVehicleTypeBindingSource, "Id", "Remark") })
            {
                edit.Properties.DataSource = source;
                edit.Properties.ValueMember = value;
                edit.Properties.DisplayMember = display;
            }
            this.searchLookUpEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "VehicleId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.searchLookUpEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "DriverId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.searchLookUpEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "MeetingPlaceId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.searchLookUpEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "RouteId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lookUpEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "GuideId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lookUpEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "TourType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "MeetingTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "OperationCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtTabela.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "TabelaNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lookUpEdit10.Properties.DataSource = this.currencyBindingSource;
            this.lookUpEdit10.Properties.ValueMember = "RecId";
            this.lookUpEdit10.Properties.DisplayMember = "CurencyCode";
            // labelControl1
            this.labelControl1.Name = "labelControl1";
            // lookUpEdit1
            this.lookUpEdit1.Name = "lookUpEdit1";
            // labelControl2
            this.labelControl2.Name = "labelControl2";
            // lookUpEdit3
            this.lookUpEdit3.Name = "lookUpEdit3";
            // labelControl3
            this.labelControl3.Name = "labelControl3";
            // lookUpEdit4
            this.lookUpEdit4.Name = "lookUpEdit4";
            // labelControl4
            this.labelControl4.Name = "labelControl4";
            // labelControl6
            this.labelControl6.Name = "labelControl6";
            // dateEdit1
            this.dateEdit1.Name = "dateEdit1";
            // timeEdit3
            this.timeEdit3.Name = "timeEdit3";
            // labelControl7
            this.labelControl7.Name = "labelControl7";
            // lookUpEdit5
            this.lookUpEdit5.Name = "lookUpEdit5";
            // labelControl5
            this.labelControl5.Name = "labelControl5";
            // lookUpEdit6
            this.lookUpEdit6.Name = "lookUpEdit6";
            // labelControl9
            this.labelControl9.Name = "labelControl9";
            // labelControl10
            this.labelControl10.Name = "labelControl10";
            // labelControl11
            this.labelControl11.Name = "labelControl11";
            // textEdit2
            this.textEdit2.Name = "textEdit2";
            // gridLookUpEdit1
            this.gridLookUpEdit1.Name = "gridLookUpEdit1";
            // labelControl12
            this.labelControl12.Name = "labelControl12";
            // lookUpEdit2
            this.lookUpEdit2.Name = "lookUpEdit2";
            // lookUpEdit7
            this.lookUpEdit7.Name = "lookUpEdit7";
            // searchLookUpEdit1
            this.searchLookUpEdit1.Name = "searchLookUpEdit1";
            // searchLookUpEdit2
            this.searchLookUpEdit2.Name = "searchLookUpEdit2";
            // searchLookUpEdit3
            this.searchLookUpEdit3.Name = "searchLookUpEdit3";
            // lookUpEdit9
            this.lookUpEdit9.Name = "lookUpEdit9";
            // lookUpEdit8
            this.lookUpEdit8.Name = "lookUpEdit8";
            // searchLookUpEdit4
            this.searchLookUpEdit4.Name = "searchLookUpEdit4";
            // labelControl8
            this.labelControl8.Name = "labelControl8";
            // textEdit3
            this.textEdit3.Name = "textEdit3";
            // memoEdit1
            this.memoEdit1.Name = "memoEdit1";
            // labelControl13
            this.labelControl13.Name = "labelControl13";
            // searchLookUpEdit5
            this.searchLookUpEdit5.Name = "searchLookUpEdit5";
            // spinEdit1
            this.spinEdit1.Name = "spinEdit1";
            // labelControl17
            this.labelControl17.Name = "labelControl17";
            // gridControl1
            this.gridControl1.Name = "gridControl1";
            // simpleButton1
            this.simpleButton1.Name = "simpleButton1";
            // popupContainerControl1
            this.popupContainerControl1.Name = "popupContainerControl1";
            // simpleButton2
            this.simpleButton2.Name = "simpleButton2";
            // textEdit5
            this.textEdit5.Name = "textEdit5";
            // textEdit4
            this.textEdit4.Name = "textEdit4";
            // textEdit1
            this.textEdit1.Name = "textEdit1";
            // labelControl16
            this.labelControl16.Name = "labelControl16";
            // labelControl15
            this.labelControl15.Name = "labelControl15";
            // labelControl14
            this.labelControl14.Name = "labelControl14";
            // checkEdit1
            this.checkEdit1.Name = "checkEdit1";
            // lookUpEdit10
            this.lookUpEdit10.Name = "lookUpEdit10";
            // aractipilookup
            this.aractipilookup.Name = "aractipilookup";
            // btnaractipi
            this.btnaractipi.Name = "btnaractipi";
            // simpleButton3
            this.simpleButton3.Name = "simpleButton3";
            // checkEdit2
            this.checkEdit2.Name = "checkEdit2";
            // labelControl18
            this.labelControl18.Name = "labelControl18";
            // textEdit6
            this.textEdit6.Name = "textEdit6";
            // beginDate
            this.beginDate.Name = "beginDate";
            // labelControl19
            this.labelControl19.Name = "labelControl19";
            // textEdit7
            this.textEdit7.Name = "textEdit7";
            // labelControl21
            this.labelControl21.Name = "labelControl21";
            // txtTabela
            this.txtTabela.Name = "txtTabela";
            // simpleButton4
            this.simpleButton4.Name = "simpleButton4";
            // checkEdit3
            this.checkEdit3.Name = "checkEdit3";
            // placing: the vehicle job in two columns: plate and driver; the vehicle (its typed code and the vehicle type lookup
            // on one spot, the buttons beside it bring either to the front, as the card's code does) and operation type; the
            // meeting place and time; route and guide; colour and the box that lets the job be saved without route, meeting,
            // plate and driver. The cost lines under them with the button that deletes the focused one. The bar's third item
            // shows the panel of the sign number (with the button that takes the vehicle's) and the typed cost, which fills
            // the card until its Tamam. The editors no code binds or reads (and their labels) are hidden.
            void Place(System.Windows.Forms.Control parent, DevExpress.XtraEditors.LabelControl label, string text, System.Windows.Forms.Control edit, int column, int row, int width = 220) =>
                Captioned(parent, label, text, edit, 12 + column * 370, (parent == this.popupContainerControl1 ? 12 : 36) + row * 26, width);
            Place(this, this.labelControl1, "Plaka", this.searchLookUpEdit3, 0, 0);
            Place(this, this.labelControl2, "Şoför", this.searchLookUpEdit2, 1, 0);
            Place(this, this.labelControl11, "Araç", this.textEdit2, 0, 1, 130);
            Place(this, null, "", this.aractipilookup, 0, 1, 130);
            this.btnaractipi.Text = "Kod";
            this.btnaractipi.SetBounds(256, 61, 42, 22);
            this.simpleButton3.Text = "Tip";
            this.simpleButton3.SetBounds(300, 61, 42, 22);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnaractipi, this.simpleButton3 });
            Place(this, this.labelControl7, "Operasyon Tipi", this.lookUpEdit5, 1, 1);
            Place(this, this.labelControl3, "Buluşma Yeri", this.searchLookUpEdit4, 0, 2);
            Place(this, this.labelControl4, "Buluşma Zamanı", this.dateEdit1, 1, 2);
            Place(this, this.labelControl13, "Güzergah", this.searchLookUpEdit5, 0, 3);
            Place(this, this.labelControl5, "Rehber", this.lookUpEdit7, 1, 3);
            Place(this, this.labelControl12, "Renk", this.gridLookUpEdit1, 0, 4);
            this.checkEdit2.Text = "Güzergah, buluşma, plaka ve şoför sonra";
            this.checkEdit2.SetBounds(382, 140, 340, 20);
            this.Controls.Add(this.checkEdit2);
            this.labelControl9.Text = "Maliyetler";
            this.labelControl9.Location = new System.Drawing.Point(12, 172);
            this.gridControl1.SetBounds(12, 190, 650, 236);
            this.simpleButton1.Text = "Sil";
            this.simpleButton1.SetBounds(670, 190, 78, 24);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelControl9, this.gridControl1, this.simpleButton1 });
            Place(this.popupContainerControl1, this.labelControl21, "Tabela No", this.txtTabela, 0, 0);
            this.simpleButton4.Text = "Araçtan Al";
            this.simpleButton4.SetBounds(346, 11, 90, 22);
            this.popupContainerControl1.Controls.Add(this.simpleButton4);
            this.checkEdit1.Text = "Maliyet";
            this.checkEdit1.SetBounds(12, 38, 100, 20);
            this.popupContainerControl1.Controls.Add(this.checkEdit1);
            Place(this.popupContainerControl1, this.labelControl17, "Tutar", this.spinEdit1, 0, 2);
            Place(this.popupContainerControl1, this.labelControl18, "Döviz", this.lookUpEdit10, 0, 3);
            this.spinEdit1.ReadOnly = true;
            this.lookUpEdit10.ReadOnly = true;
            this.simpleButton2.Text = "Tamam";
            this.simpleButton2.SetBounds(122, 116, 90, 24);
            this.popupContainerControl1.Controls.Add(this.simpleButton2);
            this.popupContainerControl1.Visible = false;
            this.Controls.Add(this.popupContainerControl1);
            this.gridLookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "Color", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            HideIn(this, this.lookUpEdit1, this.lookUpEdit2, this.lookUpEdit3, this.lookUpEdit4, this.lookUpEdit6, this.lookUpEdit8, this.lookUpEdit9, this.searchLookUpEdit1, this.timeEdit3, this.textEdit3,
                this.memoEdit1, this.labelControl6, this.labelControl8, this.labelControl10);
            HideIn(this.popupContainerControl1, this.textEdit1, this.textEdit4, this.textEdit5, this.textEdit6, this.textEdit7, this.beginDate, this.checkEdit3, this.labelControl14, this.labelControl15,
                this.labelControl16, this.labelControl19);
            // AddTourVehicle
            this.ClientSize = new System.Drawing.Size(760, 440);
            this.KeyPreview = true;
            this.Name = "AddTourVehicle";
            this.Text = "Tur Aracı";
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddTourVehicle_FormClosing);
            this.Load += new System.EventHandler(this.AddTourVehicle_Load);
            this.Load += (s, e) => this.tourVehicleCostsBindingSource.DataSource = this.oTourVehicle.TourVehicleCosts;
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddTourVehicle_KeyDown);
            this.gridLookUpEdit1View.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridLookUpEdit1View_CustomDrawCell);
            this.gridLookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.gridLookUpEdit1_ButtonClick);
            this.lookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit1_ButtonClick);
            this.lookUpEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit3_ButtonClick);
            this.lookUpEdit6.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit6_ButtonClick);
            this.lookUpEdit7.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit7_ButtonClick);
            this.lookUpEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit2_ButtonClick);
            this.lookUpEdit4.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit4_ButtonClick);
            this.gridLookUpEdit1.EditValueChanged += new System.EventHandler(this.gridLookUpEdit1_EditValueChanged);
            this.searchLookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.searchLookUpEdit1_ButtonClick);
            this.searchLookUpEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.searchLookUpEdit2_ButtonClick);
            this.searchLookUpEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.searchLookUpEdit3_ButtonClick);
            this.searchLookUpEdit4.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.searchLookUpEdit4_ButtonClick);
            this.gridView6.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView6_CellValueChanged);
            this.gridView6.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView6_InitNewRow);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click_1);
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            this.gridView6.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView6_FocusedRowChanged);
            this.gridView6.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView6_ValidateRow);
            this.gridView6.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView6_InvalidRowException);
            this.textEdit2.EnabledChanged += new System.EventHandler(this.textEdit2_EnabledChanged);
            this.textEdit2.EditValueChanged += new System.EventHandler(this.textEdit2_EditValueChanged);
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            this.btnaractipi.Click += new System.EventHandler(this.btnaractipi_Click);
            this.aractipilookup.EditValueChanged += new System.EventHandler(this.aractipilookup_EditValueChanged);
            this.aractipilookup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.aractipilookup_ButtonClick);
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            this.lookUpEdit5.EditValueChanged += new System.EventHandler(this.lookUpEdit5_EditValueChanged);
            this.searchLookUpEdit3.EditValueChanged += new System.EventHandler(this.searchLookUpEdit3_EditValueChanged);
            this.aractipilookup.Leave += new System.EventHandler(this.aractipilookup_Leave);
            this.searchLookUpEdit3.Leave += new System.EventHandler(this.searchLookUpEdit3_Leave);
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            this.Shown += new System.EventHandler(this.AddTourVehicle_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.vehicleTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleCostDefBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleCostsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit5View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.routePlanningBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.renlatorColorsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meetingPlaceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driverBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
