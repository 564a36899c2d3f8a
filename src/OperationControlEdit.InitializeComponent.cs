// The designer part of OperationControlEdit: it creates the controls the other
// parts declare, joins grids, views, columns, bars and bindings, and wires the handlers they hold.
namespace BelteTix
{
    partial class OperationControlEdit
    {
        /// <summary>
        /// All settings are made between the BeginInit and EndInit calls, so the grids, views and
        /// binding sources apply them together at EndInit.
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
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1212 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridLookUpEdit1 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.gridLookUpEdit2 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.operationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colRecId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdult = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBaby = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colChild = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCost = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colLocalAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCostCurrencyId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCostType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDriver2Id = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDriverId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDutyCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGroupCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGuideId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMeetingPlaceId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMeetingTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOperationCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRouteId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTourGuideId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colVehicleId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colVehicleType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTourDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSubRegionId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTourId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCapacity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCompanyId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colModel = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPlate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colVehicleTypeId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTvRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTvRate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTvLock = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceReturnAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceLocalAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceLocalReturnAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceCurr = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceRate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceReturnCurr = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceReturnNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceReturnRate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceReturnRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInvoiceReturnDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.pivotGridControl2 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.pivotGridField1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField3 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.currbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.vehicleCompanybindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.pivotGridControl3 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.pivotGridField4 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField5 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField6 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.driverbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.vehiclebindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.vehicleTypebindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.subRegionbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.TourbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.routebindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.tourvehicleTypebindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit3 = new DevExpress.XtraEditors.DateEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.colFirmaCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTourCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTourName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.GuidebindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.MeetingPlacebindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.repositoryItemLookUpEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.colExtraCost = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colExtraCostLocal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.checkEditExtra = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditVehicle = new DevExpress.XtraEditors.CheckEdit();
            this.TrBolgelookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRegionCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BolgelookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.IsyerilookUpEdit3 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.Regionsource = new System.Windows.Forms.BindingSource(this.components);
            this.mainRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.SubRegionSource = new System.Windows.Forms.BindingSource(this.components);
            this.colTransferType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPayChild = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.barButtonOperatorExcel = new DevExpress.XtraBars.BarButtonItem();
            this.colFuelInvoiceNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFuelInvoiceDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFuelInvoiceAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.barButtonFuelInv = new DevExpress.XtraBars.BarButtonItem();
            this.calcAmount = new DevExpress.XtraEditors.CalcEdit();
            this.barButtonItemFuel = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemDeleteFuel = new DevExpress.XtraBars.BarButtonItem();
            this.TaskTypebindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colTvTaskType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barButtonDeleteInvoice = new DevExpress.XtraBars.BarButtonItem();
            this.popupControlContainer2 = new DevExpress.XtraBars.PopupControlContainer();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit6 = new DevExpress.XtraEditors.TextEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerEdit2 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl2 = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchControl2 = new DevExpress.XtraEditors.SearchControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.serviceTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCode1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCode2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCode3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1212)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleCompanybindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driverbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehiclebindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleTypebindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.routebindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourvehicleTypebindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuidebindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeetingPlacebindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regionsource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubRegionSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskTypebindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceTypeBindingSource)).BeginInit();
            // barManager1
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar3 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barButtonItem1, this.barButtonItem2, this.barSubItem1, this.barButtonItem3, this.barButtonItem4, this.barButtonItem5, this.barButtonItem6, this.barButtonItem7, this.barButtonItem8, this.barButtonOperatorExcel, this.barButtonFuelInv, this.barButtonItemFuel, this.barCheckItem1, this.barButtonItemDeleteFuel, this.barButtonDeleteInvoice });
            this.bar3.BarName = "Tools";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDeleteInvoice), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8, true), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonFuelInv, true), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteFuel), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonOperatorExcel, true), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFuel), new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1, true) });
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5) });
            this.bar3.Text = "Tools";
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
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
            this.barButtonItem1.Caption = "Fatura Eşleştir";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem2.Caption = "Kilitle / Kilidi Aç";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barSubItem1.Caption = "Dışa Aktar";
            this.barSubItem1.Id = 2;
            this.barSubItem1.Name = "barSubItem1";
            this.barButtonItem3.Caption = "Excel'e Aktar";
            this.barButtonItem3.Id = 3;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem4.Caption = "Word'e Aktar";
            this.barButtonItem4.Id = 4;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem5.Caption = "PDF'e Aktar";
            this.barButtonItem5.Id = 5;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem6.Caption = "İşi Düzelt";
            this.barButtonItem6.Id = 6;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem7.Caption = "Toplu Ekstra Maliyet";
            this.barButtonItem7.Id = 7;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem8.Caption = "Ekstra Maliyet";
            this.barButtonItem8.Id = 8;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonOperatorExcel.Caption = "Operatör Excel";
            this.barButtonOperatorExcel.Id = 9;
            this.barButtonOperatorExcel.Name = "barButtonOperatorExcel";
            this.barButtonFuelInv.Caption = "Yakıt Faturası Gir";
            this.barButtonFuelInv.Id = 10;
            this.barButtonFuelInv.Name = "barButtonFuelInv";
            this.barButtonItemFuel.Caption = "Yakıt Faturası Excel";
            this.barButtonItemFuel.Id = 11;
            this.barButtonItemFuel.Name = "barButtonItemFuel";
            this.barCheckItem1.Caption = "barCheckItem1";
            this.barCheckItem1.Id = 12;
            this.barCheckItem1.Name = "barCheckItem1";
            this.barButtonItemDeleteFuel.Caption = "Yakıt Faturalarını Sil";
            this.barButtonItemDeleteFuel.Id = 13;
            this.barButtonItemDeleteFuel.Name = "barButtonItemDeleteFuel";
            this.barButtonDeleteInvoice.Caption = "Fatura Sil";
            this.barButtonDeleteInvoice.Id = 14;
            this.barButtonDeleteInvoice.Name = "barButtonDeleteInvoice";
            this.barManager1.MaxItemId = 15;
            // gridControl1212
            this.gridControl1212.MainView = this.bandedGridView1;
            this.gridControl1212.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.bandedGridView1, this.gridView1, this.gridView2, this.gridView6, this.gridView5 });
            this.gridControl1212.Name = "gridControl1212";
            // gridControl3
            this.gridControl3.MainView = this.gridView9;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView9 });
            this.gridControl3.Name = "gridControl3";
            // bandedGridView1
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { this.colRecId, this.colAdult, this.colBaby, this.colChild, this.colCost, this.colLocalAmount, this.colCostCurrencyId, this.colCostType, this.colDriver2Id, this.colDriverId, this.colDutyCode, this.colGroupCode, this.colGuideId, this.colMeetingPlaceId, this.colMeetingTime, this.colOperationCode, this.colRouteId, this.colTourGuideId, this.colVehicleId, this.colVehicleType, this.colTourDate, this.colSubRegionId, this.colTourId, this.colCapacity, this.colCompanyId, this.colMark, this.colModel, this.colPlate, this.colVehicleTypeId, this.colTvRemark, this.colTvRate, this.colTvLock, this.colInvoiceAmount, this.colInvoiceReturnAmount, this.colInvoiceLocalAmount, this.colInvoiceLocalReturnAmount, this.colInvoiceCurr, this.colInvoiceDate, this.colInvoiceNo, this.colInvoiceRate, this.colInvoiceRemark, this.colInvoiceReturnCurr, this.colInvoiceReturnNo, this.colInvoiceReturnRate, this.colInvoiceReturnRemark, this.bandedGridColumn2, this.bandedGridColumn1, this.colInvoiceReturnDate, this.bandedGridColumn3, this.colExtraCost, this.bandedGridColumn4, this.colExtraCostLocal, this.colTransferType, this.colPayChild, this.colFuelInvoiceNo, this.colFuelInvoiceDate, this.colFuelInvoiceAmount, this.colTvTaskType, this.colCode1, this.colCode2, this.colCode3 });
            this.bandedGridView1.GridControl = this.gridControl1212;
            this.bandedGridView1.Name = "bandedGridView1";
            // gridLookUpEdit1View
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1.Properties.PopupView = this.gridLookUpEdit1View;
            // gridView1
            this.gridView1.GridControl = this.gridControl1212;
            this.gridView1.Name = "gridView1";
            // gridView2
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colFirmaCode, this.colTitle1, this.colTitle2, this.colTourCode, this.colTourName });
            this.gridView2.GridControl = this.gridControl1212;
            this.gridView2.Name = "gridView2";
            // gridView6
            this.gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colRegionCode, this.colRegionName });
            this.gridView6.GridControl = this.gridControl1212;
            this.gridView6.Name = "gridView6";
            // gridView5
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colCode4, this.colRemark3 });
            this.gridView5.GridControl = this.gridControl1212;
            this.gridView5.Name = "gridView5";
            // gridView9
            this.gridView9.GridControl = this.gridControl3;
            this.gridView9.Name = "gridView9";
            this.bandedGridView1.Bands.Add(this.gridBand2);
            this.gridBand2.Caption = "gridBand2";
            this.bandedGridView1.Bands.Add(this.gridBand3);
            this.gridBand3.Caption = "gridBand3";
            this.bandedGridView1.Bands.Add(this.gridBand5);
            this.gridBand5.Caption = "gridBand5";
            this.bandedGridView1.Bands.Add(this.gridBand7);
            this.gridBand7.Caption = "gridBand7";
            this.bandedGridView1.Bands.Add(this.gridBand8);
            this.gridBand8.Caption = "gridBand8";
            this.bandedGridView1.Bands.Add(this.gridBand1);
            this.gridBand1.Caption = "gridBand1";
            this.bandedGridView1.Bands.Add(this.gridBand4);
            this.gridBand4.Caption = "gridBand4";
            this.bandedGridView1.Bands.Add(this.gridBand6);
            this.gridBand6.Caption = "gridBand6";
            this.colRecId.Caption = "RecId";
            this.colRecId.FieldName = "RecId";
            this.colRecId.Name = "colRecId";
            this.colRecId.Visible = true;
            this.colRecId.VisibleIndex = 0;
            this.colAdult.Caption = "Adult";
            this.colAdult.FieldName = "Adult";
            this.colAdult.Name = "colAdult";
            this.colAdult.Visible = true;
            this.colAdult.VisibleIndex = 1;
            this.colBaby.Caption = "Baby";
            this.colBaby.FieldName = "Baby";
            this.colBaby.Name = "colBaby";
            this.colBaby.Visible = true;
            this.colBaby.VisibleIndex = 2;
            this.colChild.Caption = "Child";
            this.colChild.FieldName = "Child";
            this.colChild.Name = "colChild";
            this.colChild.Visible = true;
            this.colChild.VisibleIndex = 3;
            this.colCost.Caption = "Cost";
            this.colCost.FieldName = "Cost";
            this.colCost.Name = "colCost";
            this.colCost.Visible = true;
            this.colCost.VisibleIndex = 4;
            this.colLocalAmount.Caption = "LocalAmount";
            this.colLocalAmount.FieldName = "LocalAmount";
            this.colLocalAmount.Name = "colLocalAmount";
            this.colLocalAmount.Visible = true;
            this.colLocalAmount.VisibleIndex = 5;
            this.colCostCurrencyId.Caption = "CostCurrencyId";
            this.colCostCurrencyId.FieldName = "CostCurrencyId";
            this.colCostCurrencyId.Name = "colCostCurrencyId";
            this.colCostCurrencyId.Visible = true;
            this.colCostCurrencyId.VisibleIndex = 6;
            this.colCostType.Caption = "CostType";
            this.colCostType.FieldName = "CostType";
            this.colCostType.Name = "colCostType";
            this.colCostType.Visible = true;
            this.colCostType.VisibleIndex = 7;
            this.colDriver2Id.Caption = "Driver2Id";
            this.colDriver2Id.FieldName = "Driver2Id";
            this.colDriver2Id.Name = "colDriver2Id";
            this.colDriver2Id.Visible = true;
            this.colDriver2Id.VisibleIndex = 8;
            this.colDriverId.Caption = "DriverId";
            this.colDriverId.FieldName = "DriverId";
            this.colDriverId.Name = "colDriverId";
            this.colDriverId.Visible = true;
            this.colDriverId.VisibleIndex = 9;
            this.colDutyCode.Caption = "DutyCode";
            this.colDutyCode.FieldName = "DutyCode";
            this.colDutyCode.Name = "colDutyCode";
            this.colDutyCode.Visible = true;
            this.colDutyCode.VisibleIndex = 10;
            this.colGroupCode.Caption = "GroupCode";
            this.colGroupCode.FieldName = "GroupCode";
            this.colGroupCode.Name = "colGroupCode";
            this.colGroupCode.Visible = true;
            this.colGroupCode.VisibleIndex = 11;
            this.colGuideId.Caption = "Rehber";
            this.colGuideId.FieldName = "GuideId";
            this.colGuideId.Name = "colGuideId";
            this.colGuideId.Visible = true;
            this.colGuideId.VisibleIndex = 12;
            this.colMeetingPlaceId.Caption = "MeetingPlaceId";
            this.colMeetingPlaceId.FieldName = "MeetingPlaceId";
            this.colMeetingPlaceId.Name = "colMeetingPlaceId";
            this.colMeetingPlaceId.Visible = true;
            this.colMeetingPlaceId.VisibleIndex = 13;
            this.colMeetingTime.Caption = "MeetingTime";
            this.colMeetingTime.FieldName = "MeetingTime";
            this.colMeetingTime.Name = "colMeetingTime";
            this.colMeetingTime.Visible = true;
            this.colMeetingTime.VisibleIndex = 14;
            this.colOperationCode.Caption = "OperationCode";
            this.colOperationCode.FieldName = "OperationCode";
            this.colOperationCode.Name = "colOperationCode";
            this.colOperationCode.Visible = true;
            this.colOperationCode.VisibleIndex = 15;
            this.colRouteId.Caption = "Güzergah";
            this.colRouteId.FieldName = "RouteId";
            this.colRouteId.Name = "colRouteId";
            this.colRouteId.Visible = true;
            this.colRouteId.VisibleIndex = 16;
            this.colTourGuideId.Caption = "Tur Rehberi";
            this.colTourGuideId.FieldName = "TourGuideId";
            this.colTourGuideId.Name = "colTourGuideId";
            this.colTourGuideId.Visible = true;
            this.colTourGuideId.VisibleIndex = 17;
            this.colVehicleId.Caption = "VehicleId";
            this.colVehicleId.FieldName = "VehicleId";
            this.colVehicleId.Name = "colVehicleId";
            this.colVehicleId.Visible = true;
            this.colVehicleId.VisibleIndex = 18;
            this.colVehicleType.Caption = "VehicleType";
            this.colVehicleType.FieldName = "VehicleType";
            this.colVehicleType.Name = "colVehicleType";
            this.colVehicleType.Visible = true;
            this.colVehicleType.VisibleIndex = 19;
            this.colTourDate.Caption = "TourDate";
            this.colTourDate.FieldName = "TourDate";
            this.colTourDate.Name = "colTourDate";
            this.colTourDate.Visible = true;
            this.colTourDate.VisibleIndex = 20;
            this.colSubRegionId.Caption = "Bölge";
            this.colSubRegionId.FieldName = "SubRegionId";
            this.colSubRegionId.Name = "colSubRegionId";
            this.colSubRegionId.Visible = true;
            this.colSubRegionId.VisibleIndex = 21;
            this.colTourId.Caption = "Tur";
            this.colTourId.FieldName = "TourId";
            this.colTourId.Name = "colTourId";
            this.colTourId.Visible = true;
            this.colTourId.VisibleIndex = 22;
            this.colCapacity.Caption = "Capacity";
            this.colCapacity.FieldName = "Capacity";
            this.colCapacity.Name = "colCapacity";
            this.colCapacity.Visible = true;
            this.colCapacity.VisibleIndex = 23;
            this.colCompanyId.Caption = "CompanyId";
            this.colCompanyId.FieldName = "CompanyId";
            this.colCompanyId.Name = "colCompanyId";
            this.colCompanyId.Visible = true;
            this.colCompanyId.VisibleIndex = 24;
            this.colMark.Caption = "Mark";
            this.colMark.FieldName = "Mark";
            this.colMark.Name = "colMark";
            this.colMark.Visible = true;
            this.colMark.VisibleIndex = 25;
            this.colModel.Caption = "Model";
            this.colModel.FieldName = "Model";
            this.colModel.Name = "colModel";
            this.colModel.Visible = true;
            this.colModel.VisibleIndex = 26;
            this.colPlate.Caption = "Plate";
            this.colPlate.FieldName = "Plate";
            this.colPlate.Name = "colPlate";
            this.colPlate.Visible = true;
            this.colPlate.VisibleIndex = 27;
            this.colVehicleTypeId.Caption = "VehicleTypeId";
            this.colVehicleTypeId.FieldName = "VehicleTypeId";
            this.colVehicleTypeId.Name = "colVehicleTypeId";
            this.colVehicleTypeId.Visible = true;
            this.colVehicleTypeId.VisibleIndex = 28;
            this.colTvRemark.Caption = "TvRemark";
            this.colTvRemark.FieldName = "TvRemark";
            this.colTvRemark.Name = "colTvRemark";
            this.colTvRemark.Visible = true;
            this.colTvRemark.VisibleIndex = 29;
            this.colTvRate.Caption = "TvRate";
            this.colTvRate.FieldName = "TvRate";
            this.colTvRate.Name = "colTvRate";
            this.colTvRate.Visible = true;
            this.colTvRate.VisibleIndex = 30;
            this.colTvLock.Caption = "TvLock";
            this.colTvLock.FieldName = "TvLock";
            this.colTvLock.Name = "colTvLock";
            this.colTvLock.Visible = true;
            this.colTvLock.VisibleIndex = 31;
            this.colInvoiceAmount.Caption = "InvoiceAmount";
            this.colInvoiceAmount.FieldName = "InvoiceAmount";
            this.colInvoiceAmount.Name = "colInvoiceAmount";
            this.colInvoiceAmount.Visible = true;
            this.colInvoiceAmount.VisibleIndex = 32;
            this.colInvoiceReturnAmount.Caption = "InvoiceReturnAmount";
            this.colInvoiceReturnAmount.FieldName = "InvoiceReturnAmount";
            this.colInvoiceReturnAmount.Name = "colInvoiceReturnAmount";
            this.colInvoiceReturnAmount.Visible = true;
            this.colInvoiceReturnAmount.VisibleIndex = 33;
            this.colInvoiceLocalAmount.Caption = "InvoiceLocalAmount";
            this.colInvoiceLocalAmount.FieldName = "InvoiceLocalAmount";
            this.colInvoiceLocalAmount.Name = "colInvoiceLocalAmount";
            this.colInvoiceLocalAmount.Visible = true;
            this.colInvoiceLocalAmount.VisibleIndex = 34;
            this.colInvoiceLocalReturnAmount.Caption = "InvoiceLocalReturnAmount";
            this.colInvoiceLocalReturnAmount.FieldName = "InvoiceLocalReturnAmount";
            this.colInvoiceLocalReturnAmount.Name = "colInvoiceLocalReturnAmount";
            this.colInvoiceLocalReturnAmount.Visible = true;
            this.colInvoiceLocalReturnAmount.VisibleIndex = 35;
            this.colInvoiceCurr.Caption = "InvoiceCurr";
            this.colInvoiceCurr.FieldName = "InvoiceCurr";
            this.colInvoiceCurr.Name = "colInvoiceCurr";
            this.colInvoiceCurr.Visible = true;
            this.colInvoiceCurr.VisibleIndex = 36;
            this.colInvoiceDate.Caption = "InvoiceDate";
            this.colInvoiceDate.FieldName = "InvoiceDate";
            this.colInvoiceDate.Name = "colInvoiceDate";
            this.colInvoiceDate.Visible = true;
            this.colInvoiceDate.VisibleIndex = 37;
            this.colInvoiceNo.Caption = "InvoiceNo";
            this.colInvoiceNo.FieldName = "InvoiceNo";
            this.colInvoiceNo.Name = "colInvoiceNo";
            this.colInvoiceNo.Visible = true;
            this.colInvoiceNo.VisibleIndex = 38;
            this.colInvoiceRate.Caption = "InvoiceRate";
            this.colInvoiceRate.FieldName = "InvoiceRate";
            this.colInvoiceRate.Name = "colInvoiceRate";
            this.colInvoiceRate.Visible = true;
            this.colInvoiceRate.VisibleIndex = 39;
            this.colInvoiceRemark.Caption = "InvoiceRemark";
            this.colInvoiceRemark.FieldName = "InvoiceRemark";
            this.colInvoiceRemark.Name = "colInvoiceRemark";
            this.colInvoiceRemark.Visible = true;
            this.colInvoiceRemark.VisibleIndex = 40;
            this.colInvoiceReturnCurr.Caption = "InvoiceReturnCurr";
            this.colInvoiceReturnCurr.FieldName = "InvoiceReturnCurr";
            this.colInvoiceReturnCurr.Name = "colInvoiceReturnCurr";
            this.colInvoiceReturnCurr.Visible = true;
            this.colInvoiceReturnCurr.VisibleIndex = 41;
            this.colInvoiceReturnNo.Caption = "InvoiceReturnNo";
            this.colInvoiceReturnNo.FieldName = "InvoiceReturnNo";
            this.colInvoiceReturnNo.Name = "colInvoiceReturnNo";
            this.colInvoiceReturnNo.Visible = true;
            this.colInvoiceReturnNo.VisibleIndex = 42;
            this.colInvoiceReturnRate.Caption = "InvoiceReturnRate";
            this.colInvoiceReturnRate.FieldName = "InvoiceReturnRate";
            this.colInvoiceReturnRate.Name = "colInvoiceReturnRate";
            this.colInvoiceReturnRate.Visible = true;
            this.colInvoiceReturnRate.VisibleIndex = 43;
            this.colInvoiceReturnRemark.Caption = "InvoiceReturnRemark";
            this.colInvoiceReturnRemark.FieldName = "InvoiceReturnRemark";
            this.colInvoiceReturnRemark.Name = "colInvoiceReturnRemark";
            this.colInvoiceReturnRemark.Visible = true;
            this.colInvoiceReturnRemark.VisibleIndex = 44;
            this.bandedGridColumn2.Caption = "bandedGridColumn2";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.Visible = true;
            this.bandedGridColumn2.VisibleIndex = 45;
            this.bandedGridColumn1.Caption = "bandedGridColumn1";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.Visible = true;
            this.bandedGridColumn1.VisibleIndex = 46;
            this.colInvoiceReturnDate.Caption = "InvoiceReturnDate";
            this.colInvoiceReturnDate.FieldName = "InvoiceReturnDate";
            this.colInvoiceReturnDate.Name = "colInvoiceReturnDate";
            this.colInvoiceReturnDate.Visible = true;
            this.colInvoiceReturnDate.VisibleIndex = 47;
            this.bandedGridColumn3.Caption = "bandedGridColumn3";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.Visible = true;
            this.bandedGridColumn3.VisibleIndex = 48;
            this.colExtraCost.Caption = "ExtraCost";
            this.colExtraCost.FieldName = "ExtraCost";
            this.colExtraCost.Name = "colExtraCost";
            this.colExtraCost.Visible = true;
            this.colExtraCost.VisibleIndex = 49;
            this.bandedGridColumn4.Caption = "bandedGridColumn4";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            this.bandedGridColumn4.Visible = true;
            this.bandedGridColumn4.VisibleIndex = 50;
            this.colExtraCostLocal.Caption = "ExtraCostLocal";
            this.colExtraCostLocal.FieldName = "ExtraCostLocal";
            this.colExtraCostLocal.Name = "colExtraCostLocal";
            this.colExtraCostLocal.Visible = true;
            this.colExtraCostLocal.VisibleIndex = 51;
            this.colTransferType.Caption = "TransferType";
            this.colTransferType.FieldName = "TransferType";
            this.colTransferType.Name = "colTransferType";
            this.colTransferType.Visible = true;
            this.colTransferType.VisibleIndex = 52;
            this.colPayChild.Caption = "PayChild";
            this.colPayChild.FieldName = "PayChild";
            this.colPayChild.Name = "colPayChild";
            this.colPayChild.Visible = true;
            this.colPayChild.VisibleIndex = 53;
            this.colFuelInvoiceNo.Caption = "FuelInvoiceNo";
            this.colFuelInvoiceNo.FieldName = "FuelInvoiceNo";
            this.colFuelInvoiceNo.Name = "colFuelInvoiceNo";
            this.colFuelInvoiceNo.Visible = true;
            this.colFuelInvoiceNo.VisibleIndex = 54;
            this.colFuelInvoiceDate.Caption = "FuelInvoiceDate";
            this.colFuelInvoiceDate.FieldName = "FuelInvoiceDate";
            this.colFuelInvoiceDate.Name = "colFuelInvoiceDate";
            this.colFuelInvoiceDate.Visible = true;
            this.colFuelInvoiceDate.VisibleIndex = 55;
            this.colFuelInvoiceAmount.Caption = "FuelInvoiceAmount";
            this.colFuelInvoiceAmount.FieldName = "FuelInvoiceAmount";
            this.colFuelInvoiceAmount.Name = "colFuelInvoiceAmount";
            this.colFuelInvoiceAmount.Visible = true;
            this.colFuelInvoiceAmount.VisibleIndex = 56;
            this.colTvTaskType.Caption = "İş Tipi";
            this.colTvTaskType.FieldName = "TvTaskType";
            this.colTvTaskType.Name = "colTvTaskType";
            this.colTvTaskType.Visible = true;
            this.colTvTaskType.VisibleIndex = 57;
            this.colCode1.Caption = "Code1";
            this.colCode1.FieldName = "Code1";
            this.colCode1.Name = "colCode1";
            this.colCode1.Visible = true;
            this.colCode1.VisibleIndex = 58;
            this.colCode2.Caption = "Code2";
            this.colCode2.FieldName = "Code2";
            this.colCode2.Name = "colCode2";
            this.colCode2.Visible = true;
            this.colCode2.VisibleIndex = 59;
            this.colCode3.Caption = "Code3";
            this.colCode3.FieldName = "Code3";
            this.colCode3.Name = "colCode3";
            this.colCode3.Visible = true;
            this.colCode3.VisibleIndex = 60;
            this.colFirmaCode.Caption = "FirmaCode";
            this.colFirmaCode.FieldName = "FirmaCode";
            this.colFirmaCode.Name = "colFirmaCode";
            this.colFirmaCode.Visible = true;
            this.colFirmaCode.VisibleIndex = 0;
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
            this.colTourCode.Caption = "TourCode";
            this.colTourCode.FieldName = "TourCode";
            this.colTourCode.Name = "colTourCode";
            this.colTourCode.Visible = true;
            this.colTourCode.VisibleIndex = 3;
            this.colTourName.Caption = "TourName";
            this.colTourName.FieldName = "TourName";
            this.colTourName.Name = "colTourName";
            this.colTourName.Visible = true;
            this.colTourName.VisibleIndex = 4;
            this.colRegionCode.Caption = "RegionCode";
            this.colRegionCode.FieldName = "RegionCode";
            this.colRegionCode.Name = "colRegionCode";
            this.colRegionCode.Visible = true;
            this.colRegionCode.VisibleIndex = 0;
            this.colRegionName.Caption = "RegionName";
            this.colRegionName.FieldName = "RegionName";
            this.colRegionName.Name = "colRegionName";
            this.colRegionName.Visible = true;
            this.colRegionName.VisibleIndex = 1;
            this.colCode4.Caption = "Code";
            this.colCode4.FieldName = "Code";
            this.colCode4.Name = "colCode4";
            this.colCode4.Visible = true;
            this.colCode4.VisibleIndex = 0;
            this.colRemark3.Caption = "Remark3";
            this.colRemark3.FieldName = "Remark3";
            this.colRemark3.Name = "colRemark3";
            this.colRemark3.Visible = true;
            this.colRemark3.VisibleIndex = 1;
            this.bandedGridColumn3.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.gridControl1212.RepositoryItems.Add(this.repositoryItemLookUpEdit2);
            this.colGuideId.ColumnEdit = this.repositoryItemLookUpEdit9;
            this.colTourGuideId.ColumnEdit = this.repositoryItemLookUpEdit9;
            this.gridControl1212.RepositoryItems.Add(this.repositoryItemLookUpEdit9);
            this.colTvTaskType.ColumnEdit = this.repositoryItemLookUpEdit13;
            this.gridControl1212.RepositoryItems.Add(this.repositoryItemLookUpEdit13);
            this.repositoryItemLookUpEdit13.DataSource = this.TaskTypebindingSource;
            this.repositoryItemLookUpEdit13.ValueMember = "RecId";
            this.repositoryItemLookUpEdit13.DisplayMember = "Remark";
            // the job's company, drivers, vehicle, vehicle types, meeting place, sub-region, route and tour by their names, as the exports read them
            this.colCompanyId.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colDriverId.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.colDriver2Id.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.colVehicleId.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.colVehicleType.ColumnEdit = this.repositoryItemLookUpEdit4;
            this.colVehicleTypeId.ColumnEdit = this.repositoryItemLookUpEdit4;
            this.colMeetingPlaceId.ColumnEdit = this.repositoryItemLookUpEdit10;
            this.colSubRegionId.ColumnEdit = this.repositoryItemLookUpEdit5;
            this.colRouteId.ColumnEdit = this.repositoryItemLookUpEdit7;
            this.colTourId.ColumnEdit = this.repositoryItemLookUpEdit8;
            this.gridControl1212.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemLookUpEdit1, this.repositoryItemLookUpEdit3, this.repositoryItemLookUpEdit4, this.repositoryItemLookUpEdit10, this.repositoryItemLookUpEdit5, this.repositoryItemLookUpEdit7, this.repositoryItemLookUpEdit8 });
            this.repositoryItemLookUpEdit1.DataSource = this.vehicleCompanybindingSource;
            this.repositoryItemLookUpEdit1.ValueMember = "RecId";
            this.repositoryItemLookUpEdit1.DisplayMember = "FirmaCode";
            this.repositoryItemLookUpEdit2.DataSource = this.driverbindingSource;
            this.repositoryItemLookUpEdit2.ValueMember = "RecId";
            this.repositoryItemLookUpEdit2.DisplayMember = "DriverName";
            this.repositoryItemLookUpEdit3.DataSource = this.vehiclebindingSource1;
            this.repositoryItemLookUpEdit3.ValueMember = "RecId";
            this.repositoryItemLookUpEdit3.DisplayMember = "Plate";
            this.repositoryItemLookUpEdit4.DataSource = this.vehicleTypebindingSource;
            this.repositoryItemLookUpEdit4.ValueMember = "RecId";
            this.repositoryItemLookUpEdit4.DisplayMember = "VehicleCode";
            this.repositoryItemLookUpEdit5.DataSource = this.subRegionbindingSource;
            this.repositoryItemLookUpEdit5.ValueMember = "RecId";
            this.repositoryItemLookUpEdit5.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit7.DataSource = this.routebindingSource;
            this.repositoryItemLookUpEdit7.ValueMember = "RecId";
            this.repositoryItemLookUpEdit7.DisplayMember = "Code";
            this.repositoryItemLookUpEdit8.DataSource = this.TourbindingSource;
            this.repositoryItemLookUpEdit8.ValueMember = "RecId";
            this.repositoryItemLookUpEdit8.DisplayMember = "TourName";
            this.repositoryItemLookUpEdit6.DataSource = this.tourvehicleTypebindingSource;
            this.repositoryItemLookUpEdit6.ValueMember = "Id";
            this.repositoryItemLookUpEdit6.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit9.DataSource = this.GuidebindingSource;
            this.repositoryItemLookUpEdit9.ValueMember = "RecId";
            this.repositoryItemLookUpEdit9.DisplayMember = "GuideName";
            this.repositoryItemLookUpEdit10.DataSource = this.MeetingPlacebindingSource;
            this.repositoryItemLookUpEdit10.ValueMember = "RecId";
            this.repositoryItemLookUpEdit10.DisplayMember = "Remark";
            // the job's cost and invoice currencies by their codes
            this.colCostCurrencyId.ColumnEdit = this.repositoryItemLookUpEdit11;
            this.colInvoiceCurr.ColumnEdit = this.repositoryItemLookUpEdit11;
            this.colInvoiceReturnCurr.ColumnEdit = this.repositoryItemLookUpEdit11;
            this.gridControl1212.RepositoryItems.Add(this.repositoryItemLookUpEdit11);
            this.repositoryItemLookUpEdit11.DataSource = this.currbindingSource;
            this.repositoryItemLookUpEdit11.ValueMember = "RecId";
            this.repositoryItemLookUpEdit11.DisplayMember = "CurencyCode";
            // panelControl2
            this.panelControl2.Name = "panelControl2";
            // gridControl1212
            this.gridControl1212.Name = "gridControl1212";
            // panelControl1
            this.panelControl1.Name = "panelControl1";
            // simpleButton1
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Text = "Listele";
            // lookUpEdit1
            this.lookUpEdit1.Name = "lookUpEdit1";
            // labelControl8
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Text = "Rehber";
            // labelControl1
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Tarih";
            // comboBoxEdit2
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            // labelControl7
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Text = "Fatura";
            // labelControl2
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Araç";
            // comboBoxEdit1
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            // gridLookUpEdit1
            this.gridLookUpEdit1.Name = "gridLookUpEdit1";
            // labelControl6
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "Muhasebe";
            // labelControl3
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "İş Tipi";
            // textEdit1
            this.textEdit1.Name = "textEdit1";
            // dateEdit1
            this.dateEdit1.Name = "dateEdit1";
            // labelControl5
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Kod";
            // labelControl4
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Araç Firması";
            // gridLookUpEdit2
            this.gridLookUpEdit2.Name = "gridLookUpEdit2";
            // dateEdit2
            this.dateEdit2.Name = "dateEdit2";
            // pivotGridControl1
            this.pivotGridControl1.Name = "pivotGridControl1";
            // groupControl1
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "Ekstra Maliyet";
            // pivotGridControl2
            this.pivotGridControl2.Name = "pivotGridControl2";
            // groupControl4
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Text = "Maliyet";
            // comboBoxEdit3
            this.comboBoxEdit3.Name = "comboBoxEdit3";
            // groupControl2
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Text = "Fatura";
            // pivotGridControl3
            this.pivotGridControl3.Name = "pivotGridControl3";
            // tableLayoutPanel1
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // popupControlContainer1
            this.popupControlContainer1.Name = "popupControlContainer1";
            // labelControl10
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Text = "Fatura Tarihi";
            // labelControl9
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Text = "Fatura No";
            // dateEdit3
            this.dateEdit3.Name = "dateEdit3";
            // textEdit2
            this.textEdit2.Name = "textEdit2";
            // simpleButton3
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Text = "Vazgeç";
            // simpleButton2
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Text = "Kaydet";
            // labelControl11
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Text = "Açıklama:";
            // textEdit3
            this.textEdit3.Name = "textEdit3";
            // checkEdit1
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Paxsızları Gizle";
            // textEdit4
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.EditValue = "Paxsız iş var";
            this.textEdit4.Visible = false;
            // checkEditExtra
            this.checkEditExtra.Name = "checkEditExtra";
            this.checkEditExtra.Properties.Caption = "Ekstra Tutar";
            // checkEditVehicle
            this.checkEditVehicle.Name = "checkEditVehicle";
            this.checkEditVehicle.Properties.Caption = "Araç Tutarı";
            // TrBolgelookUpEdit1
            this.TrBolgelookUpEdit1.Name = "TrBolgelookUpEdit1";
            // BolgelookUpEdit1
            this.BolgelookUpEdit1.Name = "BolgelookUpEdit1";
            // labelControl13
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Text = "Bölge";
            // labelControl12
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Text = "İşyeri";
            // IsyerilookUpEdit3
            this.IsyerilookUpEdit3.Name = "IsyerilookUpEdit3";
            // labelControl14
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Text = "Transfer Bölge";
            // calcAmount
            this.calcAmount.Name = "calcAmount";
            // popupControlContainer2
            this.popupControlContainer2.Name = "popupControlContainer2";
            // simpleButton4
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Text = "Vazgeç";
            // simpleButton5
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Text = "Faturayı Sil";
            // labelControl16
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Text = "Fatura No";
            // textEdit6
            this.textEdit6.Name = "textEdit6";
            // labelControl15
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Text = "Servis Tipi";
            // popupContainerEdit2
            this.popupContainerEdit2.Name = "popupContainerEdit2";
            // popupContainerControl2
            this.popupContainerControl2.Name = "popupContainerControl2";
            // gridControl3
            this.gridControl3.Name = "gridControl3";
            // searchControl2
            this.searchControl2.Name = "searchControl2";
            // panelControl3
            this.panelControl3.Name = "panelControl3";
            // simpleButton6
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Text = "Tamam";
            // panelControl1
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.dateEdit1);
            this.panelControl1.Controls.Add(this.dateEdit2);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.gridLookUpEdit1);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.comboBoxEdit3);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.lookUpEdit1);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.textEdit1);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.gridLookUpEdit2);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.comboBoxEdit2);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.comboBoxEdit1);
            this.panelControl1.Controls.Add(this.labelControl15);
            this.panelControl1.Controls.Add(this.popupContainerEdit2);
            this.panelControl1.Controls.Add(this.labelControl12);
            this.panelControl1.Controls.Add(this.IsyerilookUpEdit3);
            this.panelControl1.Controls.Add(this.labelControl13);
            this.panelControl1.Controls.Add(this.BolgelookUpEdit1);
            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Controls.Add(this.TrBolgelookUpEdit1);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.checkEdit1);
            this.panelControl1.Controls.Add(this.textEdit4);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 25);
            this.panelControl1.Size = new System.Drawing.Size(1340, 114);
            this.panelControl1.TabIndex = 1;
            // labelControl1
            this.labelControl1.Location = new System.Drawing.Point(8, 11);
            this.labelControl1.Size = new System.Drawing.Size(95, 14);
            // dateEdit1
            this.dateEdit1.Location = new System.Drawing.Point(108, 8);
            this.dateEdit1.Size = new System.Drawing.Size(143, 20);
            // dateEdit2
            this.dateEdit2.Location = new System.Drawing.Point(255, 8);
            this.dateEdit2.Size = new System.Drawing.Size(143, 20);
            // labelControl2
            this.labelControl2.Location = new System.Drawing.Point(408, 11);
            this.labelControl2.Size = new System.Drawing.Size(95, 14);
            // gridLookUpEdit1
            this.gridLookUpEdit1.Location = new System.Drawing.Point(508, 8);
            this.gridLookUpEdit1.Size = new System.Drawing.Size(290, 20);
            // labelControl3
            this.labelControl3.Location = new System.Drawing.Point(808, 11);
            this.labelControl3.Size = new System.Drawing.Size(95, 14);
            // comboBoxEdit3
            this.comboBoxEdit3.Location = new System.Drawing.Point(908, 8);
            this.comboBoxEdit3.Size = new System.Drawing.Size(290, 20);
            // labelControl4
            this.labelControl4.Location = new System.Drawing.Point(8, 37);
            this.labelControl4.Size = new System.Drawing.Size(95, 14);
            // lookUpEdit1
            this.lookUpEdit1.Location = new System.Drawing.Point(108, 34);
            this.lookUpEdit1.Size = new System.Drawing.Size(290, 20);
            // labelControl5
            this.labelControl5.Location = new System.Drawing.Point(408, 37);
            this.labelControl5.Size = new System.Drawing.Size(95, 14);
            // textEdit1
            this.textEdit1.Location = new System.Drawing.Point(508, 34);
            this.textEdit1.Size = new System.Drawing.Size(290, 20);
            // labelControl8
            this.labelControl8.Location = new System.Drawing.Point(808, 37);
            this.labelControl8.Size = new System.Drawing.Size(95, 14);
            // gridLookUpEdit2
            this.gridLookUpEdit2.Location = new System.Drawing.Point(908, 34);
            this.gridLookUpEdit2.Size = new System.Drawing.Size(290, 20);
            // labelControl6
            this.labelControl6.Location = new System.Drawing.Point(8, 63);
            this.labelControl6.Size = new System.Drawing.Size(95, 14);
            // comboBoxEdit2
            this.comboBoxEdit2.Location = new System.Drawing.Point(108, 60);
            this.comboBoxEdit2.Size = new System.Drawing.Size(290, 20);
            // labelControl7
            this.labelControl7.Location = new System.Drawing.Point(408, 63);
            this.labelControl7.Size = new System.Drawing.Size(95, 14);
            // comboBoxEdit1
            this.comboBoxEdit1.Location = new System.Drawing.Point(508, 60);
            this.comboBoxEdit1.Size = new System.Drawing.Size(290, 20);
            // labelControl15
            this.labelControl15.Location = new System.Drawing.Point(808, 63);
            this.labelControl15.Size = new System.Drawing.Size(95, 14);
            // popupContainerEdit2
            this.popupContainerEdit2.Location = new System.Drawing.Point(908, 60);
            this.popupContainerEdit2.Size = new System.Drawing.Size(290, 20);
            // labelControl12
            this.labelControl12.Location = new System.Drawing.Point(8, 89);
            this.labelControl12.Size = new System.Drawing.Size(95, 14);
            // IsyerilookUpEdit3
            this.IsyerilookUpEdit3.Location = new System.Drawing.Point(108, 86);
            this.IsyerilookUpEdit3.Size = new System.Drawing.Size(290, 20);
            // labelControl13
            this.labelControl13.Location = new System.Drawing.Point(408, 89);
            this.labelControl13.Size = new System.Drawing.Size(95, 14);
            // BolgelookUpEdit1
            this.BolgelookUpEdit1.Location = new System.Drawing.Point(508, 86);
            this.BolgelookUpEdit1.Size = new System.Drawing.Size(290, 20);
            // labelControl14
            this.labelControl14.Location = new System.Drawing.Point(808, 89);
            this.labelControl14.Size = new System.Drawing.Size(95, 14);
            // TrBolgelookUpEdit1
            this.TrBolgelookUpEdit1.Location = new System.Drawing.Point(908, 86);
            this.TrBolgelookUpEdit1.Size = new System.Drawing.Size(290, 20);
            // simpleButton1
            this.simpleButton1.Location = new System.Drawing.Point(1208, 8);
            this.simpleButton1.Size = new System.Drawing.Size(124, 46);
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // checkEdit1
            this.checkEdit1.Location = new System.Drawing.Point(1208, 60);
            this.checkEdit1.Size = new System.Drawing.Size(124, 20);
            this.checkEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // textEdit4
            this.textEdit4.Location = new System.Drawing.Point(1208, 86);
            this.textEdit4.Size = new System.Drawing.Size(124, 20);
            this.textEdit4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // panelControl2
            this.panelControl2.Controls.Add(this.gridControl1212);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 139);
            this.panelControl2.Size = new System.Drawing.Size(1340, 451);
            this.panelControl2.TabIndex = 2;
            // gridControl1212
            this.gridControl1212.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1212.Location = new System.Drawing.Point(2, 2);
            this.gridControl1212.Size = new System.Drawing.Size(1336, 447);
            // panelControl3
            this.panelControl3.Controls.Add(this.groupControl2);
            this.panelControl3.Controls.Add(this.groupControl1);
            this.panelControl3.Controls.Add(this.groupControl4);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 590);
            this.panelControl3.Size = new System.Drawing.Size(1340, 130);
            this.panelControl3.TabIndex = 3;
            // groupControl4
            this.groupControl4.Controls.Add(this.pivotGridControl1);
            this.groupControl4.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl4.Location = new System.Drawing.Point(2, 2);
            this.groupControl4.Size = new System.Drawing.Size(440, 126);
            // groupControl1
            this.groupControl1.Controls.Add(this.pivotGridControl2);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl1.Location = new System.Drawing.Point(442, 2);
            this.groupControl1.Size = new System.Drawing.Size(440, 126);
            // groupControl2
            this.groupControl2.Controls.Add(this.pivotGridControl3);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(882, 2);
            this.groupControl2.Size = new System.Drawing.Size(456, 126);
            // pivotGridControl1
            this.pivotGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // pivotGridControl2
            this.pivotGridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            // pivotGridControl3
            this.pivotGridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            // popupControlContainer1
            this.popupControlContainer1.Controls.Add(this.labelControl10);
            this.popupControlContainer1.Controls.Add(this.dateEdit3);
            this.popupControlContainer1.Controls.Add(this.labelControl9);
            this.popupControlContainer1.Controls.Add(this.textEdit2);
            this.popupControlContainer1.Controls.Add(this.labelControl11);
            this.popupControlContainer1.Controls.Add(this.textEdit3);
            this.popupControlContainer1.Controls.Add(this.calcAmount);
            this.popupControlContainer1.Controls.Add(this.checkEditVehicle);
            this.popupControlContainer1.Controls.Add(this.checkEditExtra);
            this.popupControlContainer1.Controls.Add(this.simpleButton2);
            this.popupControlContainer1.Controls.Add(this.simpleButton3);
            this.popupControlContainer1.Controls.Add(this.tableLayoutPanel1);
            this.popupControlContainer1.Location = new System.Drawing.Point(400, 160);
            this.popupControlContainer1.Size = new System.Drawing.Size(492, 92);
            this.popupControlContainer1.Visible = false;
            // labelControl10
            this.labelControl10.Location = new System.Drawing.Point(8, 11);
            this.labelControl10.Size = new System.Drawing.Size(90, 14);
            // dateEdit3
            this.dateEdit3.Location = new System.Drawing.Point(100, 8);
            this.dateEdit3.Size = new System.Drawing.Size(150, 20);
            // labelControl9
            this.labelControl9.Location = new System.Drawing.Point(260, 11);
            this.labelControl9.Size = new System.Drawing.Size(70, 14);
            // textEdit2
            this.textEdit2.Location = new System.Drawing.Point(332, 8);
            this.textEdit2.Size = new System.Drawing.Size(150, 20);
            // labelControl11
            this.labelControl11.Location = new System.Drawing.Point(8, 37);
            this.labelControl11.Size = new System.Drawing.Size(90, 14);
            // textEdit3
            this.textEdit3.Location = new System.Drawing.Point(100, 34);
            this.textEdit3.Size = new System.Drawing.Size(382, 20);
            // calcAmount
            this.calcAmount.Location = new System.Drawing.Point(100, 34);
            this.calcAmount.Size = new System.Drawing.Size(150, 20);
            // checkEditVehicle
            this.checkEditVehicle.Location = new System.Drawing.Point(8, 60);
            this.checkEditVehicle.Size = new System.Drawing.Size(120, 20);
            // checkEditExtra
            this.checkEditExtra.Location = new System.Drawing.Point(134, 60);
            this.checkEditExtra.Size = new System.Drawing.Size(120, 20);
            // simpleButton2
            this.simpleButton2.Location = new System.Drawing.Point(300, 60);
            this.simpleButton2.Size = new System.Drawing.Size(88, 24);
            // simpleButton3
            this.simpleButton3.Location = new System.Drawing.Point(394, 60);
            this.simpleButton3.Size = new System.Drawing.Size(88, 24);
            // tableLayoutPanel1
            this.tableLayoutPanel1.Location = new System.Drawing.Point(260, 60);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(30, 20);
            this.tableLayoutPanel1.Visible = false;
            // popupControlContainer2
            this.popupControlContainer2.Controls.Add(this.labelControl16);
            this.popupControlContainer2.Controls.Add(this.textEdit6);
            this.popupControlContainer2.Controls.Add(this.simpleButton5);
            this.popupControlContainer2.Controls.Add(this.simpleButton4);
            this.popupControlContainer2.Location = new System.Drawing.Point(400, 160);
            this.popupControlContainer2.Size = new System.Drawing.Size(438, 36);
            this.popupControlContainer2.Visible = false;
            // labelControl16
            this.labelControl16.Location = new System.Drawing.Point(8, 11);
            this.labelControl16.Size = new System.Drawing.Size(70, 14);
            // textEdit6
            this.textEdit6.Location = new System.Drawing.Point(80, 8);
            this.textEdit6.Size = new System.Drawing.Size(150, 20);
            // simpleButton5
            this.simpleButton5.Location = new System.Drawing.Point(236, 6);
            this.simpleButton5.Size = new System.Drawing.Size(100, 24);
            // simpleButton4
            this.simpleButton4.Location = new System.Drawing.Point(342, 6);
            this.simpleButton4.Size = new System.Drawing.Size(88, 24);
            // popupContainerControl2
            this.popupContainerControl2.Controls.Add(this.gridControl3);
            this.popupContainerControl2.Controls.Add(this.searchControl2);
            this.popupContainerControl2.Controls.Add(this.simpleButton6);
            this.popupContainerControl2.Size = new System.Drawing.Size(400, 300);
            this.popupContainerControl2.Visible = false;
            // searchControl2
            this.searchControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchControl2.Location = new System.Drawing.Point(0, 0);
            this.searchControl2.Size = new System.Drawing.Size(400, 20);
            // gridControl3
            this.gridControl3.Location = new System.Drawing.Point(0, 22);
            this.gridControl3.Size = new System.Drawing.Size(400, 246);
            this.gridControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // simpleButton6
            this.simpleButton6.Location = new System.Drawing.Point(306, 272);
            this.simpleButton6.Size = new System.Drawing.Size(88, 24);
            this.simpleButton6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // popupContainerEdit2
            this.popupContainerEdit2.Properties.PopupControl = this.popupContainerControl2;
            // OperationControlEdit
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1340, 720);
            this.KeyPreview = true;
            this.Name = "OperationControlEdit";
            this.Text = "Operasyon Fatura Kontrol";
            this.Controls.Add(this.popupControlContainer1);
            this.Controls.Add(this.popupControlContainer2);
            this.Controls.Add(this.popupContainerControl2);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            // the jobs' grid shows the list the search fills, several jobs chosen at once; the balance and total
            // columns are computed from the amounts (Load gives their expressions)
            this.gridControl1212.DataSource = this.operationBindingSource;
            this.bandedGridView1.OptionsSelection.MultiSelect = true;
            this.bandedGridColumn1.FieldName = "LocalBalance";
            this.bandedGridColumn1.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.bandedGridColumn2.FieldName = "Balance";
            this.bandedGridColumn2.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.bandedGridColumn4.FieldName = "Total";
            this.bandedGridColumn4.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.Load += new System.EventHandler(this.OperationControlEdit_Load);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.bandedGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bandedGridView1_MouseDown);
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OperationControlEdit_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OperationControlEdit_KeyDown);
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
            this.TrBolgelookUpEdit1.EditValueChanged += new System.EventHandler(this.TrBolgelookUpEdit1_EditValueChanged);
            this.labelControl12.Click += new System.EventHandler(this.labelControl12_Click);
            this.IsyerilookUpEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.IsyerilookUpEdit3_ButtonClick);
            this.BolgelookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BolgelookUpEdit1_ButtonClick);
            this.TrBolgelookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TrBolgelookUpEdit1_ButtonClick);
            this.barButtonOperatorExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOperatorExcel_ItemClick);
            this.barButtonFuelInv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFuelInv_ItemClick);
            this.barButtonItemFuel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFuel_ItemClick);
            this.barButtonItemDeleteFuel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteFuel_ItemClick);
            this.barButtonDeleteInvoice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDeleteInvoice_ItemClick);
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            this.popupContainerEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupContainerEdit2_ButtonClick);
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            this.bandedGridView1.DoubleClick += new System.EventHandler(this.bandedGridView1_DoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.serviceTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskTypebindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubRegionSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regionsource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeetingPlacebindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuidebindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourvehicleTypebindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.routebindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleTypebindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehiclebindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driverbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleCompanybindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1212)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
