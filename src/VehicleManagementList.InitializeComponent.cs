// The designer part of VehicleManagementList: it creates the controls the other
// parts declare, joins grids, views, columns, bars and bindings, and wires the handlers they hold.
namespace BelteTix.VehicleOperation
{
    partial class VehicleManagementList
    {
        /// <summary>
        /// Builds the toolbar, filter panel, jobs grid with its lookup columns and the extra
        /// panels, then wires their handlers; all of it runs between BeginInit and EndInit, so the
        /// grids and binding sources apply their settings together.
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
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.BeginDateEditor = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.EndDateEditor = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.SearchButton = new DevExpress.XtraEditors.SimpleButton();
            this.tourVehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVehicleId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDriverId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGuideId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMeetingPlaceId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMeetingTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVehicleType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChild = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBaby = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDriver2Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransferVehicle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTourGuideId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperationCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTourDateId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRouteId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDutyCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostCurrencyId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInfoGuideId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeginDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpecialPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.meetingPlaceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vehicleTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.driverBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.guideBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Regionsource = new System.Windows.Forms.BindingSource(this.components);
            this.SubRegionSource = new System.Windows.Forms.BindingSource(this.components);
            this.mainRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.serviceTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.NewButton = new DevExpress.XtraBars.BarButtonItem();
            this.EditButton = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.routePlanningBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colServiceTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colStartPlace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReturnPlace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colDistance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.vehicleCompanyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.VehicleCompanyCBox = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.colCreateType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.RecordTypeCBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.Lockbutton = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.Unlockbutton = new DevExpress.XtraBars.BarButtonItem();
            this.colRouteId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.SMSSend = new DevExpress.XtraBars.BarButtonItem();
            this.AllSMS = new DevExpress.XtraBars.BarButtonItem();
            this.colSms = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.PaxSpinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.PaxSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMeetingTime1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit14 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ServiceTypeAllBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.exportexcelbtn = new DevExpress.XtraBars.BarButtonItem();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.mainregionlookup = new DevExpress.XtraEditors.LookUpEdit();
            this.colRouteId2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit15 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransferTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit16 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colRecId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.vehicletypelookup = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.filtretemizle = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.VehicleComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.regionlookup = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.bolgelookup = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.panelControlDriver = new DevExpress.XtraEditors.PanelControl();
            this.DriverSelect = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.ChangeDriverBtn = new DevExpress.XtraEditors.SimpleButton();
            this.ChangeDriver = new DevExpress.XtraBars.BarButtonItem();
            this.panelControlhatalar = new DevExpress.XtraEditors.PanelControl();
            this.controlexcelbtn = new DevExpress.XtraEditors.SimpleButton();
            this.deleterowbtn = new DevExpress.XtraEditors.SimpleButton();
            this.aktarbtn = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemLookUpEdit17 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit18 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemDateEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonExcelImport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.TransferListReport = new DevExpress.XtraBars.BarButtonItem();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.checkedComboBoxEdit1 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.TaskTypebindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colTaskType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit19 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colBreakPoint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BreakPointbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit20 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.formGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lookUpEditTrfGrup = new DevExpress.XtraEditors.LookUpEdit();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.colGroupCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit21 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.pivotReportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.popupControlContainer3 = new DevExpress.XtraEditors.PopupContainerControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.remarkTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.codeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.colGuideId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit22 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colGuideId2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit23 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colOperationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDriverCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGuideCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTourName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit24 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit25 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.tourBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit26 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit28 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colDriver2Code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit27 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTransportCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit29 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit30 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meetingPlaceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driverBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regionsource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubRegionSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.routePlanningBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleCompanyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceTypeAllBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskTypebindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BreakPointbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotReportBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourBindingSource)).BeginInit();
            // barManager1
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar3 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.NewButton, this.EditButton, this.Lockbutton, this.Unlockbutton, this.SMSSend, this.AllSMS, this.exportexcelbtn, this.ChangeDriver, this.barSubItem1, this.barButtonExcelImport, this.barButtonItem1, this.barButtonItem2, this.TransferListReport, this.barButtonItem3, this.barButtonItem4, this.barSubItem2, this.barButtonItem5, this.barEditItem1, this.barButtonItem6, this.barButtonItem7 });
            this.bar3.BarName = "Tools";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.NewButton), new DevExpress.XtraBars.LinkPersistInfo(this.EditButton), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2), new DevExpress.XtraBars.LinkPersistInfo(this.Lockbutton, true), new DevExpress.XtraBars.LinkPersistInfo(this.Unlockbutton), new DevExpress.XtraBars.LinkPersistInfo(this.ChangeDriver, true), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4), new DevExpress.XtraBars.LinkPersistInfo(this.SMSSend, true), new DevExpress.XtraBars.LinkPersistInfo(this.AllSMS), new DevExpress.XtraBars.LinkPersistInfo(this.TransferListReport, true), new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1), new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2, true), new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem1) });
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.exportexcelbtn), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonExcelImport, true), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3) });
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7) });
            this.bar3.Text = "Tools";
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.Lockbutton), new DevExpress.XtraBars.LinkPersistInfo(this.Unlockbutton) });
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
            this.NewButton.Caption = "Yeni";
            this.NewButton.Id = 0;
            this.NewButton.Name = "NewButton";
            this.EditButton.Caption = "Düzelt";
            this.EditButton.Id = 1;
            this.EditButton.Name = "EditButton";
            this.Lockbutton.Caption = "Kilitle";
            this.Lockbutton.Id = 2;
            this.Lockbutton.Name = "Lockbutton";
            this.Unlockbutton.Caption = "Kilidi Aç";
            this.Unlockbutton.Id = 3;
            this.Unlockbutton.Name = "Unlockbutton";
            this.SMSSend.Caption = "SMS Gönder";
            this.SMSSend.Id = 4;
            this.SMSSend.Name = "SMSSend";
            this.AllSMS.Caption = "Seçilenlere SMS";
            this.AllSMS.Id = 5;
            this.AllSMS.Name = "AllSMS";
            this.exportexcelbtn.Caption = "Excel'e Aktar";
            this.exportexcelbtn.Id = 6;
            this.exportexcelbtn.Name = "exportexcelbtn";
            this.ChangeDriver.Caption = "Şoför Değiştir";
            this.ChangeDriver.Id = 7;
            this.ChangeDriver.Name = "ChangeDriver";
            this.barSubItem1.Caption = "Excel";
            this.barSubItem1.Id = 8;
            this.barSubItem1.Name = "barSubItem1";
            this.barButtonExcelImport.Caption = "Excel'den Aktar";
            this.barButtonExcelImport.Id = 9;
            this.barButtonExcelImport.Name = "barButtonExcelImport";
            this.barButtonItem1.Caption = "Seçilenleri Sil";
            this.barButtonItem1.Id = 10;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem2.Caption = "Seçilenleri Kopyala";
            this.barButtonItem2.Id = 11;
            this.barButtonItem2.Name = "barButtonItem2";
            this.TransferListReport.Caption = "Transfer Listesi";
            this.TransferListReport.Id = 12;
            this.TransferListReport.Name = "TransferListReport";
            this.barButtonItem3.Caption = "Excel'den Güncelle";
            this.barButtonItem3.Id = 13;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem4.Caption = "Araç Değiştir";
            this.barButtonItem4.Id = 14;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barSubItem2.Caption = "Görünüm";
            this.barSubItem2.Id = 15;
            this.barSubItem2.Name = "barSubItem2";
            this.barButtonItem5.Caption = "İş Listesi (Excel)";
            this.barButtonItem5.Id = 16;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barEditItem1.Caption = "Kayıtlı Görünüm";
            this.barEditItem1.Id = 17;
            this.barEditItem1.Name = "barEditItem1";
            this.barButtonItem6.Caption = "Yeni Görünüm";
            this.barButtonItem6.Id = 18;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem7.Caption = "Görünümü Kaydet";
            this.barButtonItem7.Id = 19;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barManager1.MaxItemId = 20;
            // gridControl1
            this.gridControl1.DataSource = this.tourVehicleBindingSource;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridControl1.Name = "gridControl1";
            // gridControl2
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView2 });
            this.gridControl2.Name = "gridControl2";
            // gridView1
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colRecId, this.colVehicleId, this.colDriverId, this.colGuideId, this.colMeetingPlaceId, this.colMeetingTime, this.colRemark, this.colVehicleType, this.colAdult, this.colChild, this.colBaby, this.colDriver2Id, this.colTransferVehicle, this.colTourGuideId, this.colOperationCode, this.colColor, this.colTourDateId, this.colRouteId, this.colDutyCode, this.colCost, this.colCostType, this.colCostCurrencyId, this.colInfoGuideId, this.colCode1, this.colCode2, this.colCode3, this.colLocalAmount, this.colLock, this.colRate, this.colBeginDate, this.colEndDate, this.colSpecialPrice, this.colServiceTypeId, this.colStartPlace, this.colReturnPlace, this.colDistance, this.colCreateType, this.colRouteId1, this.colSms, this.gridColumn1, this.colMeetingTime1, this.colRouteId2, this.colStartTime, this.colEndTime, this.colTransferTypeId, this.colRecId1, this.colTaskType, this.colGroupCode });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            // gridView2
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.colRecId.Caption = "RecId";
            this.colRecId.FieldName = "RecId";
            this.colRecId.Name = "colRecId";
            this.colRecId.Visible = true;
            this.colRecId.VisibleIndex = 0;
            this.colVehicleId.Caption = "Araç";
            this.colVehicleId.FieldName = "VehicleId";
            this.colVehicleId.Name = "colVehicleId";
            this.colVehicleId.Visible = true;
            this.colVehicleId.VisibleIndex = 1;
            this.colDriverId.Caption = "Şoför";
            this.colDriverId.FieldName = "DriverId";
            this.colDriverId.Name = "colDriverId";
            this.colDriverId.Visible = true;
            this.colDriverId.VisibleIndex = 2;
            this.colGuideId.Caption = "Rehber";
            this.colGuideId.FieldName = "GuideId";
            this.colGuideId.Name = "colGuideId";
            this.colGuideId.Visible = true;
            this.colGuideId.VisibleIndex = 3;
            this.colMeetingPlaceId.Caption = "Buluşma Yeri";
            this.colMeetingPlaceId.FieldName = "MeetingPlaceId";
            this.colMeetingPlaceId.Name = "colMeetingPlaceId";
            this.colMeetingPlaceId.Visible = true;
            this.colMeetingPlaceId.VisibleIndex = 4;
            this.colMeetingTime.Caption = "Buluşma Saati";
            this.colMeetingTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colMeetingTime.DisplayFormat.FormatString = "t";
            this.colMeetingTime.FieldName = "MeetingTime";
            this.colMeetingTime.Name = "colMeetingTime";
            this.colMeetingTime.Visible = true;
            this.colMeetingTime.VisibleIndex = 5;
            this.colRemark.Caption = "Remark";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 6;
            this.colVehicleType.Caption = "Araç Tipi";
            this.colVehicleType.FieldName = "VehicleType";
            this.colVehicleType.Name = "colVehicleType";
            this.colVehicleType.Visible = true;
            this.colVehicleType.VisibleIndex = 7;
            this.colAdult.Caption = "Adult";
            this.colAdult.FieldName = "Adult";
            this.colAdult.Name = "colAdult";
            this.colAdult.Visible = true;
            this.colAdult.VisibleIndex = 8;
            this.colChild.Caption = "Child";
            this.colChild.FieldName = "Child";
            this.colChild.Name = "colChild";
            this.colChild.Visible = true;
            this.colChild.VisibleIndex = 9;
            this.colBaby.Caption = "Baby";
            this.colBaby.FieldName = "Baby";
            this.colBaby.Name = "colBaby";
            this.colBaby.Visible = true;
            this.colBaby.VisibleIndex = 10;
            this.colDriver2Id.Caption = "Driver2Id";
            this.colDriver2Id.FieldName = "Driver2Id";
            this.colDriver2Id.Name = "colDriver2Id";
            this.colDriver2Id.Visible = true;
            this.colDriver2Id.VisibleIndex = 11;
            this.colTransferVehicle.Caption = "TransferVehicle";
            this.colTransferVehicle.FieldName = "TransferVehicle";
            this.colTransferVehicle.Name = "colTransferVehicle";
            this.colTransferVehicle.Visible = true;
            this.colTransferVehicle.VisibleIndex = 12;
            this.colTourGuideId.Caption = "TourGuideId";
            this.colTourGuideId.FieldName = "TourGuideId";
            this.colTourGuideId.Name = "colTourGuideId";
            this.colTourGuideId.Visible = true;
            this.colTourGuideId.VisibleIndex = 13;
            this.colOperationCode.Caption = "OperationCode";
            this.colOperationCode.FieldName = "OperationCode";
            this.colOperationCode.Name = "colOperationCode";
            this.colOperationCode.Visible = true;
            this.colOperationCode.VisibleIndex = 14;
            this.colColor.Caption = "Color";
            this.colColor.FieldName = "Color";
            this.colColor.Name = "colColor";
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 15;
            this.colTourDateId.Caption = "TourDateId";
            this.colTourDateId.FieldName = "TourDateId";
            this.colTourDateId.Name = "colTourDateId";
            this.colTourDateId.Visible = true;
            this.colTourDateId.VisibleIndex = 16;
            this.colRouteId.Caption = "Güzergah";
            this.colRouteId.FieldName = "RouteId";
            this.colRouteId.Name = "colRouteId";
            this.colRouteId.Visible = true;
            this.colRouteId.VisibleIndex = 17;
            this.colDutyCode.Caption = "DutyCode";
            this.colDutyCode.FieldName = "DutyCode";
            this.colDutyCode.Name = "colDutyCode";
            this.colDutyCode.Visible = true;
            this.colDutyCode.VisibleIndex = 18;
            this.colCost.Caption = "Cost";
            this.colCost.FieldName = "Cost";
            this.colCost.Name = "colCost";
            this.colCost.Visible = true;
            this.colCost.VisibleIndex = 19;
            this.colCostType.Caption = "CostType";
            this.colCostType.FieldName = "CostType";
            this.colCostType.Name = "colCostType";
            this.colCostType.Visible = true;
            this.colCostType.VisibleIndex = 20;
            this.colCostCurrencyId.Caption = "CostCurrencyId";
            this.colCostCurrencyId.FieldName = "CostCurrencyId";
            this.colCostCurrencyId.Name = "colCostCurrencyId";
            this.colCostCurrencyId.Visible = true;
            this.colCostCurrencyId.VisibleIndex = 21;
            this.colInfoGuideId.Caption = "InfoGuideId";
            this.colInfoGuideId.FieldName = "InfoGuideId";
            this.colInfoGuideId.Name = "colInfoGuideId";
            this.colInfoGuideId.Visible = true;
            this.colInfoGuideId.VisibleIndex = 22;
            this.colCode1.Caption = "Code1";
            this.colCode1.FieldName = "Code1";
            this.colCode1.Name = "colCode1";
            this.colCode1.Visible = true;
            this.colCode1.VisibleIndex = 23;
            this.colCode2.Caption = "Code2";
            this.colCode2.FieldName = "Code2";
            this.colCode2.Name = "colCode2";
            this.colCode2.Visible = true;
            this.colCode2.VisibleIndex = 24;
            this.colCode3.Caption = "Code3";
            this.colCode3.FieldName = "Code3";
            this.colCode3.Name = "colCode3";
            this.colCode3.Visible = true;
            this.colCode3.VisibleIndex = 25;
            this.colLocalAmount.Caption = "LocalAmount";
            this.colLocalAmount.FieldName = "LocalAmount";
            this.colLocalAmount.Name = "colLocalAmount";
            this.colLocalAmount.Visible = true;
            this.colLocalAmount.VisibleIndex = 26;
            this.colLock.Caption = "Lock";
            this.colLock.FieldName = "Lock";
            this.colLock.Name = "colLock";
            this.colLock.Visible = true;
            this.colLock.VisibleIndex = 27;
            this.colRate.Caption = "Rate";
            this.colRate.FieldName = "Rate";
            this.colRate.Name = "colRate";
            this.colRate.Visible = true;
            this.colRate.VisibleIndex = 28;
            this.colBeginDate.Caption = "BeginDate";
            this.colBeginDate.FieldName = "BeginDate";
            this.colBeginDate.Name = "colBeginDate";
            this.colBeginDate.Visible = true;
            this.colBeginDate.VisibleIndex = 29;
            this.colEndDate.Caption = "EndDate";
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 30;
            this.colSpecialPrice.Caption = "SpecialPrice";
            this.colSpecialPrice.FieldName = "SpecialPrice";
            this.colSpecialPrice.Name = "colSpecialPrice";
            this.colSpecialPrice.Visible = true;
            this.colSpecialPrice.VisibleIndex = 31;
            this.colServiceTypeId.Caption = "Departman";
            this.colServiceTypeId.FieldName = "ServiceTypeId";
            this.colServiceTypeId.Name = "colServiceTypeId";
            this.colServiceTypeId.Visible = true;
            this.colServiceTypeId.VisibleIndex = 32;
            this.colStartPlace.Caption = "StartPlace";
            this.colStartPlace.FieldName = "StartPlace";
            this.colStartPlace.Name = "colStartPlace";
            this.colStartPlace.Visible = true;
            this.colStartPlace.VisibleIndex = 33;
            this.colReturnPlace.Caption = "ReturnPlace";
            this.colReturnPlace.FieldName = "ReturnPlace";
            this.colReturnPlace.Name = "colReturnPlace";
            this.colReturnPlace.Visible = true;
            this.colReturnPlace.VisibleIndex = 34;
            this.colDistance.Caption = "Distance";
            this.colDistance.FieldName = "Distance";
            this.colDistance.Name = "colDistance";
            this.colDistance.Visible = true;
            this.colDistance.VisibleIndex = 35;
            this.colCreateType.Caption = "CreateType";
            this.colCreateType.FieldName = "CreateType";
            this.colCreateType.Name = "colCreateType";
            this.colCreateType.Visible = true;
            this.colCreateType.VisibleIndex = 36;
            this.colRouteId1.Caption = "Güzergah Kodu";
            this.colRouteId1.FieldName = "RouteId";
            this.colRouteId1.Name = "colRouteId1";
            this.colRouteId1.Visible = true;
            this.colRouteId1.VisibleIndex = 37;
            this.colSms.Caption = "Sms";
            this.colSms.FieldName = "Sms";
            this.colSms.Name = "colSms";
            this.colSms.Visible = true;
            this.colSms.VisibleIndex = 38;
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 39;
            this.colMeetingTime1.Caption = "Buluşma Tarihi";
            this.colMeetingTime1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colMeetingTime1.DisplayFormat.FormatString = "d";
            this.colMeetingTime1.FieldName = "MeetingTime";
            this.colMeetingTime1.Name = "colMeetingTime1";
            this.colMeetingTime1.Visible = true;
            this.colMeetingTime1.VisibleIndex = 40;
            this.colRouteId2.Caption = "RouteId";
            this.colRouteId2.FieldName = "RouteId";
            this.colRouteId2.Name = "colRouteId2";
            this.colRouteId2.Visible = true;
            this.colRouteId2.VisibleIndex = 41;
            this.colStartTime.Caption = "StartTime";
            this.colStartTime.FieldName = "StartTime";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.Visible = true;
            this.colStartTime.VisibleIndex = 42;
            this.colEndTime.Caption = "EndTime";
            this.colEndTime.FieldName = "EndTime";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.Visible = true;
            this.colEndTime.VisibleIndex = 43;
            this.colTransferTypeId.Caption = "Transfer Tipi";
            this.colTransferTypeId.FieldName = "TransferTypeId";
            this.colTransferTypeId.Name = "colTransferTypeId";
            this.colTransferTypeId.Visible = true;
            this.colTransferTypeId.VisibleIndex = 44;
            this.colRecId1.Caption = "RecId";
            this.colRecId1.FieldName = "RecId";
            this.colRecId1.Name = "colRecId1";
            this.colRecId1.Visible = true;
            this.colRecId1.VisibleIndex = 45;
            this.colTaskType.Caption = "Yapılan İş";
            this.colTaskType.FieldName = "TaskType";
            this.colTaskType.Name = "colTaskType";
            this.colTaskType.Visible = true;
            this.colTaskType.VisibleIndex = 46;
            this.colGroupCode.Caption = "GroupCode";
            this.colGroupCode.FieldName = "GroupCode";
            this.colGroupCode.Name = "colGroupCode";
            this.colGroupCode.Visible = true;
            this.colGroupCode.VisibleIndex = 47;
            this.colBreakPoint.Caption = "BreakPoint";
            this.colBreakPoint.FieldName = "BreakPoint";
            this.colBreakPoint.Name = "colBreakPoint";
            this.colBreakPoint.Visible = true;
            this.colBreakPoint.VisibleIndex = 0;
            this.colGuideId1.Caption = "GuideId";
            this.colGuideId1.FieldName = "GuideId";
            this.colGuideId1.Name = "colGuideId1";
            this.colGuideId1.Visible = true;
            this.colGuideId1.VisibleIndex = 1;
            this.colGuideId2.Caption = "GuideId";
            this.colGuideId2.FieldName = "GuideId";
            this.colGuideId2.Name = "colGuideId2";
            this.colGuideId2.Visible = true;
            this.colGuideId2.VisibleIndex = 2;
            this.colOperationDate.Caption = "OperationDate";
            this.colOperationDate.FieldName = "OperationDate";
            this.colOperationDate.Name = "colOperationDate";
            this.colOperationDate.Visible = true;
            this.colOperationDate.VisibleIndex = 3;
            this.colDriverCode.Caption = "DriverCode";
            this.colDriverCode.FieldName = "DriverCode";
            this.colDriverCode.Name = "colDriverCode";
            this.colDriverCode.Visible = true;
            this.colDriverCode.VisibleIndex = 4;
            this.colGuideCode.Caption = "GuideCode";
            this.colGuideCode.FieldName = "GuideCode";
            this.colGuideCode.Name = "colGuideCode";
            this.colGuideCode.Visible = true;
            this.colGuideCode.VisibleIndex = 5;
            this.colTourName.Caption = "TourName";
            this.colTourName.FieldName = "TourName";
            this.colTourName.Name = "colTourName";
            this.colTourName.Visible = true;
            this.colTourName.VisibleIndex = 6;
            this.colDriver2Code.Caption = "Driver2Code";
            this.colDriver2Code.FieldName = "Driver2Code";
            this.colDriver2Code.Name = "colDriver2Code";
            this.colDriver2Code.Visible = true;
            this.colDriver2Code.VisibleIndex = 7;
            this.colTransportCompany.Caption = "TransportCompany";
            this.colTransportCompany.FieldName = "TransportCompany";
            this.colTransportCompany.Name = "colTransportCompany";
            this.colTransportCompany.Visible = true;
            this.colTransportCompany.VisibleIndex = 8;
            this.colServiceTypeId.ColumnEdit = this.repositoryItemLookUpEdit10;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit10);
            this.colReturnPlace.ColumnEdit = this.repositoryItemLookUpEdit11;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit11);
            this.colRouteId1.ColumnEdit = this.repositoryItemLookUpEdit13;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit13);
            this.colSms.ColumnEdit = this.repositoryItemCheckEdit3;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemCheckEdit3);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit14);
            this.colRouteId2.ColumnEdit = this.repositoryItemLookUpEdit15;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit15);
            this.colTransferTypeId.ColumnEdit = this.repositoryItemLookUpEdit16;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit16);
            this.colTaskType.ColumnEdit = this.repositoryItemLookUpEdit19;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit19);
            this.barEditItem1.Edit = this.repositoryItemLookUpEdit21;
            this.barManager1.RepositoryItems.Add(this.repositoryItemLookUpEdit21);
            this.colGuideId1.ColumnEdit = this.repositoryItemLookUpEdit22;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemLookUpEdit22);
            this.colGuideId2.ColumnEdit = this.repositoryItemLookUpEdit23;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemLookUpEdit23);
            this.colTourName.ColumnEdit = this.repositoryItemLookUpEdit24;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemLookUpEdit24);
            this.colDriver2Code.ColumnEdit = this.repositoryItemLookUpEdit27;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemLookUpEdit27);
            this.colTransportCompany.ColumnEdit = this.repositoryItemLookUpEdit29;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemLookUpEdit29);
            // the jobs grid's lookups over the lists the screen fills
            this.colVehicleId.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit1);
            this.repositoryItemLookUpEdit1.DataSource = this.vehicleBindingSource;
            this.repositoryItemLookUpEdit1.ValueMember = "RecId";
            this.repositoryItemLookUpEdit1.DisplayMember = "Code";
            this.colDriverId.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit2);
            this.repositoryItemLookUpEdit2.DataSource = this.driverBindingSource;
            this.repositoryItemLookUpEdit2.ValueMember = "RecId";
            this.repositoryItemLookUpEdit2.DisplayMember = "DriverName";
            this.colGuideId.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit3);
            this.repositoryItemLookUpEdit3.DataSource = this.guideBindingSource;
            this.repositoryItemLookUpEdit3.ValueMember = "RecId";
            this.repositoryItemLookUpEdit3.DisplayMember = "GuideName";
            this.colMeetingPlaceId.ColumnEdit = this.repositoryItemLookUpEdit4;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit4);
            this.repositoryItemLookUpEdit4.DataSource = this.meetingPlaceBindingSource;
            this.repositoryItemLookUpEdit4.ValueMember = "RecId";
            this.repositoryItemLookUpEdit4.DisplayMember = "Remark";
            this.colVehicleType.ColumnEdit = this.repositoryItemLookUpEdit5;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit5);
            this.repositoryItemLookUpEdit5.DataSource = this.vehicleTypeBindingSource;
            this.repositoryItemLookUpEdit5.ValueMember = "RecId";
            this.repositoryItemLookUpEdit5.DisplayMember = "VehicleCode";
            this.colRouteId.ColumnEdit = this.repositoryItemLookUpEdit8;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit8);
            this.repositoryItemLookUpEdit8.DataSource = this.routePlanningBindingSource;
            this.repositoryItemLookUpEdit8.ValueMember = "RecId";
            this.repositoryItemLookUpEdit8.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit14.DataSource = this.ServiceTypeAllBindingSource;
            this.repositoryItemLookUpEdit14.ValueMember = "RecId";
            this.repositoryItemLookUpEdit14.DisplayMember = "Name";
            this.repositoryItemLookUpEdit25.DataSource = this.tourBindingSource;
            this.repositoryItemLookUpEdit25.ValueMember = "RecId";
            this.repositoryItemLookUpEdit25.DisplayMember = "Remark";
            // the job's department, route (by its code), transfer type and task, over the lists the screen fills for them
            this.repositoryItemLookUpEdit10.DataSource = this.serviceTypeBindingSource;
            this.repositoryItemLookUpEdit10.ValueMember = "RecId";
            this.repositoryItemLookUpEdit10.DisplayMember = "Remark";
            this.repositoryItemLookUpEdit13.DataSource = this.routePlanningBindingSource;
            this.repositoryItemLookUpEdit13.ValueMember = "RecId";
            this.repositoryItemLookUpEdit13.DisplayMember = "Code";
            this.repositoryItemLookUpEdit16.DataSource = this.ServiceTypeAllBindingSource;
            this.repositoryItemLookUpEdit16.ValueMember = "RecId";
            this.repositoryItemLookUpEdit16.DisplayMember = "Name";
            this.repositoryItemLookUpEdit19.DataSource = this.TaskTypebindingSource;
            this.repositoryItemLookUpEdit19.ValueMember = "RecId";
            this.repositoryItemLookUpEdit19.DisplayMember = "Remark";
            // gridControl1
            this.gridControl1.Name = "gridControl1";
            // panelControl1
            this.panelControl1.Name = "panelControl1";
            // BeginDateEditor
            this.BeginDateEditor.Name = "BeginDateEditor";
            // labelControl1
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Tarih";
            // EndDateEditor
            this.EndDateEditor.Name = "EndDateEditor";
            // labelControl2
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Araç Firması";
            // SearchButton
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Text = "Listele";
            // labelControl3
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Kayıt Tipi";
            // VehicleCompanyCBox
            this.VehicleCompanyCBox.Name = "VehicleCompanyCBox";
            // labelControl4
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Pax (en az)";
            // RecordTypeCBox
            this.RecordTypeCBox.Name = "RecordTypeCBox";
            // labelControl5
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Pax (en çok)";
            // PaxSpinEdit2
            this.PaxSpinEdit2.Name = "PaxSpinEdit2";
            // PaxSpinEdit
            this.PaxSpinEdit.Name = "PaxSpinEdit";
            // labelControl7
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Text = "Transfer Bölge";
            // labelControl6
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "İşyeri";
            // mainregionlookup
            this.mainregionlookup.Name = "mainregionlookup";
            // labelControl8
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Text = "Bölge";
            // vehicletypelookup
            this.vehicletypelookup.Name = "vehicletypelookup";
            // filtretemizle
            this.filtretemizle.Name = "filtretemizle";
            this.filtretemizle.Text = "Filtreyi Temizle";
            // labelControl9
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Text = "Araç Tipi";
            // VehicleComboBoxEdit
            this.VehicleComboBoxEdit.Name = "VehicleComboBoxEdit";
            // labelControl10
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Text = "Araç";
            // regionlookup
            this.regionlookup.Name = "regionlookup";
            // bolgelookup
            this.bolgelookup.Name = "bolgelookup";
            // panelControlDriver
            this.panelControlDriver.Name = "panelControlDriver";
            // DriverSelect
            this.DriverSelect.Name = "DriverSelect";
            // labelControl11
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Text = "Şoför";
            // simpleButton2
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Text = "Vazgeç";
            // ChangeDriverBtn
            this.ChangeDriverBtn.Name = "ChangeDriverBtn";
            this.ChangeDriverBtn.Text = "Şoförü Değiştir";
            // panelControlhatalar
            this.panelControlhatalar.Name = "panelControlhatalar";
            // controlexcelbtn
            this.controlexcelbtn.Name = "controlexcelbtn";
            this.controlexcelbtn.Text = "Excel'e Aktar";
            // deleterowbtn
            this.deleterowbtn.Name = "deleterowbtn";
            this.deleterowbtn.Text = "Satırları Sil";
            // aktarbtn
            this.aktarbtn.Name = "aktarbtn";
            this.aktarbtn.Text = "Aktar";
            // gridControl2
            this.gridControl2.Name = "gridControl2";
            // simpleButton1
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Text = "Kapat";
            // labelControl12
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Text = "Rehber";
            // checkedComboBoxEdit1
            this.checkedComboBoxEdit1.Name = "checkedComboBoxEdit1";
            // labelControl13
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Text = "Transfer Grubu";
            // lookUpEditTrfGrup
            this.lookUpEditTrfGrup.Name = "lookUpEditTrfGrup";
            // panelControl2
            this.panelControl2.Name = "panelControl2";
            // lookUpEdit1: the vehicle the chosen jobs are given (its code becomes their operation code)
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.DataSource = this.vehicleBindingSource;
            this.lookUpEdit1.Properties.ValueMember = "RecId";
            this.lookUpEdit1.Properties.DisplayMember = "Code";
            // labelControl14
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Text = "Araç";
            // simpleButton3
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Text = "Vazgeç";
            // simpleButton4
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Text = "Aracı Değiştir";
            // popupControlContainer3
            this.popupControlContainer3.Name = "popupControlContainer3";
            // labelControl15
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Text = "Kod";
            // labelControl16
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Text = "Açıklama";
            // remarkTextEdit
            this.remarkTextEdit.Name = "remarkTextEdit";
            // codeTextEdit
            this.codeTextEdit.Name = "codeTextEdit";
            // simpleButton5
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Text = "Vazgeç";
            // simpleButton6
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Text = "Kaydet";
            // panelControl1
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.BeginDateEditor);
            this.panelControl1.Controls.Add(this.EndDateEditor);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.VehicleCompanyCBox);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.RecordTypeCBox);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.PaxSpinEdit);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.PaxSpinEdit2);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.mainregionlookup);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.regionlookup);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.bolgelookup);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.vehicletypelookup);
            this.panelControl1.Controls.Add(this.labelControl10);
            this.panelControl1.Controls.Add(this.VehicleComboBoxEdit);
            this.panelControl1.Controls.Add(this.labelControl12);
            this.panelControl1.Controls.Add(this.checkedComboBoxEdit1);
            this.panelControl1.Controls.Add(this.labelControl13);
            this.panelControl1.Controls.Add(this.lookUpEditTrfGrup);
            this.panelControl1.Controls.Add(this.SearchButton);
            this.panelControl1.Controls.Add(this.filtretemizle);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 25);
            this.panelControl1.Size = new System.Drawing.Size(1340, 112);
            this.panelControl1.TabIndex = 1;
            // labelControl1
            this.labelControl1.Location = new System.Drawing.Point(8, 11);
            this.labelControl1.Size = new System.Drawing.Size(95, 14);
            // BeginDateEditor
            this.BeginDateEditor.Location = new System.Drawing.Point(108, 8);
            this.BeginDateEditor.Size = new System.Drawing.Size(143, 20);
            // EndDateEditor
            this.EndDateEditor.Location = new System.Drawing.Point(255, 8);
            this.EndDateEditor.Size = new System.Drawing.Size(143, 20);
            // labelControl2
            this.labelControl2.Location = new System.Drawing.Point(408, 11);
            this.labelControl2.Size = new System.Drawing.Size(95, 14);
            // VehicleCompanyCBox
            this.VehicleCompanyCBox.Location = new System.Drawing.Point(508, 8);
            this.VehicleCompanyCBox.Size = new System.Drawing.Size(290, 20);
            // labelControl3
            this.labelControl3.Location = new System.Drawing.Point(808, 11);
            this.labelControl3.Size = new System.Drawing.Size(95, 14);
            // RecordTypeCBox
            this.RecordTypeCBox.Location = new System.Drawing.Point(908, 8);
            this.RecordTypeCBox.Size = new System.Drawing.Size(290, 20);
            // labelControl4
            this.labelControl4.Location = new System.Drawing.Point(8, 37);
            this.labelControl4.Size = new System.Drawing.Size(95, 14);
            // PaxSpinEdit
            this.PaxSpinEdit.Location = new System.Drawing.Point(108, 34);
            this.PaxSpinEdit.Size = new System.Drawing.Size(80, 20);
            // labelControl5
            this.labelControl5.Location = new System.Drawing.Point(198, 37);
            this.labelControl5.Size = new System.Drawing.Size(95, 14);
            // PaxSpinEdit2
            this.PaxSpinEdit2.Location = new System.Drawing.Point(298, 34);
            this.PaxSpinEdit2.Size = new System.Drawing.Size(100, 20);
            // labelControl6
            this.labelControl6.Location = new System.Drawing.Point(408, 37);
            this.labelControl6.Size = new System.Drawing.Size(95, 14);
            // mainregionlookup
            this.mainregionlookup.Location = new System.Drawing.Point(508, 34);
            this.mainregionlookup.Size = new System.Drawing.Size(290, 20);
            // labelControl7
            this.labelControl7.Location = new System.Drawing.Point(808, 37);
            this.labelControl7.Size = new System.Drawing.Size(95, 14);
            // regionlookup
            this.regionlookup.Location = new System.Drawing.Point(908, 34);
            this.regionlookup.Size = new System.Drawing.Size(290, 20);
            // labelControl8
            this.labelControl8.Location = new System.Drawing.Point(8, 63);
            this.labelControl8.Size = new System.Drawing.Size(95, 14);
            // bolgelookup
            this.bolgelookup.Location = new System.Drawing.Point(108, 60);
            this.bolgelookup.Size = new System.Drawing.Size(290, 20);
            // labelControl9
            this.labelControl9.Location = new System.Drawing.Point(408, 63);
            this.labelControl9.Size = new System.Drawing.Size(95, 14);
            // vehicletypelookup
            this.vehicletypelookup.Location = new System.Drawing.Point(508, 60);
            this.vehicletypelookup.Size = new System.Drawing.Size(290, 20);
            // labelControl10
            this.labelControl10.Location = new System.Drawing.Point(808, 63);
            this.labelControl10.Size = new System.Drawing.Size(95, 14);
            // VehicleComboBoxEdit
            this.VehicleComboBoxEdit.Location = new System.Drawing.Point(908, 60);
            this.VehicleComboBoxEdit.Size = new System.Drawing.Size(290, 20);
            // labelControl12
            this.labelControl12.Location = new System.Drawing.Point(8, 89);
            this.labelControl12.Size = new System.Drawing.Size(95, 14);
            // checkedComboBoxEdit1
            this.checkedComboBoxEdit1.Location = new System.Drawing.Point(108, 86);
            this.checkedComboBoxEdit1.Size = new System.Drawing.Size(290, 20);
            // labelControl13
            this.labelControl13.Location = new System.Drawing.Point(408, 89);
            this.labelControl13.Size = new System.Drawing.Size(95, 14);
            // lookUpEditTrfGrup
            this.lookUpEditTrfGrup.Location = new System.Drawing.Point(508, 86);
            this.lookUpEditTrfGrup.Size = new System.Drawing.Size(290, 20);
            // SearchButton
            this.SearchButton.Location = new System.Drawing.Point(1208, 8);
            this.SearchButton.Size = new System.Drawing.Size(120, 48);
            this.SearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // filtretemizle
            this.filtretemizle.Location = new System.Drawing.Point(1208, 60);
            this.filtretemizle.Size = new System.Drawing.Size(120, 24);
            this.filtretemizle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // gridControl1
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 137);
            this.gridControl1.Size = new System.Drawing.Size(1340, 583);
            this.gridControl1.TabIndex = 2;
            // panelControlDriver
            this.panelControlDriver.Controls.Add(this.labelControl11);
            this.panelControlDriver.Controls.Add(this.DriverSelect);
            this.panelControlDriver.Controls.Add(this.ChangeDriverBtn);
            this.panelControlDriver.Controls.Add(this.simpleButton2);
            this.panelControlDriver.Location = new System.Drawing.Point(8, 165);
            this.panelControlDriver.Size = new System.Drawing.Size(490, 36);
            // labelControl11
            this.labelControl11.Location = new System.Drawing.Point(8, 11);
            this.labelControl11.Size = new System.Drawing.Size(60, 14);
            // DriverSelect
            this.DriverSelect.Location = new System.Drawing.Point(70, 8);
            this.DriverSelect.Size = new System.Drawing.Size(200, 20);
            // ChangeDriverBtn
            this.ChangeDriverBtn.Location = new System.Drawing.Point(276, 6);
            this.ChangeDriverBtn.Size = new System.Drawing.Size(120, 24);
            // simpleButton2
            this.simpleButton2.Location = new System.Drawing.Point(402, 6);
            this.simpleButton2.Size = new System.Drawing.Size(80, 24);
            // panelControl2
            this.panelControl2.Controls.Add(this.labelControl14);
            this.panelControl2.Controls.Add(this.lookUpEdit1);
            this.panelControl2.Controls.Add(this.simpleButton4);
            this.panelControl2.Controls.Add(this.simpleButton3);
            this.panelControl2.Location = new System.Drawing.Point(8, 165);
            this.panelControl2.Size = new System.Drawing.Size(490, 36);
            // labelControl14
            this.labelControl14.Location = new System.Drawing.Point(8, 11);
            this.labelControl14.Size = new System.Drawing.Size(60, 14);
            // lookUpEdit1
            this.lookUpEdit1.Location = new System.Drawing.Point(70, 8);
            this.lookUpEdit1.Size = new System.Drawing.Size(200, 20);
            // simpleButton4
            this.simpleButton4.Location = new System.Drawing.Point(276, 6);
            this.simpleButton4.Size = new System.Drawing.Size(120, 24);
            // simpleButton3
            this.simpleButton3.Location = new System.Drawing.Point(402, 6);
            this.simpleButton3.Size = new System.Drawing.Size(80, 24);
            // panelControlhatalar
            this.panelControlhatalar.Controls.Add(this.gridControl2);
            this.panelControlhatalar.Controls.Add(this.controlexcelbtn);
            this.panelControlhatalar.Controls.Add(this.deleterowbtn);
            this.panelControlhatalar.Controls.Add(this.aktarbtn);
            this.panelControlhatalar.Controls.Add(this.simpleButton1);
            this.panelControlhatalar.Location = new System.Drawing.Point(270, 180);
            this.panelControlhatalar.Size = new System.Drawing.Size(800, 400);
            // gridControl2
            this.gridControl2.Location = new System.Drawing.Point(2, 36);
            this.gridControl2.Size = new System.Drawing.Size(796, 362);
            this.gridControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // controlexcelbtn
            this.controlexcelbtn.Location = new System.Drawing.Point(8, 6);
            this.controlexcelbtn.Size = new System.Drawing.Size(110, 24);
            // deleterowbtn
            this.deleterowbtn.Location = new System.Drawing.Point(124, 6);
            this.deleterowbtn.Size = new System.Drawing.Size(110, 24);
            // aktarbtn
            this.aktarbtn.Location = new System.Drawing.Point(240, 6);
            this.aktarbtn.Size = new System.Drawing.Size(110, 24);
            // simpleButton1
            this.simpleButton1.Location = new System.Drawing.Point(356, 6);
            this.simpleButton1.Size = new System.Drawing.Size(90, 24);
            // popupControlContainer3
            this.popupControlContainer3.Controls.Add(this.labelControl15);
            this.popupControlContainer3.Controls.Add(this.codeTextEdit);
            this.popupControlContainer3.Controls.Add(this.labelControl16);
            this.popupControlContainer3.Controls.Add(this.remarkTextEdit);
            this.popupControlContainer3.Controls.Add(this.simpleButton6);
            this.popupControlContainer3.Controls.Add(this.simpleButton5);
            this.popupControlContainer3.Location = new System.Drawing.Point(420, 165);
            this.popupControlContainer3.Size = new System.Drawing.Size(470, 64);
            this.popupControlContainer3.Visible = false;
            // labelControl15
            this.labelControl15.Location = new System.Drawing.Point(8, 11);
            this.labelControl15.Size = new System.Drawing.Size(60, 14);
            // codeTextEdit
            this.codeTextEdit.Location = new System.Drawing.Point(70, 8);
            this.codeTextEdit.Size = new System.Drawing.Size(120, 20);
            // labelControl16
            this.labelControl16.Location = new System.Drawing.Point(200, 11);
            this.labelControl16.Size = new System.Drawing.Size(60, 14);
            // remarkTextEdit
            this.remarkTextEdit.Location = new System.Drawing.Point(262, 8);
            this.remarkTextEdit.Size = new System.Drawing.Size(200, 20);
            // simpleButton6
            this.simpleButton6.Location = new System.Drawing.Point(262, 34);
            this.simpleButton6.Size = new System.Drawing.Size(96, 24);
            // simpleButton5
            this.simpleButton5.Location = new System.Drawing.Point(366, 34);
            this.simpleButton5.Size = new System.Drawing.Size(96, 24);
            // VehicleManagementList
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1340, 720);
            this.Name = "VehicleManagementList";
            this.Text = "Araç Operasyon";
            this.Controls.Add(this.popupControlContainer3);
            this.Controls.Add(this.panelControlhatalar);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControlDriver);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.gridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VehicleManagementList_FormClosing);
            this.SMSSend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SMSSend_ItemClick);
            this.AllSMS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AllSMS_ItemClick);
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.exportexcelbtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.exportexcelbtn_ItemClick);
            this.filtretemizle.Click += new System.EventHandler(this.filtretemizle_Click);
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            this.ChangeDriver.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChangeDriver_ItemClick);
            this.ChangeDriverBtn.Click += new System.EventHandler(this.ChangeDriverBtn_Click);
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            this.mainregionlookup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.mainregionlookup_ButtonClick);
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            this.barEditItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEditItem1_ItemClick);
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            this.barEditItem1.EditValueChanged += new System.EventHandler(this.barEditItem1_EditValueChanged);
            this.Load += new System.EventHandler(this.VehicleManagementList_Load);
            this.barButtonExcelImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExcelImport_ItemClick);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.controlexcelbtn.Click += new System.EventHandler(this.controlexcelbtn_Click);
            this.deleterowbtn.Click += new System.EventHandler(this.deleterowbtn_Click);
            this.aktarbtn.Click += new System.EventHandler(this.aktarbtn_Click);
            this.gridView2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanged);
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.TransferListReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TransferListReport_ItemClick);
            this.gridView2.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView2_CustomDrawCell);
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            this.NewButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NewButton_ItemClick);
            this.EditButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EditButton_ItemClick);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.gridView1.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridView1_RowUpdated);
            this.Lockbutton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Lockbutton_ItemClick);
            this.Unlockbutton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Unlockbutton_ItemClick);
            ((System.ComponentModel.ISupportInitialize)(this.tourBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotReportBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BreakPointbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskTypebindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceTypeAllBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleCompanyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.routePlanningBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubRegionSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regionsource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driverBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meetingPlaceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
