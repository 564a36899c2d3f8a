namespace BelteTix.Reports
{
    partial class _014_TransferInfoFilter
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.regionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.regionBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.subRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.flightBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.meetingPlaceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.guideBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.driverBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.serviceTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.otelformbindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.mainRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.companySource = new System.Windows.Forms.BindingSource(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.reportFileLookUpEdit = new DevExpress.XtraBars.BarEditItem();
            this.LangbarEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.repositoryItemRadioGroup2 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHotelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHotelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.otelformlookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit2 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOperatorCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.OpFormGroupsearchLookUpEdit13 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.MainsearchLookUpEdit13 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.RegionsearchLookUpEdit13 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.SubRegionsearchLookUpEdit14 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.SubBolgeGrouplookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit5 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFlightCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFromId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colToId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRoundTrip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupContainerEdit2 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit3 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit7 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGuideCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGuideName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.guidegruplookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit10 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGuideCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGuideName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit8 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDriverCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDriverName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit9 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCapacity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit6 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit4 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.VouchertextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.GrupCodetextEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.grupkodubegintextEdit = new DevExpress.XtraEditors.TextEdit();
            this.grupkoduendtextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.HavaLimanitextEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.DutytextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.Ftime1textEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.Ftime2textEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.UcuslabelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.UcuscomboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.gridLookUpEdit1 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.rdTransferTypeSelection = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.rdServiceTypeSelection = new DevExpress.XtraEditors.RadioGroup();
            this.rdVehicleSelection = new DevExpress.XtraEditors.RadioGroup();
            this.rdFormatSelection = new DevExpress.XtraEditors.RadioGroup();
            this.PrintTyperadioGroup2 = new DevExpress.XtraEditors.RadioGroup();
            this.LogocheckEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditOpLogo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.OzetcheckEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.driverCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.UseOperationEmail = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit5 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit6 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit7 = new DevExpress.XtraEditors.CheckEdit();
            this.CHangeTransferTypeLocation = new DevExpress.XtraEditors.CheckEdit();
            this.lblMailHeader = new DevExpress.XtraEditors.LabelControl();
            this.txtMailHeader = new DevExpress.XtraEditors.TextEdit();
            this.ce_CC = new DevExpress.XtraEditors.CheckEdit();
            this.te_CCMail = new DevExpress.XtraEditors.TextEdit();
            this.ce_guide = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.NotesmemoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.searchControl1 = new DevExpress.XtraEditors.SearchControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.popupContainerControl2 = new DevExpress.XtraEditors.PopupContainerControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.searchControl2 = new DevExpress.XtraEditors.SearchControl();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // reportInfoBindingSource
            // 
            this.reportInfoBindingSource.DataSource = typeof(BelteTix.Data.ReportInfo);
            // 
            // hotelBindingSource
            // 
            this.hotelBindingSource.DataSource = typeof(BelteTix.Data.Hotel);
            // 
            // operatorBindingSource
            // 
            this.operatorBindingSource.DataSource = typeof(BelteTix.Data.Operator);
            // 
            // regionBindingSource
            // 
            this.regionBindingSource.DataSource = typeof(BelteTix.Data.Region);
            // 
            // regionBindingSource1
            // 
            this.regionBindingSource1.DataSource = typeof(BelteTix.Data.Region);
            // 
            // subRegionBindingSource
            // 
            this.subRegionBindingSource.DataSource = typeof(BelteTix.Data.SubRegion);
            // 
            // flightBindingSource
            // 
            this.flightBindingSource.DataSource = typeof(BelteTix.Data.Flight);
            // 
            // meetingPlaceBindingSource
            // 
            this.meetingPlaceBindingSource.DataSource = typeof(BelteTix.Data.MeetingPlace);
            // 
            // guideBindingSource
            // 
            this.guideBindingSource.DataSource = typeof(BelteTix.Data.Guide);
            // 
            // driverBindingSource
            // 
            this.driverBindingSource.DataSource = typeof(BelteTix.Data.Driver);
            // 
            // vehicleBindingSource
            // 
            this.vehicleBindingSource.DataSource = typeof(BelteTix.Data.Vehicle);
            // 
            // serviceTypeBindingSource
            // 
            this.serviceTypeBindingSource.DataSource = typeof(BelteTix.Data.ServiceType);
            // 
            // formGroupBindingSource
            // 
            this.formGroupBindingSource.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // otelformbindingSource1
            // 
            this.otelformbindingSource1.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // mainRegionBindingSource
            // 
            this.mainRegionBindingSource.DataSource = typeof(BelteTix.Data.MainRegion);
            // 
            // formGroupBindingSource1
            // 
            this.formGroupBindingSource1.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // formGroupBindingSource4
            // 
            this.formGroupBindingSource4.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // companySource
            // 
            this.companySource.DataSource = typeof(BelteTix.Data.FlightCompany);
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
            this.barButtonItem3,
            this.barButtonItem2,
            this.barButtonItem1,
            this.barButtonItem4,
            this.reportFileLookUpEdit,
            this.LangbarEditItem1,
            this.barEditItem1});
            this.barManager1.MaxItemId = 7;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemLookUpEdit2,
            this.repositoryItemLookUpEdit3,
            this.repositoryItemRadioGroup1,
            this.repositoryItemRadioGroup2,
            this.repositoryItemMemoEdit1,
            this.repositoryItemMarqueeProgressBar1});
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.reportFileLookUpEdit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.LangbarEditItem1)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Getir";
            this.barButtonItem3.Id = 0;
            this.barButtonItem3.ImageOptions.Image = global::BelteTix.Properties.Resources.accept;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Düzeltme";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.ImageOptions.Image = global::BelteTix.Properties.Resources.report_edit;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Duzelt);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Vazgeç";
            this.barButtonItem4.Id = 2;
            this.barButtonItem4.ImageOptions.Image = global::BelteTix.Properties.Resources.cancel;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Yenile";
            this.barButtonItem1.Id = 3;
            this.barButtonItem1.ImageOptions.Image = global::BelteTix.Properties.Resources.action_refresh_blue;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Yenile);
            // 
            // reportFileLookUpEdit
            // 
            this.reportFileLookUpEdit.Edit = this.repositoryItemLookUpEdit2;
            this.reportFileLookUpEdit.EditWidth = 150;
            this.reportFileLookUpEdit.Id = 4;
            this.reportFileLookUpEdit.Name = "reportFileLookUpEdit";
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fileName", "Adı")});
            this.repositoryItemLookUpEdit2.DataSource = this.reportInfoBindingSource;
            this.repositoryItemLookUpEdit2.DisplayMember = "fileName";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.NullText = "";
            this.repositoryItemLookUpEdit2.ValueMember = "recId";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.DataSource = this.regionBindingSource1;
            this.repositoryItemLookUpEdit3.DisplayMember = "RegionCode";
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.NullText = "";
            this.repositoryItemLookUpEdit3.ValueMember = "RecId";
            // 
            // LangbarEditItem1
            // 
            this.LangbarEditItem1.Edit = this.repositoryItemRadioGroup1;
            this.LangbarEditItem1.EditValue = "Tur";
            this.LangbarEditItem1.EditWidth = 200;
            this.LangbarEditItem1.Id = 5;
            this.LangbarEditItem1.Name = "LangbarEditItem1";
            // 
            // repositoryItemRadioGroup1
            // 
            this.repositoryItemRadioGroup1.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Tur", "Tur"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Eng", "Eng"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Rus", "Rus"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Fle", "Fle"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Ger", "Ger")});
            this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // 
            // repositoryItemRadioGroup2
            // 
            this.repositoryItemRadioGroup2.Name = "repositoryItemRadioGroup2";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Edit = this.repositoryItemMemoEdit1;
            this.barEditItem1.Id = 6;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(780, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 560);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(780, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 560);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(780, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 560);
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Visible = false;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(0, 537);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(780, 23);
            this.marqueeProgressBarControl1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Text = "Tarih:";
            this.labelControl1.Location = new System.Drawing.Point(10, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 13);
            this.labelControl1.TabIndex = 0;
            // 
            // dateEdit1
            // 
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dateEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.dateEdit1.Location = new System.Drawing.Point(100, 10);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(112, 20);
            this.dateEdit1.TabIndex = 0;
            // 
            // dateEdit2
            // 
            this.dateEdit2.EditValue = null;
            this.dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dateEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.dateEdit2.Location = new System.Drawing.Point(218, 10);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Size = new System.Drawing.Size(112, 20);
            this.dateEdit2.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Text = "Otel:";
            this.labelControl2.Location = new System.Drawing.Point(10, 39);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(30, 13);
            this.labelControl2.TabIndex = 0;
            // 
            // searchLookUpEdit1
            // 
            this.searchLookUpEdit1.EditValue = null;
            this.searchLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.searchLookUpEdit1.Properties.DataSource = this.hotelBindingSource;
            this.searchLookUpEdit1.Properties.DisplayMember = "HotelName";
            this.searchLookUpEdit1.Properties.NullText = "";
            this.searchLookUpEdit1.Properties.ValueMember = "RecId";
            this.searchLookUpEdit1.Properties.View = this.searchLookUpEdit1View;
            this.searchLookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.searchLookUpEdit1_ButtonClick);
            this.searchLookUpEdit1.Location = new System.Drawing.Point(100, 36);
            this.searchLookUpEdit1.Name = "searchLookUpEdit1";
            this.searchLookUpEdit1.Size = new System.Drawing.Size(200, 20);
            this.searchLookUpEdit1.TabIndex = 0;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHotelCode, this.colHotelName});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colHotelCode
            // 
            this.colHotelCode.Caption = "Kodu";
            this.colHotelCode.FieldName = "HotelCode";
            this.colHotelCode.Name = "colHotelCode";
            this.colHotelCode.OptionsColumn.AllowEdit = false;
            this.colHotelCode.Visible = true;
            this.colHotelCode.VisibleIndex = 0;
            // 
            // colHotelName
            // 
            this.colHotelName.Caption = "Adı";
            this.colHotelName.FieldName = "HotelName";
            this.colHotelName.Name = "colHotelName";
            this.colHotelName.OptionsColumn.AllowEdit = false;
            this.colHotelName.Visible = true;
            this.colHotelName.VisibleIndex = 1;
            this.searchLookUpEdit1.EditValueChanged += new System.EventHandler(this.searchLookUpEdit1_EditValueChanged);
            // 
            // popupContainerEdit1
            // 
            this.popupContainerEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupContainerEdit1_ButtonClick);
            this.popupContainerEdit1.Location = new System.Drawing.Point(100, 36);
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Size = new System.Drawing.Size(200, 20);
            this.popupContainerEdit1.TabIndex = 0;
            // 
            // simpleButton3
            // 
            this.simpleButton3.Text = "...";
            this.simpleButton3.Visible = false;
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            this.simpleButton3.Location = new System.Drawing.Point(304, 36);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(26, 20);
            this.simpleButton3.TabIndex = 0;
            // 
            // labelControl26
            // 
            this.labelControl26.Text = "Otel Grubu:";
            this.labelControl26.Location = new System.Drawing.Point(10, 65);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(66, 13);
            this.labelControl26.TabIndex = 0;
            // 
            // otelformlookUpEdit
            // 
            this.otelformlookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.otelformlookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı")});
            this.otelformlookUpEdit.Properties.DataSource = this.otelformbindingSource1;
            this.otelformlookUpEdit.Properties.DisplayMember = "GroupCode";
            this.otelformlookUpEdit.Properties.NullText = "";
            this.otelformlookUpEdit.Properties.ValueMember = "RecId";
            this.otelformlookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.otelformlookUpEdit_ButtonClick);
            this.otelformlookUpEdit.Location = new System.Drawing.Point(100, 62);
            this.otelformlookUpEdit.Name = "otelformlookUpEdit";
            this.otelformlookUpEdit.Size = new System.Drawing.Size(230, 20);
            this.otelformlookUpEdit.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Text = "Operatör:";
            this.labelControl3.Location = new System.Drawing.Point(10, 91);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(54, 13);
            this.labelControl3.TabIndex = 0;
            // 
            // searchLookUpEdit2
            // 
            this.searchLookUpEdit2.EditValue = null;
            this.searchLookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.searchLookUpEdit2.Properties.DataSource = this.operatorBindingSource;
            this.searchLookUpEdit2.Properties.DisplayMember = "OperatorName";
            this.searchLookUpEdit2.Properties.NullText = "";
            this.searchLookUpEdit2.Properties.ValueMember = "RecId";
            this.searchLookUpEdit2.Properties.View = this.gridView1;
            this.searchLookUpEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.searchLookUpEdit2.Location = new System.Drawing.Point(100, 88);
            this.searchLookUpEdit2.Name = "searchLookUpEdit2";
            this.searchLookUpEdit2.Size = new System.Drawing.Size(230, 20);
            this.searchLookUpEdit2.TabIndex = 0;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOperatorCode, this.colOperatorName});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colOperatorCode
            // 
            this.colOperatorCode.Caption = "Kodu";
            this.colOperatorCode.FieldName = "OperatorCode";
            this.colOperatorCode.Name = "colOperatorCode";
            this.colOperatorCode.OptionsColumn.AllowEdit = false;
            this.colOperatorCode.Visible = true;
            this.colOperatorCode.VisibleIndex = 0;
            // 
            // colOperatorName
            // 
            this.colOperatorName.Caption = "Adı";
            this.colOperatorName.FieldName = "OperatorName";
            this.colOperatorName.Name = "colOperatorName";
            this.colOperatorName.OptionsColumn.AllowEdit = false;
            this.colOperatorName.Visible = true;
            this.colOperatorName.VisibleIndex = 1;
            // 
            // labelControl23
            // 
            this.labelControl23.Text = "Op. Grubu:";
            this.labelControl23.Location = new System.Drawing.Point(10, 117);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(60, 13);
            this.labelControl23.TabIndex = 0;
            // 
            // OpFormGroupsearchLookUpEdit13
            // 
            this.OpFormGroupsearchLookUpEdit13.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.OpFormGroupsearchLookUpEdit13.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı")});
            this.OpFormGroupsearchLookUpEdit13.Properties.DataSource = this.formGroupBindingSource1;
            this.OpFormGroupsearchLookUpEdit13.Properties.DisplayMember = "GroupCode";
            this.OpFormGroupsearchLookUpEdit13.Properties.NullText = "";
            this.OpFormGroupsearchLookUpEdit13.Properties.ValueMember = "RecId";
            this.OpFormGroupsearchLookUpEdit13.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.OpFormGroupsearchLookUpEdit13.Location = new System.Drawing.Point(100, 114);
            this.OpFormGroupsearchLookUpEdit13.Name = "OpFormGroupsearchLookUpEdit13";
            this.OpFormGroupsearchLookUpEdit13.Size = new System.Drawing.Size(230, 20);
            this.OpFormGroupsearchLookUpEdit13.TabIndex = 0;
            // 
            // labelControl4
            // 
            this.labelControl4.Text = "Ana Bölge:";
            this.labelControl4.Location = new System.Drawing.Point(10, 143);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 13);
            this.labelControl4.TabIndex = 0;
            // 
            // MainsearchLookUpEdit13
            // 
            this.MainsearchLookUpEdit13.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.MainsearchLookUpEdit13.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı")});
            this.MainsearchLookUpEdit13.Properties.DataSource = this.mainRegionBindingSource;
            this.MainsearchLookUpEdit13.Properties.DisplayMember = "Remark";
            this.MainsearchLookUpEdit13.Properties.NullText = "";
            this.MainsearchLookUpEdit13.Properties.ValueMember = "RecId";
            this.MainsearchLookUpEdit13.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.MainsearchLookUpEdit13.Location = new System.Drawing.Point(100, 140);
            this.MainsearchLookUpEdit13.Name = "MainsearchLookUpEdit13";
            this.MainsearchLookUpEdit13.Size = new System.Drawing.Size(230, 20);
            this.MainsearchLookUpEdit13.TabIndex = 0;
            // 
            // labelControl5
            // 
            this.labelControl5.Text = "Bölge:";
            this.labelControl5.Location = new System.Drawing.Point(10, 169);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(36, 13);
            this.labelControl5.TabIndex = 0;
            // 
            // RegionsearchLookUpEdit13
            // 
            this.RegionsearchLookUpEdit13.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.RegionsearchLookUpEdit13.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionName", "Adı")});
            this.RegionsearchLookUpEdit13.Properties.DataSource = this.regionBindingSource;
            this.RegionsearchLookUpEdit13.Properties.DisplayMember = "RegionName";
            this.RegionsearchLookUpEdit13.Properties.NullText = "";
            this.RegionsearchLookUpEdit13.Properties.ValueMember = "RecId";
            this.RegionsearchLookUpEdit13.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.RegionsearchLookUpEdit13.Location = new System.Drawing.Point(100, 166);
            this.RegionsearchLookUpEdit13.Name = "RegionsearchLookUpEdit13";
            this.RegionsearchLookUpEdit13.Size = new System.Drawing.Size(230, 20);
            this.RegionsearchLookUpEdit13.TabIndex = 0;
            // 
            // labelControl6
            // 
            this.labelControl6.Text = "Alt Bölge:";
            this.labelControl6.Location = new System.Drawing.Point(10, 195);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 13);
            this.labelControl6.TabIndex = 0;
            // 
            // SubRegionsearchLookUpEdit14
            // 
            this.SubRegionsearchLookUpEdit14.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.SubRegionsearchLookUpEdit14.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı")});
            this.SubRegionsearchLookUpEdit14.Properties.DataSource = this.subRegionBindingSource;
            this.SubRegionsearchLookUpEdit14.Properties.DisplayMember = "Remark";
            this.SubRegionsearchLookUpEdit14.Properties.NullText = "";
            this.SubRegionsearchLookUpEdit14.Properties.ValueMember = "RecId";
            this.SubRegionsearchLookUpEdit14.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.SubRegionsearchLookUpEdit14.Location = new System.Drawing.Point(100, 192);
            this.SubRegionsearchLookUpEdit14.Name = "SubRegionsearchLookUpEdit14";
            this.SubRegionsearchLookUpEdit14.Size = new System.Drawing.Size(230, 20);
            this.SubRegionsearchLookUpEdit14.TabIndex = 0;
            // 
            // labelControl21
            // 
            this.labelControl21.Text = "Bölge Grubu:";
            this.labelControl21.Location = new System.Drawing.Point(10, 221);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(72, 13);
            this.labelControl21.TabIndex = 0;
            // 
            // SubBolgeGrouplookUpEdit
            // 
            this.SubBolgeGrouplookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.SubBolgeGrouplookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı")});
            this.SubBolgeGrouplookUpEdit.Properties.DataSource = this.formGroupBindingSource;
            this.SubBolgeGrouplookUpEdit.Properties.DisplayMember = "GroupCode";
            this.SubBolgeGrouplookUpEdit.Properties.NullText = "";
            this.SubBolgeGrouplookUpEdit.Properties.ValueMember = "RecId";
            this.SubBolgeGrouplookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.SubBolgeGrouplookUpEdit.Location = new System.Drawing.Point(100, 218);
            this.SubBolgeGrouplookUpEdit.Name = "SubBolgeGrouplookUpEdit";
            this.SubBolgeGrouplookUpEdit.Size = new System.Drawing.Size(230, 20);
            this.SubBolgeGrouplookUpEdit.TabIndex = 0;
            // 
            // labelControl7
            // 
            this.labelControl7.Text = "Uçuş:";
            this.labelControl7.Location = new System.Drawing.Point(10, 247);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(30, 13);
            this.labelControl7.TabIndex = 0;
            // 
            // searchLookUpEdit5
            // 
            this.searchLookUpEdit5.EditValue = null;
            this.searchLookUpEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.searchLookUpEdit5.Properties.DataSource = this.flightBindingSource;
            this.searchLookUpEdit5.Properties.DisplayMember = "FlightCode";
            this.searchLookUpEdit5.Properties.NullText = "";
            this.searchLookUpEdit5.Properties.ValueMember = "RecId";
            this.searchLookUpEdit5.Properties.PopupView = this.gridView5;
            this.searchLookUpEdit5.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.searchLookUpEdit5.Location = new System.Drawing.Point(100, 244);
            this.searchLookUpEdit5.Name = "searchLookUpEdit5";
            this.searchLookUpEdit5.Size = new System.Drawing.Size(230, 20);
            this.searchLookUpEdit5.TabIndex = 0;
            // 
            // gridView5
            // 
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFlightCode1, this.colFromId, this.colToId, this.colLineInfo, this.colRoundTrip});
            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // colFlightCode1
            // 
            this.colFlightCode1.Caption = "Uçuş";
            this.colFlightCode1.FieldName = "FlightCode";
            this.colFlightCode1.Name = "colFlightCode1";
            this.colFlightCode1.OptionsColumn.AllowEdit = false;
            this.colFlightCode1.Visible = true;
            this.colFlightCode1.VisibleIndex = 0;
            // 
            // colFromId
            // 
            this.colFromId.Caption = "Nereden";
            this.colFromId.FieldName = "FromId";
            this.colFromId.Name = "colFromId";
            this.colFromId.OptionsColumn.AllowEdit = false;
            this.colFromId.Visible = true;
            this.colFromId.VisibleIndex = 1;
            this.colFromId.ColumnEdit = this.repositoryItemLookUpEdit3;
            // 
            // colToId
            // 
            this.colToId.Caption = "Nereye";
            this.colToId.FieldName = "ToId";
            this.colToId.Name = "colToId";
            this.colToId.OptionsColumn.AllowEdit = false;
            this.colToId.Visible = true;
            this.colToId.VisibleIndex = 2;
            this.colToId.ColumnEdit = this.repositoryItemLookUpEdit3;
            // 
            // colLineInfo
            // 
            this.colLineInfo.Caption = "Hat";
            this.colLineInfo.FieldName = "LineInfo";
            this.colLineInfo.Name = "colLineInfo";
            this.colLineInfo.OptionsColumn.AllowEdit = false;
            this.colLineInfo.Visible = true;
            this.colLineInfo.VisibleIndex = 3;
            // 
            // colRoundTrip
            // 
            this.colRoundTrip.Caption = "Yön";
            this.colRoundTrip.FieldName = "RoundTrip";
            this.colRoundTrip.Name = "colRoundTrip";
            this.colRoundTrip.OptionsColumn.AllowEdit = false;
            this.colRoundTrip.Visible = true;
            this.colRoundTrip.VisibleIndex = 4;
            // 
            // popupContainerEdit2
            // 
            this.popupContainerEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.popupContainerEdit2.Properties.PopupControl = this.popupContainerControl2;
            this.popupContainerEdit2.Visible = false;
            this.popupContainerEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupContainerEdit2_ButtonClick);
            this.popupContainerEdit2.Location = new System.Drawing.Point(100, 244);
            this.popupContainerEdit2.Name = "popupContainerEdit2";
            this.popupContainerEdit2.Size = new System.Drawing.Size(230, 20);
            this.popupContainerEdit2.TabIndex = 0;
            // 
            // labelControl8
            // 
            this.labelControl8.Text = "Buluşma Yeri:";
            this.labelControl8.Location = new System.Drawing.Point(10, 273);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(78, 13);
            this.labelControl8.TabIndex = 0;
            // 
            // searchLookUpEdit3
            // 
            this.searchLookUpEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.searchLookUpEdit3.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MeetingPlaceCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı")});
            this.searchLookUpEdit3.Properties.DataSource = this.meetingPlaceBindingSource;
            this.searchLookUpEdit3.Properties.DisplayMember = "MeetingPlaceCode";
            this.searchLookUpEdit3.Properties.NullText = "";
            this.searchLookUpEdit3.Properties.ValueMember = "RecId";
            this.searchLookUpEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.searchLookUpEdit3.Location = new System.Drawing.Point(100, 270);
            this.searchLookUpEdit3.Name = "searchLookUpEdit3";
            this.searchLookUpEdit3.Size = new System.Drawing.Size(230, 20);
            this.searchLookUpEdit3.TabIndex = 0;
            // 
            // labelControl9
            // 
            this.labelControl9.Text = "Rehber:";
            this.labelControl9.Location = new System.Drawing.Point(10, 299);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(42, 13);
            this.labelControl9.TabIndex = 0;
            // 
            // searchLookUpEdit7
            // 
            this.searchLookUpEdit7.EditValue = null;
            this.searchLookUpEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.searchLookUpEdit7.Properties.DataSource = this.guideBindingSource;
            this.searchLookUpEdit7.Properties.DisplayMember = "GuideName";
            this.searchLookUpEdit7.Properties.NullText = "";
            this.searchLookUpEdit7.Properties.ValueMember = "RecId";
            this.searchLookUpEdit7.Properties.PopupView = this.gridLookUpEdit1View;
            this.searchLookUpEdit7.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.searchLookUpEdit7.Location = new System.Drawing.Point(100, 296);
            this.searchLookUpEdit7.Name = "searchLookUpEdit7";
            this.searchLookUpEdit7.Size = new System.Drawing.Size(200, 20);
            this.searchLookUpEdit7.TabIndex = 0;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGuideCode, this.colGuideName});
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colGuideCode
            // 
            this.colGuideCode.Caption = "Kodu";
            this.colGuideCode.FieldName = "GuideCode";
            this.colGuideCode.Name = "colGuideCode";
            this.colGuideCode.OptionsColumn.AllowEdit = false;
            this.colGuideCode.Visible = true;
            this.colGuideCode.VisibleIndex = 0;
            // 
            // colGuideName
            // 
            this.colGuideName.Caption = "Adı";
            this.colGuideName.FieldName = "GuideName";
            this.colGuideName.Name = "colGuideName";
            this.colGuideName.OptionsColumn.AllowEdit = false;
            this.colGuideName.Visible = true;
            this.colGuideName.VisibleIndex = 1;
            // 
            // guidegruplookUpEdit
            // 
            this.guidegruplookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.guidegruplookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı")});
            this.guidegruplookUpEdit.Properties.DataSource = this.formGroupBindingSource4;
            this.guidegruplookUpEdit.Properties.DisplayMember = "GroupCode";
            this.guidegruplookUpEdit.Properties.NullText = "";
            this.guidegruplookUpEdit.Properties.ValueMember = "RecId";
            this.guidegruplookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.guidegruplookUpEdit_ButtonClick);
            this.guidegruplookUpEdit.Visible = false;
            this.guidegruplookUpEdit.Location = new System.Drawing.Point(100, 296);
            this.guidegruplookUpEdit.Name = "guidegruplookUpEdit";
            this.guidegruplookUpEdit.Size = new System.Drawing.Size(200, 20);
            this.guidegruplookUpEdit.TabIndex = 0;
            // 
            // simpleButton4
            // 
            this.simpleButton4.Text = "";
            this.simpleButton4.ImageOptions.Image = global::BelteTix.Properties.Resources.report;
            this.simpleButton4.Visible = false;
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            this.simpleButton4.Location = new System.Drawing.Point(304, 296);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(26, 20);
            this.simpleButton4.TabIndex = 0;
            // 
            // labelControl10
            // 
            this.labelControl10.Text = "Otel Rehberi:";
            this.labelControl10.Location = new System.Drawing.Point(10, 325);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(78, 13);
            this.labelControl10.TabIndex = 0;
            // 
            // searchLookUpEdit10
            // 
            this.searchLookUpEdit10.EditValue = null;
            this.searchLookUpEdit10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.searchLookUpEdit10.Properties.DataSource = this.guideBindingSource;
            this.searchLookUpEdit10.Properties.DisplayMember = "GuideName";
            this.searchLookUpEdit10.Properties.NullText = "";
            this.searchLookUpEdit10.Properties.ValueMember = "RecId";
            this.searchLookUpEdit10.Properties.PopupView = this.gridView4;
            this.searchLookUpEdit10.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.searchLookUpEdit10.Location = new System.Drawing.Point(100, 322);
            this.searchLookUpEdit10.Name = "searchLookUpEdit10";
            this.searchLookUpEdit10.Size = new System.Drawing.Size(230, 20);
            this.searchLookUpEdit10.TabIndex = 0;
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGuideCode1, this.colGuideName1});
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // colGuideCode1
            // 
            this.colGuideCode1.Caption = "Kodu";
            this.colGuideCode1.FieldName = "GuideCode";
            this.colGuideCode1.Name = "colGuideCode1";
            this.colGuideCode1.OptionsColumn.AllowEdit = false;
            this.colGuideCode1.Visible = true;
            this.colGuideCode1.VisibleIndex = 0;
            // 
            // colGuideName1
            // 
            this.colGuideName1.Caption = "Adı";
            this.colGuideName1.FieldName = "GuideName";
            this.colGuideName1.Name = "colGuideName1";
            this.colGuideName1.OptionsColumn.AllowEdit = false;
            this.colGuideName1.Visible = true;
            this.colGuideName1.VisibleIndex = 1;
            // 
            // labelControl11
            // 
            this.labelControl11.Text = "Şoför:";
            this.labelControl11.Location = new System.Drawing.Point(10, 351);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(36, 13);
            this.labelControl11.TabIndex = 0;
            // 
            // searchLookUpEdit8
            // 
            this.searchLookUpEdit8.EditValue = null;
            this.searchLookUpEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.searchLookUpEdit8.Properties.DataSource = this.driverBindingSource;
            this.searchLookUpEdit8.Properties.DisplayMember = "DriverName";
            this.searchLookUpEdit8.Properties.NullText = "";
            this.searchLookUpEdit8.Properties.ValueMember = "RecId";
            this.searchLookUpEdit8.Properties.PopupView = this.gridView2;
            this.searchLookUpEdit8.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.searchLookUpEdit8.Location = new System.Drawing.Point(100, 348);
            this.searchLookUpEdit8.Name = "searchLookUpEdit8";
            this.searchLookUpEdit8.Size = new System.Drawing.Size(230, 20);
            this.searchLookUpEdit8.TabIndex = 0;
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDriverCode, this.colDriverName});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // colDriverCode
            // 
            this.colDriverCode.Caption = "Kodu";
            this.colDriverCode.FieldName = "DriverCode";
            this.colDriverCode.Name = "colDriverCode";
            this.colDriverCode.OptionsColumn.AllowEdit = false;
            this.colDriverCode.Visible = true;
            this.colDriverCode.VisibleIndex = 0;
            // 
            // colDriverName
            // 
            this.colDriverName.Caption = "Adı";
            this.colDriverName.FieldName = "DriverName";
            this.colDriverName.Name = "colDriverName";
            this.colDriverName.OptionsColumn.AllowEdit = false;
            this.colDriverName.Visible = true;
            this.colDriverName.VisibleIndex = 1;
            // 
            // labelControl12
            // 
            this.labelControl12.Text = "Araç:";
            this.labelControl12.Location = new System.Drawing.Point(10, 377);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(30, 13);
            this.labelControl12.TabIndex = 0;
            // 
            // searchLookUpEdit9
            // 
            this.searchLookUpEdit9.EditValue = null;
            this.searchLookUpEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.searchLookUpEdit9.Properties.DataSource = this.vehicleBindingSource;
            this.searchLookUpEdit9.Properties.DisplayMember = "Plate";
            this.searchLookUpEdit9.Properties.NullText = "";
            this.searchLookUpEdit9.Properties.ValueMember = "RecId";
            this.searchLookUpEdit9.Properties.PopupView = this.gridView3;
            this.searchLookUpEdit9.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.searchLookUpEdit9.Location = new System.Drawing.Point(100, 374);
            this.searchLookUpEdit9.Name = "searchLookUpEdit9";
            this.searchLookUpEdit9.Size = new System.Drawing.Size(230, 20);
            this.searchLookUpEdit9.TabIndex = 0;
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode, this.colPlate, this.colMark, this.colModel, this.colCapacity});
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // colCode
            // 
            this.colCode.Caption = "Kodu";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.OptionsColumn.AllowEdit = false;
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 0;
            // 
            // colPlate
            // 
            this.colPlate.Caption = "Plaka";
            this.colPlate.FieldName = "Plate";
            this.colPlate.Name = "colPlate";
            this.colPlate.OptionsColumn.AllowEdit = false;
            this.colPlate.Visible = true;
            this.colPlate.VisibleIndex = 1;
            // 
            // colMark
            // 
            this.colMark.Caption = "Marka";
            this.colMark.FieldName = "Mark";
            this.colMark.Name = "colMark";
            this.colMark.OptionsColumn.AllowEdit = false;
            this.colMark.Visible = true;
            this.colMark.VisibleIndex = 2;
            // 
            // colModel
            // 
            this.colModel.Caption = "Model";
            this.colModel.FieldName = "Model";
            this.colModel.Name = "colModel";
            this.colModel.OptionsColumn.AllowEdit = false;
            this.colModel.Visible = true;
            this.colModel.VisibleIndex = 3;
            // 
            // colCapacity
            // 
            this.colCapacity.Caption = "Kapasite";
            this.colCapacity.FieldName = "Capacity";
            this.colCapacity.Name = "colCapacity";
            this.colCapacity.OptionsColumn.AllowEdit = false;
            this.colCapacity.Visible = true;
            this.colCapacity.VisibleIndex = 4;
            // 
            // labelControl15
            // 
            this.labelControl15.Text = "Hizmet Tipi:";
            this.labelControl15.Location = new System.Drawing.Point(10, 403);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(72, 13);
            this.labelControl15.TabIndex = 0;
            // 
            // searchLookUpEdit6
            // 
            this.searchLookUpEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.searchLookUpEdit6.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Adı")});
            this.searchLookUpEdit6.Properties.DataSource = this.serviceTypeBindingSource;
            this.searchLookUpEdit6.Properties.DisplayMember = "Name";
            this.searchLookUpEdit6.Properties.NullText = "";
            this.searchLookUpEdit6.Properties.ValueMember = "RecId";
            this.searchLookUpEdit6.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.searchLookUpEdit6.Location = new System.Drawing.Point(100, 400);
            this.searchLookUpEdit6.Name = "searchLookUpEdit6";
            this.searchLookUpEdit6.Size = new System.Drawing.Size(230, 20);
            this.searchLookUpEdit6.TabIndex = 0;
            // 
            // labelControl16
            // 
            this.labelControl16.Text = "Hava Alanı:";
            this.labelControl16.Location = new System.Drawing.Point(10, 429);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(66, 13);
            this.labelControl16.TabIndex = 0;
            // 
            // searchLookUpEdit4
            // 
            this.searchLookUpEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.searchLookUpEdit4.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionName", "Adı")});
            this.searchLookUpEdit4.Properties.DataSource = this.regionBindingSource1;
            this.searchLookUpEdit4.Properties.DisplayMember = "RegionName";
            this.searchLookUpEdit4.Properties.NullText = "";
            this.searchLookUpEdit4.Properties.ValueMember = "RecId";
            this.searchLookUpEdit4.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.searchLookUpEdit4.Location = new System.Drawing.Point(100, 426);
            this.searchLookUpEdit4.Name = "searchLookUpEdit4";
            this.searchLookUpEdit4.Size = new System.Drawing.Size(230, 20);
            this.searchLookUpEdit4.TabIndex = 0;
            // 
            // labelControl14
            // 
            this.labelControl14.Text = "Voucher:";
            this.labelControl14.Location = new System.Drawing.Point(360, 13);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(48, 13);
            this.labelControl14.TabIndex = 0;
            // 
            // VouchertextEdit1
            // 
            this.VouchertextEdit1.Location = new System.Drawing.Point(460, 10);
            this.VouchertextEdit1.Name = "VouchertextEdit1";
            this.VouchertextEdit1.Size = new System.Drawing.Size(300, 20);
            this.VouchertextEdit1.TabIndex = 0;
            // 
            // labelControl18
            // 
            this.labelControl18.Text = "Grup Kodu:";
            this.labelControl18.Location = new System.Drawing.Point(360, 39);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(60, 13);
            this.labelControl18.TabIndex = 0;
            // 
            // GrupCodetextEdit3
            // 
            this.GrupCodetextEdit3.Location = new System.Drawing.Point(460, 36);
            this.GrupCodetextEdit3.Name = "GrupCodetextEdit3";
            this.GrupCodetextEdit3.Size = new System.Drawing.Size(300, 20);
            this.GrupCodetextEdit3.TabIndex = 0;
            // 
            // grupkodubegintextEdit
            // 
            this.grupkodubegintextEdit.Visible = false;
            this.grupkodubegintextEdit.Location = new System.Drawing.Point(460, 36);
            this.grupkodubegintextEdit.Name = "grupkodubegintextEdit";
            this.grupkodubegintextEdit.Size = new System.Drawing.Size(145, 20);
            this.grupkodubegintextEdit.TabIndex = 0;
            // 
            // grupkoduendtextEdit
            // 
            this.grupkoduendtextEdit.Visible = false;
            this.grupkoduendtextEdit.Location = new System.Drawing.Point(615, 36);
            this.grupkoduendtextEdit.Name = "grupkoduendtextEdit";
            this.grupkoduendtextEdit.Size = new System.Drawing.Size(145, 20);
            this.grupkoduendtextEdit.TabIndex = 0;
            // 
            // labelControl19
            // 
            this.labelControl19.Text = "Hava Limanı:";
            this.labelControl19.Location = new System.Drawing.Point(360, 65);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(72, 13);
            this.labelControl19.TabIndex = 0;
            // 
            // HavaLimanitextEdit4
            // 
            this.HavaLimanitextEdit4.Location = new System.Drawing.Point(460, 62);
            this.HavaLimanitextEdit4.Name = "HavaLimanitextEdit4";
            this.HavaLimanitextEdit4.Size = new System.Drawing.Size(300, 20);
            this.HavaLimanitextEdit4.TabIndex = 0;
            // 
            // labelControl24
            // 
            this.labelControl24.Text = "Görev Kodu:";
            this.labelControl24.Location = new System.Drawing.Point(360, 91);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(66, 13);
            this.labelControl24.TabIndex = 0;
            // 
            // DutytextEdit1
            // 
            this.DutytextEdit1.Location = new System.Drawing.Point(460, 88);
            this.DutytextEdit1.Name = "DutytextEdit1";
            this.DutytextEdit1.Size = new System.Drawing.Size(300, 20);
            this.DutytextEdit1.TabIndex = 0;
            // 
            // labelControl17
            // 
            this.labelControl17.Text = "Uçuş Saati:";
            this.labelControl17.Location = new System.Drawing.Point(360, 117);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(66, 13);
            this.labelControl17.TabIndex = 0;
            // 
            // Ftime1textEdit1
            // 
            this.Ftime1textEdit1.EditValue = null;
            this.Ftime1textEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.Ftime1textEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.Ftime1textEdit1.Location = new System.Drawing.Point(460, 114);
            this.Ftime1textEdit1.Name = "Ftime1textEdit1";
            this.Ftime1textEdit1.Size = new System.Drawing.Size(145, 20);
            this.Ftime1textEdit1.TabIndex = 0;
            // 
            // Ftime2textEdit2
            // 
            this.Ftime2textEdit2.EditValue = null;
            this.Ftime2textEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.Ftime2textEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.Ftime2textEdit2.Location = new System.Drawing.Point(615, 114);
            this.Ftime2textEdit2.Name = "Ftime2textEdit2";
            this.Ftime2textEdit2.Size = new System.Drawing.Size(145, 20);
            this.Ftime2textEdit2.TabIndex = 0;
            this.Ftime1textEdit1.Properties.DisplayFormat.FormatString = "HH:mm";
            this.Ftime1textEdit1.Properties.EditFormat.FormatString = "HH:mm";
            this.Ftime1textEdit1.Properties.Mask.EditMask = "HH:mm";
            this.Ftime2textEdit2.Properties.DisplayFormat.FormatString = "HH:mm";
            this.Ftime2textEdit2.Properties.EditFormat.FormatString = "HH:mm";
            this.Ftime2textEdit2.Properties.Mask.EditMask = "HH:mm";
            // 
            // UcuslabelControl22
            // 
            this.UcuslabelControl22.Text = "Uçuş Durumu:";
            this.UcuslabelControl22.Visible = false;
            this.UcuslabelControl22.Location = new System.Drawing.Point(360, 143);
            this.UcuslabelControl22.Name = "UcuslabelControl22";
            this.UcuslabelControl22.Size = new System.Drawing.Size(72, 13);
            this.UcuslabelControl22.TabIndex = 0;
            // 
            // UcuscomboBoxEdit1
            // 
            this.UcuscomboBoxEdit1.EditValue = "Hepsi";
            this.UcuscomboBoxEdit1.Properties.Items.AddRange(new object[] {
            "Hepsi",
            "İnenler",
            "İnmeyenler"});
            this.UcuscomboBoxEdit1.Visible = false;
            this.UcuscomboBoxEdit1.Location = new System.Drawing.Point(460, 140);
            this.UcuscomboBoxEdit1.Name = "UcuscomboBoxEdit1";
            this.UcuscomboBoxEdit1.Size = new System.Drawing.Size(300, 20);
            this.UcuscomboBoxEdit1.TabIndex = 0;
            // 
            // labelControl25
            // 
            this.labelControl25.Text = "Uçuş Firması:";
            this.labelControl25.Location = new System.Drawing.Point(360, 169);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(78, 13);
            this.labelControl25.TabIndex = 0;
            // 
            // gridLookUpEdit1
            // 
            this.gridLookUpEdit1.EditValue = null;
            this.gridLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.gridLookUpEdit1.Properties.DataSource = this.companySource;
            this.gridLookUpEdit1.Properties.DisplayMember = "Name";
            this.gridLookUpEdit1.Properties.NullText = "";
            this.gridLookUpEdit1.Properties.ValueMember = "RecId";
            this.gridLookUpEdit1.Properties.PopupView = this.gridView8;
            this.gridLookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.gridLookUpEdit1.Location = new System.Drawing.Point(460, 166);
            this.gridLookUpEdit1.Name = "gridLookUpEdit1";
            this.gridLookUpEdit1.Size = new System.Drawing.Size(300, 20);
            this.gridLookUpEdit1.TabIndex = 0;
            // 
            // gridView8
            // 
            this.gridView8.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn11, this.colRemark1});
            this.gridView8.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView8.Name = "gridView8";
            this.gridView8.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView8.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Kodu";
            this.gridColumn11.FieldName = "Code";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 0;
            // 
            // colRemark1
            // 
            this.colRemark1.Caption = "Adı";
            this.colRemark1.FieldName = "Name";
            this.colRemark1.Name = "colRemark1";
            this.colRemark1.OptionsColumn.AllowEdit = false;
            this.colRemark1.Visible = true;
            this.colRemark1.VisibleIndex = 1;
            // 
            // labelControl22
            // 
            this.labelControl22.Text = "Transfer:";
            this.labelControl22.Location = new System.Drawing.Point(360, 197);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(54, 13);
            this.labelControl22.TabIndex = 0;
            // 
            // rdTransferTypeSelection
            // 
            this.rdTransferTypeSelection.EditValue = 0;
            this.rdTransferTypeSelection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Geliş"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Dönüş"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Hepsi")});
            this.rdTransferTypeSelection.Location = new System.Drawing.Point(460, 192);
            this.rdTransferTypeSelection.Name = "rdTransferTypeSelection";
            this.rdTransferTypeSelection.Size = new System.Drawing.Size(300, 24);
            this.rdTransferTypeSelection.TabIndex = 0;
            this.rdTransferTypeSelection.Properties.Items[2].Enabled = false;
            // 
            // labelControl13
            // 
            this.labelControl13.Text = "Hizmet:";
            this.labelControl13.Location = new System.Drawing.Point(360, 225);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(42, 13);
            this.labelControl13.TabIndex = 0;
            // 
            // rdServiceTypeSelection
            // 
            this.rdServiceTypeSelection.EditValue = 1;
            this.rdServiceTypeSelection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Rezervasyon"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Hepsi"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Sadece Transfer")});
            this.rdServiceTypeSelection.Location = new System.Drawing.Point(460, 220);
            this.rdServiceTypeSelection.Name = "rdServiceTypeSelection";
            this.rdServiceTypeSelection.Size = new System.Drawing.Size(300, 24);
            this.rdServiceTypeSelection.TabIndex = 0;
            // 
            // rdVehicleSelection
            // 
            this.rdVehicleSelection.EditValue = 2;
            this.rdVehicleSelection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Araçlı"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Araçsız"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Hepsi")});
            this.rdVehicleSelection.Visible = false;
            this.rdVehicleSelection.Location = new System.Drawing.Point(460, 248);
            this.rdVehicleSelection.Name = "rdVehicleSelection";
            this.rdVehicleSelection.Size = new System.Drawing.Size(300, 24);
            this.rdVehicleSelection.TabIndex = 0;
            // 
            // rdFormatSelection
            // 
            this.rdFormatSelection.EditValue = 0;
            this.rdFormatSelection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Format 1"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Format 2")});
            this.rdFormatSelection.Visible = false;
            this.rdFormatSelection.Location = new System.Drawing.Point(460, 276);
            this.rdFormatSelection.Name = "rdFormatSelection";
            this.rdFormatSelection.Size = new System.Drawing.Size(300, 24);
            this.rdFormatSelection.TabIndex = 0;
            // 
            // PrintTyperadioGroup2
            // 
            this.PrintTyperadioGroup2.EditValue = 0;
            this.PrintTyperadioGroup2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Önizleme"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Yazıcı"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Email"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Faks"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(4, "Otomatik Email")});
            this.PrintTyperadioGroup2.SelectedIndexChanged += new System.EventHandler(this.radioGroup2_SelectedIndexChanged);
            this.PrintTyperadioGroup2.Location = new System.Drawing.Point(360, 304);
            this.PrintTyperadioGroup2.Name = "PrintTyperadioGroup2";
            this.PrintTyperadioGroup2.Size = new System.Drawing.Size(400, 24);
            this.PrintTyperadioGroup2.TabIndex = 0;
            // 
            // LogocheckEdit1
            // 
            this.LogocheckEdit1.Properties.Caption = "Logo Çıksın";
            this.LogocheckEdit1.CheckedChanged += new System.EventHandler(this.LogocheckEdit1_CheckedChanged);
            this.LogocheckEdit1.Location = new System.Drawing.Point(360, 334);
            this.LogocheckEdit1.Name = "LogocheckEdit1";
            this.LogocheckEdit1.Size = new System.Drawing.Size(195, 20);
            this.LogocheckEdit1.TabIndex = 0;
            // 
            // checkEditOpLogo
            // 
            this.checkEditOpLogo.Properties.Caption = "Operatör Logosu Çıksın";
            this.checkEditOpLogo.CheckedChanged += new System.EventHandler(this.checkEditOpLogo_CheckedChanged);
            this.checkEditOpLogo.Location = new System.Drawing.Point(560, 334);
            this.checkEditOpLogo.Name = "checkEditOpLogo";
            this.checkEditOpLogo.Size = new System.Drawing.Size(195, 20);
            this.checkEditOpLogo.TabIndex = 0;
            // 
            // checkEdit1
            // 
            this.checkEdit1.Properties.Caption = "Detaylı Liste";
            this.checkEdit1.Visible = false;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            this.checkEdit1.Location = new System.Drawing.Point(360, 356);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Size = new System.Drawing.Size(195, 20);
            this.checkEdit1.TabIndex = 0;
            // 
            // OzetcheckEdit1
            // 
            this.OzetcheckEdit1.Properties.Caption = "Özet";
            this.OzetcheckEdit1.Visible = false;
            this.OzetcheckEdit1.Location = new System.Drawing.Point(560, 356);
            this.OzetcheckEdit1.Name = "OzetcheckEdit1";
            this.OzetcheckEdit1.Size = new System.Drawing.Size(195, 20);
            this.OzetcheckEdit1.TabIndex = 0;
            // 
            // driverCheckEdit
            // 
            this.driverCheckEdit.Properties.Caption = "Şoför Bilgisi";
            this.driverCheckEdit.Visible = false;
            this.driverCheckEdit.Location = new System.Drawing.Point(360, 378);
            this.driverCheckEdit.Name = "driverCheckEdit";
            this.driverCheckEdit.Size = new System.Drawing.Size(195, 20);
            this.driverCheckEdit.TabIndex = 0;
            // 
            // UseOperationEmail
            // 
            this.UseOperationEmail.Properties.Caption = "Operasyon Mail Adresi";
            this.UseOperationEmail.Visible = false;
            this.UseOperationEmail.Location = new System.Drawing.Point(560, 378);
            this.UseOperationEmail.Name = "UseOperationEmail";
            this.UseOperationEmail.Size = new System.Drawing.Size(195, 20);
            this.UseOperationEmail.TabIndex = 0;
            // 
            // checkEdit2
            // 
            this.checkEdit2.Properties.Caption = "Uçuş Bilgisi";
            this.checkEdit2.Visible = false;
            this.checkEdit2.Location = new System.Drawing.Point(360, 400);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Size = new System.Drawing.Size(195, 20);
            this.checkEdit2.TabIndex = 0;
            // 
            // checkEdit3
            // 
            this.checkEdit3.Properties.Caption = "Otel Bilgisi";
            this.checkEdit3.Visible = false;
            this.checkEdit3.Location = new System.Drawing.Point(560, 400);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Size = new System.Drawing.Size(195, 20);
            this.checkEdit3.TabIndex = 0;
            // 
            // checkEdit4
            // 
            this.checkEdit4.Properties.Caption = "Araç Bilgisi";
            this.checkEdit4.Visible = false;
            this.checkEdit4.Location = new System.Drawing.Point(360, 422);
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Size = new System.Drawing.Size(195, 20);
            this.checkEdit4.TabIndex = 0;
            // 
            // checkEdit5
            // 
            this.checkEdit5.Properties.Caption = "Rehber Bilgisi";
            this.checkEdit5.Visible = false;
            this.checkEdit5.Location = new System.Drawing.Point(560, 422);
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Size = new System.Drawing.Size(195, 20);
            this.checkEdit5.TabIndex = 0;
            // 
            // checkEdit6
            // 
            this.checkEdit6.Properties.Caption = "Telefon";
            this.checkEdit6.Visible = false;
            this.checkEdit6.Location = new System.Drawing.Point(360, 444);
            this.checkEdit6.Name = "checkEdit6";
            this.checkEdit6.Size = new System.Drawing.Size(195, 20);
            this.checkEdit6.TabIndex = 0;
            // 
            // checkEdit7
            // 
            this.checkEdit7.Properties.Caption = "Notlar";
            this.checkEdit7.Visible = false;
            this.checkEdit7.Location = new System.Drawing.Point(560, 444);
            this.checkEdit7.Name = "checkEdit7";
            this.checkEdit7.Size = new System.Drawing.Size(195, 20);
            this.checkEdit7.TabIndex = 0;
            // 
            // CHangeTransferTypeLocation
            // 
            this.CHangeTransferTypeLocation.Properties.Caption = "Transfer Tipi Yanda";
            this.CHangeTransferTypeLocation.Visible = false;
            this.CHangeTransferTypeLocation.Location = new System.Drawing.Point(360, 466);
            this.CHangeTransferTypeLocation.Name = "CHangeTransferTypeLocation";
            this.CHangeTransferTypeLocation.Size = new System.Drawing.Size(195, 20);
            this.CHangeTransferTypeLocation.TabIndex = 0;
            // 
            // lblMailHeader
            // 
            this.lblMailHeader.Text = "Mail Başlığı:";
            this.lblMailHeader.Visible = false;
            this.lblMailHeader.Location = new System.Drawing.Point(360, 495);
            this.lblMailHeader.Name = "lblMailHeader";
            this.lblMailHeader.Size = new System.Drawing.Size(78, 13);
            this.lblMailHeader.TabIndex = 0;
            // 
            // txtMailHeader
            // 
            this.txtMailHeader.Visible = false;
            this.txtMailHeader.Location = new System.Drawing.Point(460, 492);
            this.txtMailHeader.Name = "txtMailHeader";
            this.txtMailHeader.Size = new System.Drawing.Size(300, 20);
            this.txtMailHeader.TabIndex = 0;
            // 
            // ce_CC
            // 
            this.ce_CC.Properties.Caption = "CC";
            this.ce_CC.Visible = false;
            this.ce_CC.Location = new System.Drawing.Point(360, 518);
            this.ce_CC.Name = "ce_CC";
            this.ce_CC.Size = new System.Drawing.Size(95, 20);
            this.ce_CC.TabIndex = 0;
            // 
            // te_CCMail
            // 
            this.te_CCMail.Visible = false;
            this.te_CCMail.Location = new System.Drawing.Point(460, 518);
            this.te_CCMail.Name = "te_CCMail";
            this.te_CCMail.Size = new System.Drawing.Size(300, 20);
            this.te_CCMail.TabIndex = 0;
            // 
            // ce_guide
            // 
            this.ce_guide.Properties.Caption = "Rehbere CC";
            this.ce_guide.Visible = false;
            this.ce_guide.Location = new System.Drawing.Point(360, 542);
            this.ce_guide.Name = "ce_guide";
            this.ce_guide.Size = new System.Drawing.Size(200, 20);
            this.ce_guide.TabIndex = 0;
            // 
            // labelControl20
            // 
            this.labelControl20.Text = "Not:";
            this.labelControl20.Location = new System.Drawing.Point(10, 459);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(24, 13);
            this.labelControl20.TabIndex = 0;
            // 
            // NotesmemoEdit1
            // 
            this.NotesmemoEdit1.Location = new System.Drawing.Point(100, 456);
            this.NotesmemoEdit1.Name = "NotesmemoEdit1";
            this.NotesmemoEdit1.Size = new System.Drawing.Size(210, 50);
            this.NotesmemoEdit1.TabIndex = 0;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Text = "...";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.simpleButton1.Location = new System.Drawing.Point(314, 456);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(26, 20);
            this.simpleButton1.TabIndex = 0;
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.gridControl1);
            this.popupContainerControl1.Controls.Add(this.panelControl1);
            this.popupContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(300, 300);
            this.popupContainerControl1.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.searchControl1);
            this.panelControl1.Controls.Add(this.simpleButton2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(300, 30);
            this.panelControl1.TabIndex = 0;
            // 
            // searchControl1
            // 
            this.searchControl1.Client = this.gridControl1;
            this.searchControl1.Location = new System.Drawing.Point(4, 5);
            this.searchControl1.Name = "searchControl1";
            this.searchControl1.Size = new System.Drawing.Size(210, 20);
            this.searchControl1.TabIndex = 0;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Text = "Tamam";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            this.simpleButton2.Location = new System.Drawing.Point(220, 5);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 20);
            this.simpleButton2.TabIndex = 0;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = null;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView6;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView6});
            this.gridControl1.Location = new System.Drawing.Point(0, 30);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(300, 270);
            this.gridControl1.TabIndex = 0;
            // 
            // gridView6
            // 
            this.gridView6.GridControl = this.gridControl1;
            this.gridView6.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            this.gridView6.OptionsView.ShowAutoFilterRow = true;
            // 
            // popupContainerControl2
            // 
            this.popupContainerControl2.Controls.Add(this.gridControl3);
            this.popupContainerControl2.Controls.Add(this.panelControl2);
            this.popupContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.popupContainerControl2.Name = "popupContainerControl2";
            this.popupContainerControl2.Size = new System.Drawing.Size(300, 300);
            this.popupContainerControl2.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.searchControl2);
            this.panelControl2.Controls.Add(this.simpleButton5);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(300, 30);
            this.panelControl2.TabIndex = 0;
            // 
            // searchControl2
            // 
            this.searchControl2.Client = this.gridControl3;
            this.searchControl2.Location = new System.Drawing.Point(4, 5);
            this.searchControl2.Name = "searchControl2";
            this.searchControl2.Size = new System.Drawing.Size(210, 20);
            this.searchControl2.TabIndex = 0;
            // 
            // simpleButton5
            // 
            this.simpleButton5.Text = "Tamam";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            this.simpleButton5.Location = new System.Drawing.Point(220, 5);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(75, 20);
            this.simpleButton5.TabIndex = 0;
            // 
            // gridControl3
            // 
            this.gridControl3.DataSource = null;
            this.gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl3.MainView = this.gridView9;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView9});
            this.gridControl3.Location = new System.Drawing.Point(0, 30);
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.Size = new System.Drawing.Size(300, 270);
            this.gridControl3.TabIndex = 0;
            // 
            // gridView9
            // 
            this.gridView9.GridControl = this.gridControl3;
            this.gridView9.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView9.Name = "gridView9";
            this.gridView9.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView9.OptionsView.ShowGroupPanel = false;
            this.gridView9.OptionsView.ShowAutoFilterRow = true;
            // 
            // _014_TransferInfoFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 586);
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.dateEdit2);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.searchLookUpEdit1);
            this.Controls.Add(this.popupContainerEdit1);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.labelControl26);
            this.Controls.Add(this.otelformlookUpEdit);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.searchLookUpEdit2);
            this.Controls.Add(this.labelControl23);
            this.Controls.Add(this.OpFormGroupsearchLookUpEdit13);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.MainsearchLookUpEdit13);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.RegionsearchLookUpEdit13);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.SubRegionsearchLookUpEdit14);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.SubBolgeGrouplookUpEdit);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.searchLookUpEdit5);
            this.Controls.Add(this.popupContainerEdit2);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.searchLookUpEdit3);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.searchLookUpEdit7);
            this.Controls.Add(this.guidegruplookUpEdit);
            this.Controls.Add(this.simpleButton4);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.searchLookUpEdit10);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.searchLookUpEdit8);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.searchLookUpEdit9);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.searchLookUpEdit6);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.searchLookUpEdit4);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.VouchertextEdit1);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.GrupCodetextEdit3);
            this.Controls.Add(this.grupkodubegintextEdit);
            this.Controls.Add(this.grupkoduendtextEdit);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.HavaLimanitextEdit4);
            this.Controls.Add(this.labelControl24);
            this.Controls.Add(this.DutytextEdit1);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.Ftime1textEdit1);
            this.Controls.Add(this.Ftime2textEdit2);
            this.Controls.Add(this.UcuslabelControl22);
            this.Controls.Add(this.UcuscomboBoxEdit1);
            this.Controls.Add(this.labelControl25);
            this.Controls.Add(this.gridLookUpEdit1);
            this.Controls.Add(this.labelControl22);
            this.Controls.Add(this.rdTransferTypeSelection);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.rdServiceTypeSelection);
            this.Controls.Add(this.rdVehicleSelection);
            this.Controls.Add(this.rdFormatSelection);
            this.Controls.Add(this.PrintTyperadioGroup2);
            this.Controls.Add(this.LogocheckEdit1);
            this.Controls.Add(this.checkEditOpLogo);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.OzetcheckEdit1);
            this.Controls.Add(this.driverCheckEdit);
            this.Controls.Add(this.UseOperationEmail);
            this.Controls.Add(this.checkEdit2);
            this.Controls.Add(this.checkEdit3);
            this.Controls.Add(this.checkEdit4);
            this.Controls.Add(this.checkEdit5);
            this.Controls.Add(this.checkEdit6);
            this.Controls.Add(this.checkEdit7);
            this.Controls.Add(this.CHangeTransferTypeLocation);
            this.Controls.Add(this.lblMailHeader);
            this.Controls.Add(this.txtMailHeader);
            this.Controls.Add(this.ce_CC);
            this.Controls.Add(this.te_CCMail);
            this.Controls.Add(this.ce_guide);
            this.Controls.Add(this.labelControl20);
            this.Controls.Add(this.NotesmemoEdit1);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.popupContainerControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_014_TransferInfoFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transfer Listesi";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._014_TransferInfoFilter_FormClosing);
            this.Load += new System.EventHandler(this._014_TransferInfoFilter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
