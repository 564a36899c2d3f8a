namespace BelteTix.Reports
{
    partial class _018_ProformaFilter
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ResStSource = new System.Windows.Forms.BindingSource(this.components);
            this.HotelConfirmeSource = new System.Windows.Forms.BindingSource(this.components);
            this.marketBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.seasonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.boardBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.@get = new DevExpress.XtraBars.BarButtonItem();
            this.edit = new DevExpress.XtraBars.BarButtonItem();
            this.close = new DevExpress.XtraBars.BarButtonItem();
            this.refresh = new DevExpress.XtraBars.BarButtonItem();
            this.reportFileLookUpEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.LangbarEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkedComboBoxEdit1 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.ParamradioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.OpLogocheckEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.te_Remark = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.radioGroup2 = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.OtelsearchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHotelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHotelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OtelGrouplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.OperatorsearchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOperatorCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OperatorGrouplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.ciBeg = new DevExpress.XtraEditors.DateEdit();
            this.CiEnd = new DevExpress.XtraEditors.DateEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.coBeg = new DevExpress.XtraEditors.DateEdit();
            this.coEnd = new DevExpress.XtraEditors.DateEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.CurrsearchLookUpEdit2 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // reportInfoBindingSource
            // 
            this.reportInfoBindingSource.DataSource = typeof(BelteTix.Data.ReportInfo);
            // 
            // operatorBindingSource
            // 
            this.operatorBindingSource.DataSource = typeof(BelteTix.Data.Operator);
            // 
            // formGroupBindingSource
            // 
            this.formGroupBindingSource.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // hotelBindingSource
            // 
            this.hotelBindingSource.DataSource = typeof(BelteTix.Data.Hotel);
            // 
            // ResStSource
            // 
            this.ResStSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // HotelConfirmeSource
            // 
            this.HotelConfirmeSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // marketBindingSource
            // 
            this.marketBindingSource.DataSource = typeof(BelteTix.Data.Market);
            // 
            // currencyBindingSource
            // 
            this.currencyBindingSource.DataSource = typeof(BelteTix.Data.Currency);
            // 
            // seasonBindingSource
            // 
            this.seasonBindingSource.DataSource = typeof(BelteTix.Data.Season);
            // 
            // boardBindingSource
            // 
            this.boardBindingSource.DataSource = typeof(BelteTix.Data.Board);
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
            this.@get,
            this.edit,
            this.refresh,
            this.close,
            this.reportFileLookUpEdit,
            this.LangbarEditItem1});
            this.barManager1.MaxItemId = 6;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemRadioGroup1,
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
            new DevExpress.XtraBars.LinkPersistInfo(this.@get, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.edit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.close, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.refresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.reportFileLookUpEdit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.LangbarEditItem1)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // get
            // 
            this.@get.Caption = "Getir";
            this.@get.Id = 0;
            this.@get.ImageOptions.Image = global::BelteTix.Properties.Resources.accept;
            this.@get.Name = "get";
            this.@get.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Getir);
            // 
            // edit
            // 
            this.edit.Caption = "Düzeltme";
            this.edit.Id = 1;
            this.edit.ImageOptions.Image = global::BelteTix.Properties.Resources.report_edit;
            this.edit.Name = "edit";
            this.edit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Duzelt);
            // 
            // close
            // 
            this.close.Caption = "Vazgeç";
            this.close.Id = 2;
            this.close.ImageOptions.Image = global::BelteTix.Properties.Resources.cancel;
            this.close.Name = "close";
            this.close.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Kapat);
            // 
            // refresh
            // 
            this.refresh.Caption = "Yenile";
            this.refresh.Id = 3;
            this.refresh.ImageOptions.Image = global::BelteTix.Properties.Resources.action_refresh_blue;
            this.refresh.Name = "refresh";
            this.refresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Yenile);
            // 
            // reportFileLookUpEdit
            // 
            this.reportFileLookUpEdit.Edit = this.repositoryItemLookUpEdit1;
            this.reportFileLookUpEdit.EditWidth = 150;
            this.reportFileLookUpEdit.Id = 4;
            this.reportFileLookUpEdit.Name = "reportFileLookUpEdit";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fileName", "Adı")});
            this.repositoryItemLookUpEdit1.DataSource = this.reportInfoBindingSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "fileName";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = "recId";
            // 
            // LangbarEditItem1
            // 
            this.LangbarEditItem1.Edit = this.repositoryItemRadioGroup1;
            this.LangbarEditItem1.EditValue = "Tur";
            this.LangbarEditItem1.EditWidth = 150;
            this.LangbarEditItem1.Id = 5;
            this.LangbarEditItem1.Name = "LangbarEditItem1";
            // 
            // repositoryItemRadioGroup1
            // 
            this.repositoryItemRadioGroup1.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Tur", "Tur"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Eng", "Eng"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Rus", "Rus")});
            this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(505, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 477);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(505, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 477);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(505, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 477);
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(0, 454);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(505, 23);
            this.marqueeProgressBarControl1.TabIndex = 20;
            this.marqueeProgressBarControl1.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 13);
            this.labelControl1.Text = "Bölümler:";
            // 
            // checkedComboBoxEdit1
            // 
            this.checkedComboBoxEdit1.EditValue = "0, 1, 2, 3, 4";
            this.checkedComboBoxEdit1.MenuManager = this.barManager1;
            this.checkedComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEdit1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("0", "Otel Başlığı", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("1", "Misafirler", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("2", "Hizmetler", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("3", "Döviz Toplamları", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("4", "Açıklamalar", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("6", "Ödeme Planı"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("9", "TL Karşılığı"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("10", "Döviz Karşılıkları"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("11", "Ekstra ve Transfer Ayrı Ödensin")});
            this.checkedComboBoxEdit1.Location = new System.Drawing.Point(80, 12);
            this.checkedComboBoxEdit1.Name = "checkedComboBoxEdit1";
            this.checkedComboBoxEdit1.Size = new System.Drawing.Size(350, 20);
            this.checkedComboBoxEdit1.TabIndex = 0;
            // 
            // ParamradioGroup1
            // 
            this.ParamradioGroup1.EditValue = 0;
            this.ParamradioGroup1.MenuManager = this.barManager1;
            this.ParamradioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Seçili Rezervasyonu Listele"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Rezervasyondaki Tüm Satırları Listele"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Otele Ait Satırları Listele")});
            this.ParamradioGroup1.Location = new System.Drawing.Point(12, 40);
            this.ParamradioGroup1.Name = "ParamradioGroup1";
            this.ParamradioGroup1.Size = new System.Drawing.Size(418, 72);
            this.ParamradioGroup1.TabIndex = 1;
            // 
            // checkEdit1
            // 
            this.checkEdit1.EditValue = true;
            this.checkEdit1.MenuManager = this.barManager1;
            this.checkEdit1.Properties.Caption = "Toplamlar Sayfa Altında Çıksın";
            this.checkEdit1.Location = new System.Drawing.Point(12, 120);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Size = new System.Drawing.Size(200, 20);
            this.checkEdit1.TabIndex = 2;
            // 
            // OpLogocheckEdit2
            // 
            this.OpLogocheckEdit2.MenuManager = this.barManager1;
            this.OpLogocheckEdit2.Properties.Caption = "Operatör Logosu Çıksın";
            this.OpLogocheckEdit2.Location = new System.Drawing.Point(230, 120);
            this.OpLogocheckEdit2.Name = "OpLogocheckEdit2";
            this.OpLogocheckEdit2.Size = new System.Drawing.Size(200, 20);
            this.OpLogocheckEdit2.TabIndex = 3;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 151);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(62, 13);
            this.labelControl4.Text = "Rez Bilgileri:";
            // 
            // radioGroup1
            // 
            this.radioGroup1.EditValue = 0;
            this.radioGroup1.MenuManager = this.barManager1;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Default"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Alış"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Satış")});
            this.radioGroup1.Location = new System.Drawing.Point(80, 146);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Size = new System.Drawing.Size(350, 24);
            this.radioGroup1.TabIndex = 4;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(12, 183);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(21, 13);
            this.labelControl7.Text = "Not:";
            // 
            // te_Remark
            // 
            this.te_Remark.MenuManager = this.barManager1;
            this.te_Remark.Location = new System.Drawing.Point(80, 180);
            this.te_Remark.Name = "te_Remark";
            this.te_Remark.Size = new System.Drawing.Size(350, 20);
            this.te_Remark.TabIndex = 5;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.radioGroup2);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.OtelGrouplookUpEdit1);
            this.panelControl1.Controls.Add(this.OtelsearchLookUpEdit1);
            this.panelControl1.Controls.Add(this.simpleButton5);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.OperatorGrouplookUpEdit1);
            this.panelControl1.Controls.Add(this.OperatorsearchLookUpEdit1);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.ciBeg);
            this.panelControl1.Controls.Add(this.CiEnd);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.coBeg);
            this.panelControl1.Controls.Add(this.coEnd);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.textEdit1);
            this.panelControl1.Controls.Add(this.labelControl11);
            this.panelControl1.Controls.Add(this.textEdit2);
            this.panelControl1.Controls.Add(this.CurrsearchLookUpEdit2);
            this.panelControl1.Location = new System.Drawing.Point(0, 210);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(440, 200);
            this.panelControl1.TabIndex = 6;
            // 
            // radioGroup2
            // 
            this.radioGroup2.EditValue = 0;
            this.radioGroup2.MenuManager = this.barManager1;
            this.radioGroup2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Alış"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Satış")});
            this.radioGroup2.Location = new System.Drawing.Point(80, 6);
            this.radioGroup2.Name = "radioGroup2";
            this.radioGroup2.Size = new System.Drawing.Size(200, 24);
            this.radioGroup2.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 39);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 13);
            this.labelControl2.Text = "Otel:";
            // 
            // OtelsearchLookUpEdit1
            // 
            this.OtelsearchLookUpEdit1.EditValue = "";
            this.OtelsearchLookUpEdit1.MenuManager = this.barManager1;
            this.OtelsearchLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.OtelsearchLookUpEdit1.Properties.DataSource = this.hotelBindingSource;
            this.OtelsearchLookUpEdit1.Properties.DisplayMember = "HotelName";
            this.OtelsearchLookUpEdit1.Properties.NullText = "";
            this.OtelsearchLookUpEdit1.Properties.ValueMember = "RecId";
            this.OtelsearchLookUpEdit1.Properties.View = this.searchLookUpEdit1View;
            this.OtelsearchLookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.OtelsearchLookUpEdit1.Location = new System.Drawing.Point(80, 36);
            this.OtelsearchLookUpEdit1.Name = "OtelsearchLookUpEdit1";
            this.OtelsearchLookUpEdit1.Size = new System.Drawing.Size(260, 20);
            this.OtelsearchLookUpEdit1.TabIndex = 1;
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
            // 
            // OtelGrouplookUpEdit1
            // 
            this.OtelGrouplookUpEdit1.MenuManager = this.barManager1;
            this.OtelGrouplookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.OtelGrouplookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı")});
            this.OtelGrouplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.OtelGrouplookUpEdit1.Properties.NullText = "";
            this.OtelGrouplookUpEdit1.Properties.ValueMember = "RecId";
            this.OtelGrouplookUpEdit1.Visible = false;
            this.OtelGrouplookUpEdit1.Location = new System.Drawing.Point(80, 36);
            this.OtelGrouplookUpEdit1.Name = "OtelGrouplookUpEdit1";
            this.OtelGrouplookUpEdit1.Size = new System.Drawing.Size(260, 20);
            this.OtelGrouplookUpEdit1.TabIndex = 2;
            // 
            // simpleButton5
            // 
            this.simpleButton5.ImageOptions.Image = global::BelteTix.Properties.Resources.report;
            this.simpleButton5.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton5.ToolTip = "Grup";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            this.simpleButton5.Location = new System.Drawing.Point(346, 36);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(27, 20);
            this.simpleButton5.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 65);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 13);
            this.labelControl3.Text = "Operatör:";
            // 
            // OperatorsearchLookUpEdit1
            // 
            this.OperatorsearchLookUpEdit1.EditValue = "";
            this.OperatorsearchLookUpEdit1.MenuManager = this.barManager1;
            this.OperatorsearchLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.OperatorsearchLookUpEdit1.Properties.DataSource = this.operatorBindingSource;
            this.OperatorsearchLookUpEdit1.Properties.DisplayMember = "OperatorName";
            this.OperatorsearchLookUpEdit1.Properties.NullText = "";
            this.OperatorsearchLookUpEdit1.Properties.ValueMember = "RecId";
            this.OperatorsearchLookUpEdit1.Properties.View = this.gridView1;
            this.OperatorsearchLookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.OperatorsearchLookUpEdit1.Location = new System.Drawing.Point(80, 62);
            this.OperatorsearchLookUpEdit1.Name = "OperatorsearchLookUpEdit1";
            this.OperatorsearchLookUpEdit1.Size = new System.Drawing.Size(260, 20);
            this.OperatorsearchLookUpEdit1.TabIndex = 4;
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
            // OperatorGrouplookUpEdit1
            // 
            this.OperatorGrouplookUpEdit1.MenuManager = this.barManager1;
            this.OperatorGrouplookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.OperatorGrouplookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı")});
            this.OperatorGrouplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.OperatorGrouplookUpEdit1.Properties.NullText = "";
            this.OperatorGrouplookUpEdit1.Properties.ValueMember = "RecId";
            this.OperatorGrouplookUpEdit1.Visible = false;
            this.OperatorGrouplookUpEdit1.Location = new System.Drawing.Point(80, 62);
            this.OperatorGrouplookUpEdit1.Name = "OperatorGrouplookUpEdit1";
            this.OperatorGrouplookUpEdit1.Size = new System.Drawing.Size(260, 20);
            this.OperatorGrouplookUpEdit1.TabIndex = 5;
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageOptions.Image = global::BelteTix.Properties.Resources.report;
            this.simpleButton1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton1.ToolTip = "Grup";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.simpleButton1.Location = new System.Drawing.Point(346, 62);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(27, 20);
            this.simpleButton1.TabIndex = 6;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 91);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(28, 13);
            this.labelControl5.Text = "Giriş:";
            // 
            // ciBeg
            // 
            this.ciBeg.EditValue = null;
            this.ciBeg.MenuManager = this.barManager1;
            this.ciBeg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.ciBeg.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.ciBeg.Location = new System.Drawing.Point(80, 88);
            this.ciBeg.Name = "ciBeg";
            this.ciBeg.Size = new System.Drawing.Size(125, 20);
            this.ciBeg.TabIndex = 7;
            // 
            // CiEnd
            // 
            this.CiEnd.EditValue = null;
            this.CiEnd.MenuManager = this.barManager1;
            this.CiEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.CiEnd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.CiEnd.Location = new System.Drawing.Point(215, 88);
            this.CiEnd.Name = "CiEnd";
            this.CiEnd.Size = new System.Drawing.Size(125, 20);
            this.CiEnd.TabIndex = 8;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 117);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(28, 13);
            this.labelControl6.Text = "Çıkış:";
            // 
            // coBeg
            // 
            this.coBeg.EditValue = null;
            this.coBeg.MenuManager = this.barManager1;
            this.coBeg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.coBeg.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.coBeg.Location = new System.Drawing.Point(80, 114);
            this.coBeg.Name = "coBeg";
            this.coBeg.Size = new System.Drawing.Size(125, 20);
            this.coBeg.TabIndex = 9;
            // 
            // coEnd
            // 
            this.coEnd.EditValue = null;
            this.coEnd.MenuManager = this.barManager1;
            this.coEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.coEnd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.coEnd.Location = new System.Drawing.Point(215, 114);
            this.coEnd.Name = "coEnd";
            this.coEnd.Size = new System.Drawing.Size(125, 20);
            this.coEnd.TabIndex = 10;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(12, 143);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(64, 13);
            this.labelControl8.Text = "Proforma No:";
            // 
            // textEdit1
            // 
            this.textEdit1.MenuManager = this.barManager1;
            this.textEdit1.Location = new System.Drawing.Point(80, 140);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(120, 20);
            this.textEdit1.TabIndex = 11;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(204, 143);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(4, 13);
            this.labelControl11.Text = "-";
            // 
            // textEdit2
            // 
            this.textEdit2.MenuManager = this.barManager1;
            this.textEdit2.Location = new System.Drawing.Point(215, 140);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(125, 20);
            this.textEdit2.TabIndex = 12;
            // 
            // CurrsearchLookUpEdit2
            // 
            this.CurrsearchLookUpEdit2.EditValue = "";
            this.CurrsearchLookUpEdit2.MenuManager = this.barManager1;
            this.CurrsearchLookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.CurrsearchLookUpEdit2.Properties.DataSource = this.currencyBindingSource;
            this.CurrsearchLookUpEdit2.Properties.DisplayMember = "CurencyCode";
            this.CurrsearchLookUpEdit2.Properties.NullText = "";
            this.CurrsearchLookUpEdit2.Properties.ValueMember = "RecId";
            this.CurrsearchLookUpEdit2.Properties.View = this.gridView3;
            this.CurrsearchLookUpEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            this.CurrsearchLookUpEdit2.Location = new System.Drawing.Point(345, 140);
            this.CurrsearchLookUpEdit2.Name = "CurrsearchLookUpEdit2";
            this.CurrsearchLookUpEdit2.Size = new System.Drawing.Size(85, 20);
            this.CurrsearchLookUpEdit2.TabIndex = 13;
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3, this.gridColumn4});
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Kodu";
            this.gridColumn3.FieldName = "CurencyCode";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Adı";
            this.gridColumn4.FieldName = "CurrencyName";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            // 
            // _018_ProformaFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 503);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.te_Remark);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.radioGroup1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.OpLogocheckEdit2);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.ParamradioGroup1);
            this.Controls.Add(this.checkedComboBoxEdit1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_018_ProformaFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Proforma";
            this.Load += new System.EventHandler(this.Yukle);
            this.Shown += new System.EventHandler(this._018_ProformaFilter_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this._018_ProformaFilter_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
