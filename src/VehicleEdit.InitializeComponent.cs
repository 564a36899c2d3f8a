// The designer part of VehicleEdit: it creates the controls the other
// parts declare, joins grids, views, columns, bars and bindings, and wires the handlers they hold.
using static BelteTix.CardLayout;

namespace BelteTix
{
    partial class VehicleEdit
    {
        /// <summary>
        /// Grids, views and binding sources are configured between their BeginInit and EndInit
        /// calls, with the EndInit calls coming after the handlers are wired.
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
            this.codeCaptionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vehicleCompanyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.driverBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vehicleTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.authorityBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl5 = new DevExpress.XtraGrid.GridControl();
            this.gridView14 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemPopupContainerEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton12 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.subRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit22 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit23 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit20 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit21 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit18 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit19 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit16 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit17 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit14 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit15 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit12 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit13 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit10 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit11 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit8 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit9 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit6 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit7 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit4 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit5 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit2 = new DevExpress.XtraEditors.CalcEdit();
            this.calcEdit3 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit1 = new DevExpress.XtraEditors.CalcEdit();
            this.clEbAmount = new DevExpress.XtraEditors.CalcEdit();
            this.dateEdit6 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit5 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit4 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit3 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.colPeriodType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPeriodDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVehicleKm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentFual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RoundSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingVehicleKilometer = new System.Windows.Forms.BindingSource(this.components);
            this.colDateBegin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colDateEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colKilometerBegin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKilometerEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVehicleId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDayCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.depositBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRecId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVehicleId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepositDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colCurrencyId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPassive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPopupContainerEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemDateEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.spinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.lookUpEdit3 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit24 = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            this.notesTextEdit = new DevExpress.XtraEditors.MemoEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.capacitySpinEdit = new DevExpress.XtraEditors.TextEdit();
            this.vehicleTypeIdSpinEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.driverIdSpinEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.CodetextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.companyIdSpinEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.code1TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.yetkiKoduLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.code2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.code3TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.plateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.code1LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.code2LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.code3LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.modelTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.markTextEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleCompanyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driverBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authorityBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoundSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingVehicleKilometer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).BeginInit();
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
            // gridControl5
            this.gridControl5.MainView = this.gridView14;
            this.gridControl5.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView14 });
            this.gridControl5.Name = "gridControl5";
            // gridControl1
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridControl1.Name = "gridControl1";
            // gridControl2
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView2 });
            this.gridControl2.Name = "gridControl2";
            // gridView14
            this.gridView14.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colPeriodType, this.colPeriodDate, this.colVehicleKm, this.colCurrentFual });
            this.gridView14.GridControl = this.gridControl5;
            this.gridView14.Name = "gridView14";
            // gridView1
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colDateBegin, this.colDateEnd, this.colKilometerBegin, this.colKilometerEnd, this.colRecId, this.colVehicleId, this.colState, this.colDayCount });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // gridView2
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colRecId1, this.colVehicleId1, this.colDepositDate, this.colAmount, this.colCurrencyId, this.colPassive });
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.colPeriodType.Caption = "Giriş/Çıkış";
            this.colPeriodType.FieldName = "PeriodType";
            this.colPeriodType.Name = "colPeriodType";
            this.colPeriodType.Visible = true;
            this.colPeriodType.VisibleIndex = 0;
            this.colPeriodDate.Caption = "Tarih";
            this.colPeriodDate.FieldName = "PeriodDate";
            this.colPeriodDate.Name = "colPeriodDate";
            this.colPeriodDate.Visible = true;
            this.colPeriodDate.VisibleIndex = 1;
            this.colVehicleKm.Caption = "Kilometre";
            this.colVehicleKm.FieldName = "VehicleKm";
            this.colVehicleKm.Name = "colVehicleKm";
            this.colVehicleKm.Visible = true;
            this.colVehicleKm.VisibleIndex = 2;
            this.colCurrentFual.Caption = "Yakıt";
            this.colCurrentFual.FieldName = "CurrentFual";
            this.colCurrentFual.Name = "colCurrentFual";
            this.colCurrentFual.Visible = true;
            this.colCurrentFual.VisibleIndex = 3;
            this.colDateBegin.Caption = "Başlangıç Tarihi";
            this.colDateBegin.FieldName = "DateBegin";
            this.colDateBegin.Name = "colDateBegin";
            this.colDateBegin.Visible = true;
            this.colDateBegin.VisibleIndex = 0;
            this.colDateEnd.Caption = "Bitiş Tarihi";
            this.colDateEnd.FieldName = "DateEnd";
            this.colDateEnd.Name = "colDateEnd";
            this.colDateEnd.Visible = true;
            this.colDateEnd.VisibleIndex = 1;
            this.colKilometerBegin.Caption = "Başlangıç Km";
            this.colKilometerBegin.FieldName = "KilometerBegin";
            this.colKilometerBegin.Name = "colKilometerBegin";
            this.colKilometerBegin.Visible = true;
            this.colKilometerBegin.VisibleIndex = 2;
            this.colKilometerEnd.Caption = "Bitiş Km";
            this.colKilometerEnd.FieldName = "KilometerEnd";
            this.colKilometerEnd.Name = "colKilometerEnd";
            this.colKilometerEnd.Visible = true;
            this.colKilometerEnd.VisibleIndex = 3;
            this.colRecId.Caption = "Kayıt No";
            this.colRecId.FieldName = "RecId";
            this.colRecId.Name = "colRecId";
            this.colVehicleId.Caption = "Araç No";
            this.colVehicleId.FieldName = "VehicleId";
            this.colVehicleId.Name = "colVehicleId";
            this.colState.Caption = "Durum";
            this.colState.FieldName = "State";
            this.colState.Name = "colState";
            this.colDayCount.Caption = "Gün Sayısı";
            this.colDayCount.FieldName = "DayCount";
            this.colDayCount.Name = "colDayCount";
            this.colDayCount.Visible = true;
            this.colDayCount.VisibleIndex = 7;
            this.colRecId1.Caption = "Kayıt No";
            this.colRecId1.FieldName = "RecId";
            this.colRecId1.Name = "colRecId1";
            this.colVehicleId1.Caption = "Araç No";
            this.colVehicleId1.FieldName = "VehicleId";
            this.colVehicleId1.Name = "colVehicleId1";
            this.colDepositDate.Caption = "Tarih";
            this.colDepositDate.FieldName = "DepositDate";
            this.colDepositDate.Name = "colDepositDate";
            this.colDepositDate.Visible = true;
            this.colDepositDate.VisibleIndex = 2;
            this.colAmount.Caption = "Tutar";
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 3;
            this.colCurrencyId.Caption = "Döviz";
            this.colCurrencyId.FieldName = "CurrencyId";
            this.colCurrencyId.Name = "colCurrencyId";
            this.colCurrencyId.Visible = true;
            this.colCurrencyId.VisibleIndex = 4;
            this.colPassive.Caption = "Pasif";
            this.colPassive.FieldName = "Passive";
            this.colPassive.Name = "colPassive";
            this.colPassive.Visible = true;
            this.colPassive.VisibleIndex = 5;
            this.colDateBegin.ColumnEdit = this.repositoryItemDateEdit1;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemDateEdit1);
            this.colDateEnd.ColumnEdit = this.repositoryItemDateEdit2;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemDateEdit2);
            this.colDepositDate.ColumnEdit = this.repositoryItemDateEdit5;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemDateEdit5);
            this.colAmount.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemTextEdit1);
            this.colCurrencyId.ColumnEdit = this.repositoryItemLookUpEdit7;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemLookUpEdit7);
            this.repositoryItemLookUpEdit7.DataSource = this.currencyBindingSource;
            this.repositoryItemLookUpEdit7.ValueMember = "RecId";
            this.repositoryItemLookUpEdit7.DisplayMember = "CurencyCode";
            this.colPassive.ColumnEdit = this.repositoryItemPopupContainerEdit2;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemPopupContainerEdit2);
            this.repositoryItemLookUpEdit2.DataSource = this.bindingSource2;
            this.repositoryItemLookUpEdit2.ValueMember = "RecId";
            this.repositoryItemLookUpEdit2.DisplayMember = "Description";
            this.gridControl1.DataSource = this.bindingVehicleKilometer;
            this.gridControl5.DataSource = this.vehicleBindingSource;
            this.gridControl5.DataMember = "VehiclePeriods";
            this.gridControl2.DataSource = this.depositBindingSource;
            this.vehicleTypeIdSpinEdit.Properties.DataSource = this.vehicleTypeBindingSource;
            this.vehicleTypeIdSpinEdit.Properties.ValueMember = "RecId";
            this.vehicleTypeIdSpinEdit.Properties.DisplayMember = "VehicleCode";
            this.driverIdSpinEdit.Properties.DataSource = this.driverBindingSource;
            this.driverIdSpinEdit.Properties.ValueMember = "RecId";
            this.driverIdSpinEdit.Properties.DisplayMember = "DriverName";
            this.companyIdSpinEdit.Properties.DataSource = this.vehicleCompanyBindingSource;
            this.companyIdSpinEdit.Properties.ValueMember = "RecId";
            this.companyIdSpinEdit.Properties.DisplayMember = "FirmaCode";
            this.capacitySpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.vehicleBindingSource, "Capacity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.vehicleTypeIdSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.vehicleBindingSource, "VehicleTypeId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.driverIdSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.vehicleBindingSource, "DriverId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.CodetextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.vehicleBindingSource, "Code", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.companyIdSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.vehicleBindingSource, "CompanyId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.code1TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.vehicleBindingSource, "Code1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.plateTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.vehicleBindingSource, "Plate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.code1LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.vehicleBindingSource, "Code1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.modelTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.vehicleBindingSource, "Model", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.markTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.vehicleBindingSource, "Mark", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.yetkiKoduLookUpEdit.Properties.DataSource = this.authorityBindingSource;
            this.yetkiKoduLookUpEdit.Properties.ValueMember = "RecId";
            this.yetkiKoduLookUpEdit.Properties.DisplayMember = "Remark";
            this.yetkiKoduLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.vehicleBindingSource, "Authority", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // xtraTabControl1
            this.xtraTabControl1.Name = "xtraTabControl1";
            // xtraTabPage2
            this.xtraTabPage2.Name = "xtraTabPage2";
            // gridControl5
            this.gridControl5.Name = "gridControl5";
            // panelControl1
            this.panelControl1.Name = "panelControl1";
            // simpleButton12
            this.simpleButton12.Name = "simpleButton12";
            // xtraTabPage3
            this.xtraTabPage3.Name = "xtraTabPage3";
            // xtraTabPage4
            this.xtraTabPage4.Name = "xtraTabPage4";
            // labelControl1
            this.labelControl1.Name = "labelControl1";
            // labelControl2
            this.labelControl2.Name = "labelControl2";
            // labelControl20
            this.labelControl20.Name = "labelControl20";
            // calcEdit22
            this.calcEdit22.Name = "calcEdit22";
            // calcEdit23
            this.calcEdit23.Name = "calcEdit23";
            // labelControl19
            this.labelControl19.Name = "labelControl19";
            // calcEdit20
            this.calcEdit20.Name = "calcEdit20";
            // calcEdit21
            this.calcEdit21.Name = "calcEdit21";
            // labelControl18
            this.labelControl18.Name = "labelControl18";
            // calcEdit18
            this.calcEdit18.Name = "calcEdit18";
            // calcEdit19
            this.calcEdit19.Name = "calcEdit19";
            // labelControl17
            this.labelControl17.Name = "labelControl17";
            // calcEdit16
            this.calcEdit16.Name = "calcEdit16";
            // calcEdit17
            this.calcEdit17.Name = "calcEdit17";
            // labelControl16
            this.labelControl16.Name = "labelControl16";
            // calcEdit14
            this.calcEdit14.Name = "calcEdit14";
            // calcEdit15
            this.calcEdit15.Name = "calcEdit15";
            // labelControl15
            this.labelControl15.Name = "labelControl15";
            // calcEdit12
            this.calcEdit12.Name = "calcEdit12";
            // calcEdit13
            this.calcEdit13.Name = "calcEdit13";
            // labelControl14
            this.labelControl14.Name = "labelControl14";
            // calcEdit10
            this.calcEdit10.Name = "calcEdit10";
            // calcEdit11
            this.calcEdit11.Name = "calcEdit11";
            // labelControl13
            this.labelControl13.Name = "labelControl13";
            // calcEdit8
            this.calcEdit8.Name = "calcEdit8";
            // calcEdit9
            this.calcEdit9.Name = "calcEdit9";
            // labelControl12
            this.labelControl12.Name = "labelControl12";
            // calcEdit6
            this.calcEdit6.Name = "calcEdit6";
            // calcEdit7
            this.calcEdit7.Name = "calcEdit7";
            // labelControl11
            this.labelControl11.Name = "labelControl11";
            // calcEdit4
            this.calcEdit4.Name = "calcEdit4";
            // calcEdit5
            this.calcEdit5.Name = "calcEdit5";
            // labelControl10
            this.labelControl10.Name = "labelControl10";
            // calcEdit2
            this.calcEdit2.Name = "calcEdit2";
            // calcEdit3
            this.calcEdit3.Name = "calcEdit3";
            // labelControl9
            this.labelControl9.Name = "labelControl9";
            // labelControl6
            this.labelControl6.Name = "labelControl6";
            // calcEdit1
            this.calcEdit1.Name = "calcEdit1";
            // clEbAmount
            this.clEbAmount.Name = "clEbAmount";
            // dateEdit6
            this.dateEdit6.Name = "dateEdit6";
            // labelControl25
            this.labelControl25.Name = "labelControl25";
            // dateEdit5
            this.dateEdit5.Name = "dateEdit5";
            // labelControl24
            this.labelControl24.Name = "labelControl24";
            // dateEdit4
            this.dateEdit4.Name = "dateEdit4";
            // labelControl23
            this.labelControl23.Name = "labelControl23";
            // dateEdit3
            this.dateEdit3.Name = "dateEdit3";
            // labelControl22
            this.labelControl22.Name = "labelControl22";
            // dateEdit2
            this.dateEdit2.Name = "dateEdit2";
            // labelControl21
            this.labelControl21.Name = "labelControl21";
            // dateEdit1
            this.dateEdit1.Name = "dateEdit1";
            // xtraTabPage5
            this.xtraTabPage5.Name = "xtraTabPage5";
            // gridControl1
            this.gridControl1.Name = "gridControl1";
            // xtraTabPage6
            this.xtraTabPage6.Name = "xtraTabPage6";
            // gridControl2
            this.gridControl2.Name = "gridControl2";
            // xtraTabPage1
            this.xtraTabPage1.Name = "xtraTabPage1";
            // labelControl40
            this.labelControl40.Name = "labelControl40";
            // labelControl39
            this.labelControl39.Name = "labelControl39";
            // labelControl38
            this.labelControl38.Name = "labelControl38";
            // labelControl37
            this.labelControl37.Name = "labelControl37";
            // labelControl36
            this.labelControl36.Name = "labelControl36";
            // labelControl35
            this.labelControl35.Name = "labelControl35";
            // labelControl34
            this.labelControl34.Name = "labelControl34";
            // labelControl33
            this.labelControl33.Name = "labelControl33";
            // labelControl32
            this.labelControl32.Name = "labelControl32";
            // labelControl31
            this.labelControl31.Name = "labelControl31";
            // labelControl30
            this.labelControl30.Name = "labelControl30";
            // labelControl29
            this.labelControl29.Name = "labelControl29";
            // labelControl28
            this.labelControl28.Name = "labelControl28";
            // textEdit1
            this.textEdit1.Name = "textEdit1";
            // spinEdit2
            this.spinEdit2.Name = "spinEdit2";
            // lookUpEdit3
            this.lookUpEdit3.Name = "lookUpEdit3";
            // labelControl27
            this.labelControl27.Name = "labelControl27";
            // calcEdit24
            this.calcEdit24.Name = "calcEdit24";
            // labelControl26
            this.labelControl26.Name = "labelControl26";
            // spinEdit1
            this.spinEdit1.Name = "spinEdit1";
            // labelControl7
            this.labelControl7.Name = "labelControl7";
            // lookUpEdit2
            this.lookUpEdit2.Name = "lookUpEdit2";
            // notesTextEdit
            this.notesTextEdit.Name = "notesTextEdit";
            // checkEdit2
            this.checkEdit2.Name = "checkEdit2";
            // capacitySpinEdit
            this.capacitySpinEdit.Name = "capacitySpinEdit";
            // vehicleTypeIdSpinEdit
            this.vehicleTypeIdSpinEdit.Name = "vehicleTypeIdSpinEdit";
            // driverIdSpinEdit
            this.driverIdSpinEdit.Name = "driverIdSpinEdit";
            // CodetextEdit1
            this.CodetextEdit1.Name = "CodetextEdit1";
            // companyIdSpinEdit
            this.companyIdSpinEdit.Name = "companyIdSpinEdit";
            // labelControl3
            this.labelControl3.Name = "labelControl3";
            // lookUpEdit1
            this.lookUpEdit1.Name = "lookUpEdit1";
            // code1TextEdit
            this.code1TextEdit.Name = "code1TextEdit";
            // yetkiKoduLookUpEdit
            this.yetkiKoduLookUpEdit.Name = "yetkiKoduLookUpEdit";
            // labelControl4
            this.labelControl4.Name = "labelControl4";
            // labelControl8
            this.labelControl8.Name = "labelControl8";
            // code2TextEdit
            this.code2TextEdit.Name = "code2TextEdit";
            // labelControl5
            this.labelControl5.Name = "labelControl5";
            // code3TextEdit
            this.code3TextEdit.Name = "code3TextEdit";
            // plateTextEdit
            this.plateTextEdit.Name = "plateTextEdit";
            // code1LookUpEdit
            this.code1LookUpEdit.Name = "code1LookUpEdit";
            // code2LookUpEdit
            this.code2LookUpEdit.Name = "code2LookUpEdit";
            // code3LookUpEdit
            this.code3LookUpEdit.Name = "code3LookUpEdit";
            // modelTextEdit
            this.modelTextEdit.Name = "modelTextEdit";
            // markTextEdit
            this.markTextEdit.Name = "markTextEdit";
            // placing: the tabs fill the window under the bar, in the order the save reads them (the kilometer rows are its
            // fifth): the vehicle's code, plate, make, model, type, capacity, company, driver, authority and codes in two
            // columns (a code's free-text box and its lookup on one spot: Show keeps the one its preset values call for); the
            // periods with the button that cancels the focused one; the kilometer rows; the deposits. The third page holds
            // nothing and the fourth's editors, like the first page's other editors, are bound or read by no code: hidden.
            this.barButtonItem1.Caption = "Kaydet";
            this.barButtonItem2.Caption = "Kapat";
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2, this.xtraTabPage3, this.xtraTabPage4, this.xtraTabPage5, this.xtraTabPage6 });
            this.xtraTabPage1.Text = "Araç";
            this.xtraTabPage2.Text = "Periyotlar";
            this.xtraTabPage3.PageVisible = false;
            this.xtraTabPage4.PageVisible = false;
            this.xtraTabPage5.Text = "Kilometre Takip";
            this.xtraTabPage6.Text = "Depozito";
            this.gridControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Size = new System.Drawing.Size(660, 36);
            this.xtraTabPage2.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControl5, this.panelControl1 });
            this.simpleButton12.Text = "Periyodu İptal Et";
            this.simpleButton12.Location = new System.Drawing.Point(8, 6);
            this.simpleButton12.Size = new System.Drawing.Size(130, 24);
            this.panelControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.simpleButton12 });
            this.labelControl1.Location = new System.Drawing.Point(8, 8);
            this.labelControl1.Size = new System.Drawing.Size(110, 20);
            this.labelControl2.Location = new System.Drawing.Point(126, 8);
            this.labelControl2.Size = new System.Drawing.Size(110, 20);
            this.labelControl20.Location = new System.Drawing.Point(244, 8);
            this.labelControl20.Size = new System.Drawing.Size(110, 20);
            this.calcEdit22.Location = new System.Drawing.Point(362, 8);
            this.calcEdit22.Size = new System.Drawing.Size(160, 20);
            this.calcEdit23.Location = new System.Drawing.Point(530, 8);
            this.calcEdit23.Size = new System.Drawing.Size(160, 20);
            this.labelControl19.Location = new System.Drawing.Point(698, 8);
            this.labelControl19.Size = new System.Drawing.Size(110, 20);
            this.calcEdit20.Location = new System.Drawing.Point(816, 8);
            this.calcEdit20.Size = new System.Drawing.Size(160, 20);
            this.calcEdit21.Location = new System.Drawing.Point(8, 34);
            this.calcEdit21.Size = new System.Drawing.Size(160, 20);
            this.labelControl18.Location = new System.Drawing.Point(176, 34);
            this.labelControl18.Size = new System.Drawing.Size(110, 20);
            this.calcEdit18.Location = new System.Drawing.Point(294, 34);
            this.calcEdit18.Size = new System.Drawing.Size(160, 20);
            this.calcEdit19.Location = new System.Drawing.Point(462, 34);
            this.calcEdit19.Size = new System.Drawing.Size(160, 20);
            this.labelControl17.Location = new System.Drawing.Point(630, 34);
            this.labelControl17.Size = new System.Drawing.Size(110, 20);
            this.calcEdit16.Location = new System.Drawing.Point(748, 34);
            this.calcEdit16.Size = new System.Drawing.Size(160, 20);
            this.calcEdit17.Location = new System.Drawing.Point(916, 34);
            this.calcEdit17.Size = new System.Drawing.Size(160, 20);
            this.labelControl16.Location = new System.Drawing.Point(8, 60);
            this.labelControl16.Size = new System.Drawing.Size(110, 20);
            this.calcEdit14.Location = new System.Drawing.Point(126, 60);
            this.calcEdit14.Size = new System.Drawing.Size(160, 20);
            this.calcEdit15.Location = new System.Drawing.Point(294, 60);
            this.calcEdit15.Size = new System.Drawing.Size(160, 20);
            this.labelControl15.Location = new System.Drawing.Point(462, 60);
            this.labelControl15.Size = new System.Drawing.Size(110, 20);
            this.calcEdit12.Location = new System.Drawing.Point(580, 60);
            this.calcEdit12.Size = new System.Drawing.Size(160, 20);
            this.calcEdit13.Location = new System.Drawing.Point(748, 60);
            this.calcEdit13.Size = new System.Drawing.Size(160, 20);
            this.labelControl14.Location = new System.Drawing.Point(916, 60);
            this.labelControl14.Size = new System.Drawing.Size(110, 20);
            this.calcEdit10.Location = new System.Drawing.Point(8, 86);
            this.calcEdit10.Size = new System.Drawing.Size(160, 20);
            this.calcEdit11.Location = new System.Drawing.Point(176, 86);
            this.calcEdit11.Size = new System.Drawing.Size(160, 20);
            this.labelControl13.Location = new System.Drawing.Point(344, 86);
            this.labelControl13.Size = new System.Drawing.Size(110, 20);
            this.calcEdit8.Location = new System.Drawing.Point(462, 86);
            this.calcEdit8.Size = new System.Drawing.Size(160, 20);
            this.calcEdit9.Location = new System.Drawing.Point(630, 86);
            this.calcEdit9.Size = new System.Drawing.Size(160, 20);
            this.labelControl12.Location = new System.Drawing.Point(798, 86);
            this.labelControl12.Size = new System.Drawing.Size(110, 20);
            this.calcEdit6.Location = new System.Drawing.Point(916, 86);
            this.calcEdit6.Size = new System.Drawing.Size(160, 20);
            this.calcEdit7.Location = new System.Drawing.Point(8, 112);
            this.calcEdit7.Size = new System.Drawing.Size(160, 20);
            this.labelControl11.Location = new System.Drawing.Point(176, 112);
            this.labelControl11.Size = new System.Drawing.Size(110, 20);
            this.calcEdit4.Location = new System.Drawing.Point(294, 112);
            this.calcEdit4.Size = new System.Drawing.Size(160, 20);
            this.calcEdit5.Location = new System.Drawing.Point(462, 112);
            this.calcEdit5.Size = new System.Drawing.Size(160, 20);
            this.labelControl10.Location = new System.Drawing.Point(630, 112);
            this.labelControl10.Size = new System.Drawing.Size(110, 20);
            this.calcEdit2.Location = new System.Drawing.Point(748, 112);
            this.calcEdit2.Size = new System.Drawing.Size(160, 20);
            this.calcEdit3.Location = new System.Drawing.Point(916, 112);
            this.calcEdit3.Size = new System.Drawing.Size(160, 20);
            this.labelControl9.Location = new System.Drawing.Point(8, 138);
            this.labelControl9.Size = new System.Drawing.Size(110, 20);
            this.labelControl6.Location = new System.Drawing.Point(126, 138);
            this.labelControl6.Size = new System.Drawing.Size(110, 20);
            this.calcEdit1.Location = new System.Drawing.Point(244, 138);
            this.calcEdit1.Size = new System.Drawing.Size(160, 20);
            this.clEbAmount.Location = new System.Drawing.Point(412, 138);
            this.clEbAmount.Size = new System.Drawing.Size(160, 20);
            this.dateEdit6.Location = new System.Drawing.Point(580, 138);
            this.dateEdit6.Size = new System.Drawing.Size(160, 20);
            this.labelControl25.Location = new System.Drawing.Point(748, 138);
            this.labelControl25.Size = new System.Drawing.Size(110, 20);
            this.dateEdit5.Location = new System.Drawing.Point(866, 138);
            this.dateEdit5.Size = new System.Drawing.Size(160, 20);
            this.labelControl24.Location = new System.Drawing.Point(8, 164);
            this.labelControl24.Size = new System.Drawing.Size(110, 20);
            this.dateEdit4.Location = new System.Drawing.Point(126, 164);
            this.dateEdit4.Size = new System.Drawing.Size(160, 20);
            this.labelControl23.Location = new System.Drawing.Point(294, 164);
            this.labelControl23.Size = new System.Drawing.Size(110, 20);
            this.dateEdit3.Location = new System.Drawing.Point(412, 164);
            this.dateEdit3.Size = new System.Drawing.Size(160, 20);
            this.labelControl22.Location = new System.Drawing.Point(580, 164);
            this.labelControl22.Size = new System.Drawing.Size(110, 20);
            this.dateEdit2.Location = new System.Drawing.Point(698, 164);
            this.dateEdit2.Size = new System.Drawing.Size(160, 20);
            this.labelControl21.Location = new System.Drawing.Point(866, 164);
            this.labelControl21.Size = new System.Drawing.Size(110, 20);
            this.dateEdit1.Location = new System.Drawing.Point(8, 190);
            this.dateEdit1.Size = new System.Drawing.Size(160, 20);
            this.xtraTabPage4.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelControl1, this.labelControl2, this.labelControl20, this.calcEdit22, this.calcEdit23, this.labelControl19, this.calcEdit20, this.calcEdit21, this.labelControl18, this.calcEdit18, this.calcEdit19, this.labelControl17, this.calcEdit16, this.calcEdit17, this.labelControl16, this.calcEdit14, this.calcEdit15, this.labelControl15, this.calcEdit12, this.calcEdit13, this.labelControl14, this.calcEdit10, this.calcEdit11, this.labelControl13, this.calcEdit8, this.calcEdit9, this.labelControl12, this.calcEdit6, this.calcEdit7, this.labelControl11, this.calcEdit4, this.calcEdit5, this.labelControl10, this.calcEdit2, this.calcEdit3, this.labelControl9, this.labelControl6, this.calcEdit1, this.clEbAmount, this.dateEdit6, this.labelControl25, this.dateEdit5, this.labelControl24, this.dateEdit4, this.labelControl23, this.dateEdit3, this.labelControl22, this.dateEdit2, this.labelControl21, this.dateEdit1 });
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabPage5.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControl1 });
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabPage6.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControl2 });
            void Place(DevExpress.XtraEditors.LabelControl label, string text, System.Windows.Forms.Control edit, int column, int row) =>
                Captioned(this.xtraTabPage1, label, text, edit, 12 + column * 360, 14 + row * 26);
            Place(this.labelControl26, "Kod", this.CodetextEdit1, 0, 0);
            Place(this.labelControl27, "Plaka", this.plateTextEdit, 1, 0);
            Place(this.labelControl28, "Marka", this.markTextEdit, 0, 1);
            Place(this.labelControl29, "Model", this.modelTextEdit, 1, 1);
            Place(this.labelControl30, "Araç Tipi", this.vehicleTypeIdSpinEdit, 0, 2);
            Place(this.labelControl31, "Kapasite", this.capacitySpinEdit, 1, 2);
            Place(this.labelControl32, "Firma", this.companyIdSpinEdit, 0, 3);
            Place(this.labelControl7, "Şoför", this.driverIdSpinEdit, 1, 3);
            Place(this.labelControl8, "Yetki Kodu", this.yetkiKoduLookUpEdit, 0, 4);
            Place(this.labelControl3, "Kod 1:", this.code1TextEdit, 1, 4);
            Place(null, "", this.code1LookUpEdit, 1, 4);
            Place(this.labelControl4, "Kod 2:", this.code2TextEdit, 0, 5);
            Place(null, "", this.code2LookUpEdit, 0, 5);
            Place(this.labelControl5, "Kod 3:", this.code3TextEdit, 1, 5);
            Place(null, "", this.code3LookUpEdit, 1, 5);
            HideIn(this.xtraTabPage1, this.labelControl33, this.labelControl34, this.labelControl35, this.labelControl36, this.labelControl37, this.labelControl38, this.labelControl39, this.labelControl40,
                this.textEdit1, this.spinEdit1, this.spinEdit2, this.lookUpEdit1, this.lookUpEdit2, this.lookUpEdit3, this.calcEdit24, this.notesTextEdit, this.checkEdit2);
            // VehicleEdit
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 340);
            this.KeyPreview = true;
            this.Name = "VehicleEdit";
            this.Text = "Araç";
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VehicleEdit_KeyDown);
            this.code1LookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.code1LookUpEdit_ButtonClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VehicleEdit_FormClosing);
            this.Load += new System.EventHandler(this.VehicleEdit_Load);
            this.gridView14.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView14_CellValueChanged);
            this.gridView14.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView14_InitNewRow);
            this.simpleButton12.Click += new System.EventHandler(this.simpleButton12_Click);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView1_InitNewRow);
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanged);
            this.gridView2.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView2_InitNewRow);
            this.gridView2.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView2_InvalidRowException);
            this.gridView2.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView2_ValidateRow);
            this.driverIdSpinEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.driverIdSpinEdit_ButtonClick);
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depositBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingVehicleKilometer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoundSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authorityBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driverBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleCompanyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
