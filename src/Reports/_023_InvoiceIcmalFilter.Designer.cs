namespace BelteTix.Reports
{
    partial class _023_InvoiceIcmalFilter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.reportFileLookUpEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.LangbarEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.excelcolumnchek = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.OpGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.VEndtextEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.coenddateEdit4 = new DevExpress.XtraEditors.DateEdit();
            this.cobegdateEdit3 = new DevExpress.XtraEditors.DateEdit();
            this.ciEnddateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.ciBegdateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.OperatorsearchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOperatorCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.OperatorGrouplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.OtelsearchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHotelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHotelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.VBegtextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.OtelGrouplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.RecEndDate = new DevExpress.XtraEditors.DateEdit();
            this.RecBegdate = new DevExpress.XtraEditors.DateEdit();
            this.ResStSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkedComboBoxEdit1 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.statulookUpEdit18 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.HotelConfirmeSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit7 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.marketBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.RegioncheckedComboBoxEdit3 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.subRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.regionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.MarketsearchLookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.TrcheckedComboBoxEdit3 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.CompcheckedComboBoxEdit4 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.mainRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.SaledateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.SaleEnddateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup2 = new DevExpress.XtraEditors.RadioGroup();
            this.quatacheckedComboBoxEdit2 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.g2dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.g1dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.d2dateEdit3 = new DevExpress.XtraEditors.DateEdit();
            this.d1dateEdit4 = new DevExpress.XtraEditors.DateEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.BasmemoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.ReportNotememoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.PageNotememoEdit2 = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup3 = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup4 = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.excelcolumnchek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VEndtextEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coenddateEdit4.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coenddateEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobegdateEdit3.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobegdateEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ciEnddateEdit2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ciEnddateEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ciBegdateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ciBegdateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorsearchLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorGrouplookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtelsearchLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VBegtextEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtelGrouplookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecBegdate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecBegdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResStSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statulookUpEdit18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotelConfirmeSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marketBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegioncheckedComboBoxEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarketsearchLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrcheckedComboBoxEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompcheckedComboBoxEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaledateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaledateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaleEnddateEdit2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaleEnddateEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quatacheckedComboBoxEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1dateEdit2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1dateEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d2dateEdit3.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d2dateEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d1dateEdit4.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d1dateEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BasmemoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportNotememoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageNotememoEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup4.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // reportInfoBindingSource
            // 
            this.reportInfoBindingSource.DataSource = typeof(BelteTix.Data.ReportInfo);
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
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.reportFileLookUpEdit,
            this.LangbarEditItem1,
            this.barButtonItem5,
            this.barEditItem1});
            this.barManager1.MaxItemId = 9;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMarqueeProgressBar1,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemRadioGroup1,
            this.excelcolumnchek});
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.reportFileLookUpEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.LangbarEditItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem1)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Getir";
            this.barButtonItem3.Glyph = global::BelteTix.Properties.Resources.accept;
            this.barButtonItem3.Id = 3;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Düzeltme";
            this.barButtonItem2.Glyph = global::BelteTix.Properties.Resources.report_edit;
            this.barButtonItem2.Id = 2;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Vazgeç";
            this.barButtonItem4.Glyph = global::BelteTix.Properties.Resources.cancel;
            this.barButtonItem4.Id = 4;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Yenile";
            this.barButtonItem1.Glyph = global::BelteTix.Properties.Resources.action_refresh_blue;
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Export";
            this.barButtonItem5.Id = 7;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // reportFileLookUpEdit
            // 
            this.reportFileLookUpEdit.Edit = this.repositoryItemLookUpEdit1;
            this.reportFileLookUpEdit.Id = 5;
            this.reportFileLookUpEdit.Name = "reportFileLookUpEdit";
            this.reportFileLookUpEdit.Width = 100;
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
            this.LangbarEditItem1.Id = 6;
            this.LangbarEditItem1.Name = "LangbarEditItem1";
            this.LangbarEditItem1.Width = 150;
            // 
            // repositoryItemRadioGroup1
            // 
            this.repositoryItemRadioGroup1.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Tur", "Tur"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Eng", "Eng"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Rus", "Rus")});
            this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Edit = this.excelcolumnchek;
            this.barEditItem1.Glyph = global::BelteTix.Properties.Resources.Excel_icon;
            this.barEditItem1.Id = 8;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.barEditItem1.Width = 140;
            // 
            // excelcolumnchek
            // 
            this.excelcolumnchek.AutoHeight = false;
            this.excelcolumnchek.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.excelcolumnchek.Name = "excelcolumnchek";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(596, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 534);
            this.barDockControlBottom.Size = new System.Drawing.Size(596, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 534);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(596, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 534);
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // operatorBindingSource
            // 
            this.operatorBindingSource.DataSource = typeof(BelteTix.Data.Operator);
            // 
            // OpGroupBindingSource
            // 
            this.OpGroupBindingSource.DataSource = typeof(BelteTix.Data.OperatorPriceGroup);
            // 
            // hotelBindingSource
            // 
            this.hotelBindingSource.DataSource = typeof(BelteTix.Data.Hotel);
            // 
            // VEndtextEdit2
            // 
            this.VEndtextEdit2.Location = new System.Drawing.Point(194, 373);
            this.VEndtextEdit2.Name = "VEndtextEdit2";
            this.VEndtextEdit2.Size = new System.Drawing.Size(101, 20);
            this.VEndtextEdit2.TabIndex = 1;
            this.VEndtextEdit2.Visible = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(56, 223);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(25, 13);
            this.labelControl5.TabIndex = 51;
            this.labelControl5.Text = "Çıkış:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(57, 197);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(24, 13);
            this.labelControl4.TabIndex = 50;
            this.labelControl4.Text = "Giriş:";
            // 
            // coenddateEdit4
            // 
            this.coenddateEdit4.EditValue = null;
            this.coenddateEdit4.Location = new System.Drawing.Point(194, 220);
            this.coenddateEdit4.Name = "coenddateEdit4";
            this.coenddateEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.coenddateEdit4.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.coenddateEdit4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.coenddateEdit4.Size = new System.Drawing.Size(101, 20);
            this.coenddateEdit4.TabIndex = 11;
            this.coenddateEdit4.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            // 
            // cobegdateEdit3
            // 
            this.cobegdateEdit3.EditValue = null;
            this.cobegdateEdit3.Location = new System.Drawing.Point(87, 220);
            this.cobegdateEdit3.Name = "cobegdateEdit3";
            this.cobegdateEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.cobegdateEdit3.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cobegdateEdit3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.cobegdateEdit3.Size = new System.Drawing.Size(101, 20);
            this.cobegdateEdit3.TabIndex = 10;
            this.cobegdateEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            // 
            // ciEnddateEdit2
            // 
            this.ciEnddateEdit2.EditValue = null;
            this.ciEnddateEdit2.Location = new System.Drawing.Point(194, 194);
            this.ciEnddateEdit2.Name = "ciEnddateEdit2";
            this.ciEnddateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.ciEnddateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ciEnddateEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.ciEnddateEdit2.Size = new System.Drawing.Size(101, 20);
            this.ciEnddateEdit2.TabIndex = 9;
            this.ciEnddateEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            // 
            // ciBegdateEdit1
            // 
            this.ciBegdateEdit1.EditValue = null;
            this.ciBegdateEdit1.Location = new System.Drawing.Point(87, 194);
            this.ciBegdateEdit1.Name = "ciBegdateEdit1";
            this.ciBegdateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.ciBegdateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ciBegdateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.ciBegdateEdit1.Size = new System.Drawing.Size(101, 20);
            this.ciBegdateEdit1.TabIndex = 8;
            this.ciBegdateEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Image = global::BelteTix.Properties.Resources.report;
            this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton1.Location = new System.Drawing.Point(301, 116);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(27, 20);
            this.simpleButton1.TabIndex = 48;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // OperatorsearchLookUpEdit1
            // 
            this.OperatorsearchLookUpEdit1.EditValue = "";
            this.OperatorsearchLookUpEdit1.Location = new System.Drawing.Point(87, 116);
            this.OperatorsearchLookUpEdit1.Name = "OperatorsearchLookUpEdit1";
            this.OperatorsearchLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.OperatorsearchLookUpEdit1.Properties.DataSource = this.operatorBindingSource;
            this.OperatorsearchLookUpEdit1.Properties.DisplayMember = "OperatorName";
            this.OperatorsearchLookUpEdit1.Properties.NullText = "";
            this.OperatorsearchLookUpEdit1.Properties.ValueMember = "RecId";
            this.OperatorsearchLookUpEdit1.Properties.View = this.gridView1;
            this.OperatorsearchLookUpEdit1.Size = new System.Drawing.Size(208, 20);
            this.OperatorsearchLookUpEdit1.TabIndex = 4;
            this.OperatorsearchLookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOperatorCode,
            this.colOperatorName});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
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
            this.colOperatorCode.Width = 152;
            // 
            // colOperatorName
            // 
            this.colOperatorName.Caption = "Adı";
            this.colOperatorName.FieldName = "OperatorName";
            this.colOperatorName.Name = "colOperatorName";
            this.colOperatorName.OptionsColumn.AllowEdit = false;
            this.colOperatorName.Visible = true;
            this.colOperatorName.VisibleIndex = 1;
            this.colOperatorName.Width = 417;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(33, 119);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 13);
            this.labelControl3.TabIndex = 49;
            this.labelControl3.Text = "Operatör:";
            // 
            // OperatorGrouplookUpEdit1
            // 
            this.OperatorGrouplookUpEdit1.Location = new System.Drawing.Point(87, 116);
            this.OperatorGrouplookUpEdit1.Name = "OperatorGrouplookUpEdit1";
            this.OperatorGrouplookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.OperatorGrouplookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı")});
            this.OperatorGrouplookUpEdit1.Properties.DataSource = this.OpGroupBindingSource;
            this.OperatorGrouplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.OperatorGrouplookUpEdit1.Properties.NullText = "";
            this.OperatorGrouplookUpEdit1.Properties.ValueMember = "RecId";
            this.OperatorGrouplookUpEdit1.Size = new System.Drawing.Size(208, 20);
            this.OperatorGrouplookUpEdit1.TabIndex = 8;
            this.OperatorGrouplookUpEdit1.Visible = false;
            this.OperatorGrouplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClickGroup);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Image = global::BelteTix.Properties.Resources.report;
            this.simpleButton5.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton5.Location = new System.Drawing.Point(301, 12);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(27, 20);
            this.simpleButton5.TabIndex = 47;
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // OtelsearchLookUpEdit1
            // 
            this.OtelsearchLookUpEdit1.EditValue = "";
            this.OtelsearchLookUpEdit1.Location = new System.Drawing.Point(87, 12);
            this.OtelsearchLookUpEdit1.Name = "OtelsearchLookUpEdit1";
            this.OtelsearchLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.OtelsearchLookUpEdit1.Properties.DataSource = this.hotelBindingSource;
            this.OtelsearchLookUpEdit1.Properties.DisplayMember = "HotelName";
            this.OtelsearchLookUpEdit1.Properties.NullText = "";
            this.OtelsearchLookUpEdit1.Properties.ValueMember = "RecId";
            this.OtelsearchLookUpEdit1.Properties.View = this.searchLookUpEdit1View;
            this.OtelsearchLookUpEdit1.Size = new System.Drawing.Size(208, 20);
            this.OtelsearchLookUpEdit1.TabIndex = 0;
            this.OtelsearchLookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHotelName,
            this.colHotelCode});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ColumnAutoWidth = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colHotelName
            // 
            this.colHotelName.Caption = "Adı";
            this.colHotelName.FieldName = "HotelName";
            this.colHotelName.Name = "colHotelName";
            this.colHotelName.OptionsColumn.AllowEdit = false;
            this.colHotelName.Visible = true;
            this.colHotelName.VisibleIndex = 1;
            this.colHotelName.Width = 278;
            // 
            // colHotelCode
            // 
            this.colHotelCode.Caption = "Kodu";
            this.colHotelCode.FieldName = "HotelCode";
            this.colHotelCode.Name = "colHotelCode";
            this.colHotelCode.OptionsColumn.AllowEdit = false;
            this.colHotelCode.Visible = true;
            this.colHotelCode.VisibleIndex = 0;
            this.colHotelCode.Width = 179;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(57, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 13);
            this.labelControl2.TabIndex = 38;
            this.labelControl2.Text = "Otel:";
            // 
            // VBegtextEdit1
            // 
            this.VBegtextEdit1.Location = new System.Drawing.Point(87, 373);
            this.VBegtextEdit1.Name = "VBegtextEdit1";
            this.VBegtextEdit1.Size = new System.Drawing.Size(101, 20);
            this.VBegtextEdit1.TabIndex = 0;
            this.VBegtextEdit1.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(38, 376);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(43, 13);
            this.labelControl1.TabIndex = 36;
            this.labelControl1.Text = "Voucher:";
            this.labelControl1.Visible = false;
            // 
            // OtelGrouplookUpEdit1
            // 
            this.OtelGrouplookUpEdit1.Location = new System.Drawing.Point(87, 12);
            this.OtelGrouplookUpEdit1.Name = "OtelGrouplookUpEdit1";
            this.OtelGrouplookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.OtelGrouplookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı")});
            this.OtelGrouplookUpEdit1.Properties.DataSource = this.OpGroupBindingSource;
            this.OtelGrouplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.OtelGrouplookUpEdit1.Properties.NullText = "";
            this.OtelGrouplookUpEdit1.Properties.ValueMember = "RecId";
            this.OtelGrouplookUpEdit1.Size = new System.Drawing.Size(208, 20);
            this.OtelGrouplookUpEdit1.TabIndex = 3;
            this.OtelGrouplookUpEdit1.Visible = false;
            this.OtelGrouplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClickGroup);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(57, 171);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(28, 13);
            this.labelControl6.TabIndex = 54;
            this.labelControl6.Text = "Kayıt:";
            // 
            // RecEndDate
            // 
            this.RecEndDate.EditValue = null;
            this.RecEndDate.Location = new System.Drawing.Point(194, 168);
            this.RecEndDate.Name = "RecEndDate";
            this.RecEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.RecEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.RecEndDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.RecEndDate.Size = new System.Drawing.Size(101, 20);
            this.RecEndDate.TabIndex = 7;
            this.RecEndDate.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            // 
            // RecBegdate
            // 
            this.RecBegdate.EditValue = null;
            this.RecBegdate.Location = new System.Drawing.Point(87, 168);
            this.RecBegdate.Name = "RecBegdate";
            this.RecBegdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.RecBegdate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.RecBegdate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.RecBegdate.Size = new System.Drawing.Size(101, 20);
            this.RecBegdate.TabIndex = 6;
            this.RecBegdate.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            // 
            // ResStSource
            // 
            this.ResStSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // checkedComboBoxEdit1
            // 
            this.checkedComboBoxEdit1.EditValue = "1, 2";
            this.checkedComboBoxEdit1.Location = new System.Drawing.Point(87, 298);
            this.checkedComboBoxEdit1.MenuManager = this.barManager1;
            this.checkedComboBoxEdit1.Name = "checkedComboBoxEdit1";
            this.checkedComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEdit1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("1", "Yeni", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("2", "Değişiklik", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("3", "iptal"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("4", "Pasif")});
            this.checkedComboBoxEdit1.Size = new System.Drawing.Size(100, 20);
            this.checkedComboBoxEdit1.TabIndex = 15;
            // 
            // statulookUpEdit18
            // 
            this.statulookUpEdit18.Location = new System.Drawing.Point(87, 272);
            this.statulookUpEdit18.MenuManager = this.barManager1;
            this.statulookUpEdit18.Name = "statulookUpEdit18";
            this.statulookUpEdit18.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.statulookUpEdit18.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Açıklama", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.statulookUpEdit18.Properties.DataSource = this.ResStSource;
            this.statulookUpEdit18.Properties.DisplayMember = "Remark";
            this.statulookUpEdit18.Properties.NullText = "";
            this.statulookUpEdit18.Properties.ValueMember = "RecId";
            this.statulookUpEdit18.Size = new System.Drawing.Size(101, 20);
            this.statulookUpEdit18.TabIndex = 14;
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(40, 300);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(41, 13);
            this.labelControl27.TabIndex = 185;
            this.labelControl27.Text = "Res Tür:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(51, 275);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(30, 13);
            this.labelControl7.TabIndex = 188;
            this.labelControl7.Text = "Statü:";
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(0, 515);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(596, 19);
            this.marqueeProgressBarControl1.TabIndex = 195;
            this.marqueeProgressBarControl1.Visible = false;
            // 
            // HotelConfirmeSource
            // 
            this.HotelConfirmeSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(39, 327);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(42, 13);
            this.labelControl22.TabIndex = 201;
            this.labelControl22.Text = "Konfime:";
            // 
            // lookUpEdit7
            // 
            this.lookUpEdit7.Location = new System.Drawing.Point(87, 324);
            this.lookUpEdit7.MenuManager = this.barManager1;
            this.lookUpEdit7.Name = "lookUpEdit7";
            this.lookUpEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit7.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Açıklama", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEdit7.Properties.DataSource = this.HotelConfirmeSource;
            this.lookUpEdit7.Properties.DisplayMember = "Remark";
            this.lookUpEdit7.Properties.NullText = "";
            this.lookUpEdit7.Properties.ValueMember = "RecId";
            this.lookUpEdit7.Size = new System.Drawing.Size(101, 20);
            this.lookUpEdit7.TabIndex = 16;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(44, 143);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(37, 13);
            this.labelControl9.TabIndex = 209;
            this.labelControl9.Text = "Market:";
            // 
            // marketBindingSource
            // 
            this.marketBindingSource.DataSource = typeof(BelteTix.Data.Market);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(51, 41);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(30, 13);
            this.labelControl11.TabIndex = 233;
            this.labelControl11.Text = "Bölge:";
            // 
            // RegioncheckedComboBoxEdit3
            // 
            this.RegioncheckedComboBoxEdit3.EditValue = "";
            this.RegioncheckedComboBoxEdit3.Location = new System.Drawing.Point(87, 38);
            this.RegioncheckedComboBoxEdit3.Name = "RegioncheckedComboBoxEdit3";
            this.RegioncheckedComboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.RegioncheckedComboBoxEdit3.Properties.DataSource = this.subRegionBindingSource;
            this.RegioncheckedComboBoxEdit3.Properties.DisplayMember = "Code";
            this.RegioncheckedComboBoxEdit3.Properties.SelectAllItemCaption = "(Tümü)";
            this.RegioncheckedComboBoxEdit3.Properties.ValueMember = "RecId";
            this.RegioncheckedComboBoxEdit3.Size = new System.Drawing.Size(208, 20);
            this.RegioncheckedComboBoxEdit3.TabIndex = 1;
            this.RegioncheckedComboBoxEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            // 
            // subRegionBindingSource
            // 
            this.subRegionBindingSource.DataSource = typeof(BelteTix.Data.SubRegion);
            // 
            // regionBindingSource
            // 
            this.regionBindingSource.DataSource = typeof(BelteTix.Data.Region);
            // 
            // MarketsearchLookUpEdit1
            // 
            this.MarketsearchLookUpEdit1.EditValue = "";
            this.MarketsearchLookUpEdit1.Location = new System.Drawing.Point(87, 142);
            this.MarketsearchLookUpEdit1.Name = "MarketsearchLookUpEdit1";
            this.MarketsearchLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.MarketsearchLookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kod"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı")});
            this.MarketsearchLookUpEdit1.Properties.DataSource = this.marketBindingSource;
            this.MarketsearchLookUpEdit1.Properties.DisplayMember = "Code";
            this.MarketsearchLookUpEdit1.Properties.NullText = "";
            this.MarketsearchLookUpEdit1.Properties.ValueMember = "RecId";
            this.MarketsearchLookUpEdit1.Size = new System.Drawing.Size(208, 20);
            this.MarketsearchLookUpEdit1.TabIndex = 5;
            this.MarketsearchLookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            // 
            // TrcheckedComboBoxEdit3
            // 
            this.TrcheckedComboBoxEdit3.EditValue = "";
            this.TrcheckedComboBoxEdit3.Location = new System.Drawing.Point(87, 64);
            this.TrcheckedComboBoxEdit3.Name = "TrcheckedComboBoxEdit3";
            this.TrcheckedComboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.TrcheckedComboBoxEdit3.Properties.DataSource = this.regionBindingSource;
            this.TrcheckedComboBoxEdit3.Properties.DisplayMember = "RegionCode";
            this.TrcheckedComboBoxEdit3.Properties.SelectAllItemCaption = "(Tümü)";
            this.TrcheckedComboBoxEdit3.Properties.ValueMember = "RecId";
            this.TrcheckedComboBoxEdit3.Size = new System.Drawing.Size(208, 20);
            this.TrcheckedComboBoxEdit3.TabIndex = 2;
            this.TrcheckedComboBoxEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(11, 67);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(74, 13);
            this.labelControl10.TabIndex = 233;
            this.labelControl10.Text = "Transfer Bölge:";
            // 
            // CompcheckedComboBoxEdit4
            // 
            this.CompcheckedComboBoxEdit4.EditValue = "";
            this.CompcheckedComboBoxEdit4.Location = new System.Drawing.Point(87, 90);
            this.CompcheckedComboBoxEdit4.Name = "CompcheckedComboBoxEdit4";
            this.CompcheckedComboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.CompcheckedComboBoxEdit4.Properties.DataSource = this.mainRegionBindingSource;
            this.CompcheckedComboBoxEdit4.Properties.DisplayMember = "Code";
            this.CompcheckedComboBoxEdit4.Properties.SelectAllItemCaption = "(Tümü)";
            this.CompcheckedComboBoxEdit4.Properties.ValueMember = "RecId";
            this.CompcheckedComboBoxEdit4.Size = new System.Drawing.Size(208, 20);
            this.CompcheckedComboBoxEdit4.TabIndex = 3;
            this.CompcheckedComboBoxEdit4.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            // 
            // mainRegionBindingSource
            // 
            this.mainRegionBindingSource.DataSource = typeof(BelteTix.Data.MainRegion);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(51, 93);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(31, 13);
            this.labelControl12.TabIndex = 233;
            this.labelControl12.Text = "İşyeri:";
            // 
            // SaledateEdit1
            // 
            this.SaledateEdit1.EditValue = null;
            this.SaledateEdit1.Location = new System.Drawing.Point(87, 246);
            this.SaledateEdit1.Name = "SaledateEdit1";
            this.SaledateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.SaledateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.SaledateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.SaledateEdit1.Size = new System.Drawing.Size(101, 20);
            this.SaledateEdit1.TabIndex = 12;
            this.SaledateEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            // 
            // SaleEnddateEdit2
            // 
            this.SaleEnddateEdit2.EditValue = null;
            this.SaleEnddateEdit2.Location = new System.Drawing.Point(194, 246);
            this.SaleEnddateEdit2.Name = "SaleEnddateEdit2";
            this.SaleEnddateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.SaleEnddateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.SaleEnddateEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.SaleEnddateEdit2.Size = new System.Drawing.Size(101, 20);
            this.SaleEnddateEdit2.TabIndex = 13;
            this.SaleEnddateEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(55, 249);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(27, 13);
            this.labelControl13.TabIndex = 50;
            this.labelControl13.Text = "Satış:";
            // 
            // radioGroup1
            // 
            this.radioGroup1.EditValue = 0;
            this.radioGroup1.Location = new System.Drawing.Point(87, 347);
            this.radioGroup1.MenuManager = this.barManager1;
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Alış"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Satış")});
            this.radioGroup1.Size = new System.Drawing.Size(208, 22);
            this.radioGroup1.TabIndex = 17;
            // 
            // radioGroup2
            // 
            this.radioGroup2.Location = new System.Drawing.Point(357, 11);
            this.radioGroup2.MenuManager = this.barManager1;
            this.radioGroup2.Name = "radioGroup2";
            this.radioGroup2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Operatör Detaylı"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Otel Detaylı"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Giriş Tarih Detaylı"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Voucher Detaylı"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Çıkış Tarihi")});
            this.radioGroup2.Size = new System.Drawing.Size(225, 98);
            this.radioGroup2.TabIndex = 243;
            // 
            // quatacheckedComboBoxEdit2
            // 
            this.quatacheckedComboBoxEdit2.Location = new System.Drawing.Point(87, 396);
            this.quatacheckedComboBoxEdit2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.quatacheckedComboBoxEdit2.MenuManager = this.barManager1;
            this.quatacheckedComboBoxEdit2.Name = "quatacheckedComboBoxEdit2";
            this.quatacheckedComboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.quatacheckedComboBoxEdit2.Properties.SelectAllItemCaption = "(Tümü)";
            this.quatacheckedComboBoxEdit2.Size = new System.Drawing.Size(208, 20);
            this.quatacheckedComboBoxEdit2.TabIndex = 248;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(29, 398);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(53, 13);
            this.labelControl8.TabIndex = 249;
            this.labelControl8.Text = "Kontenjan:";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(340, 170);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(26, 13);
            this.labelControl14.TabIndex = 256;
            this.labelControl14.Text = "Geliş:";
            // 
            // g2dateEdit1
            // 
            this.g2dateEdit1.EditValue = null;
            this.g2dateEdit1.Location = new System.Drawing.Point(477, 168);
            this.g2dateEdit1.Name = "g2dateEdit1";
            this.g2dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.g2dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.g2dateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.g2dateEdit1.Size = new System.Drawing.Size(101, 20);
            this.g2dateEdit1.TabIndex = 255;
            // 
            // g1dateEdit2
            // 
            this.g1dateEdit2.EditValue = null;
            this.g1dateEdit2.Location = new System.Drawing.Point(370, 168);
            this.g1dateEdit2.Name = "g1dateEdit2";
            this.g1dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.g1dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.g1dateEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.g1dateEdit2.Size = new System.Drawing.Size(101, 20);
            this.g1dateEdit2.TabIndex = 254;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(332, 194);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(34, 13);
            this.labelControl15.TabIndex = 259;
            this.labelControl15.Text = "Dönüş:";
            // 
            // d2dateEdit3
            // 
            this.d2dateEdit3.EditValue = null;
            this.d2dateEdit3.Location = new System.Drawing.Point(477, 191);
            this.d2dateEdit3.Name = "d2dateEdit3";
            this.d2dateEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.d2dateEdit3.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.d2dateEdit3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.d2dateEdit3.Size = new System.Drawing.Size(101, 20);
            this.d2dateEdit3.TabIndex = 258;
            // 
            // d1dateEdit4
            // 
            this.d1dateEdit4.EditValue = null;
            this.d1dateEdit4.Location = new System.Drawing.Point(370, 191);
            this.d1dateEdit4.Name = "d1dateEdit4";
            this.d1dateEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.d1dateEdit4.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.d1dateEdit4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.d1dateEdit4.Size = new System.Drawing.Size(101, 20);
            this.d1dateEdit4.TabIndex = 257;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.BasmemoEdit1);
            this.panelControl1.Controls.Add(this.ReportNotememoEdit1);
            this.panelControl1.Controls.Add(this.PageNotememoEdit2);
            this.panelControl1.Controls.Add(this.labelControl19);
            this.panelControl1.Controls.Add(this.labelControl21);
            this.panelControl1.Controls.Add(this.labelControl20);
            this.panelControl1.Location = new System.Drawing.Point(333, 216);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(245, 284);
            this.panelControl1.TabIndex = 297;
            // 
            // BasmemoEdit1
            // 
            this.BasmemoEdit1.Location = new System.Drawing.Point(5, 26);
            this.BasmemoEdit1.Name = "BasmemoEdit1";
            this.BasmemoEdit1.Size = new System.Drawing.Size(233, 69);
            this.BasmemoEdit1.TabIndex = 27;
            // 
            // ReportNotememoEdit1
            // 
            this.ReportNotememoEdit1.Location = new System.Drawing.Point(6, 212);
            this.ReportNotememoEdit1.MenuManager = this.barManager1;
            this.ReportNotememoEdit1.Name = "ReportNotememoEdit1";
            this.ReportNotememoEdit1.Size = new System.Drawing.Size(233, 69);
            this.ReportNotememoEdit1.TabIndex = 29;
            // 
            // PageNotememoEdit2
            // 
            this.PageNotememoEdit2.Location = new System.Drawing.Point(6, 114);
            this.PageNotememoEdit2.MenuManager = this.barManager1;
            this.PageNotememoEdit2.Name = "PageNotememoEdit2";
            this.PageNotememoEdit2.Size = new System.Drawing.Size(233, 69);
            this.PageNotememoEdit2.TabIndex = 28;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(9, 98);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(85, 13);
            this.labelControl19.TabIndex = 273;
            this.labelControl19.Text = "Sayfa Sonu Notu:";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(9, 6);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(87, 13);
            this.labelControl21.TabIndex = 273;
            this.labelControl21.Text = "Sayfa Başlık Notu:";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(9, 196);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(86, 13);
            this.labelControl20.TabIndex = 274;
            this.labelControl20.Text = "Rapor Sonu Notu:";
            // 
            // radioGroup3
            // 
            this.radioGroup3.Location = new System.Drawing.Point(87, 420);
            this.radioGroup3.MenuManager = this.barManager1;
            this.radioGroup3.Name = "radioGroup3";
            this.radioGroup3.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Olmayan"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Olan"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Tümü")});
            this.radioGroup3.Size = new System.Drawing.Size(208, 22);
            this.radioGroup3.TabIndex = 302;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(48, 424);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(31, 13);
            this.labelControl16.TabIndex = 303;
            this.labelControl16.Text = "Comp:";
            // 
            // radioGroup4
            // 
            this.radioGroup4.Location = new System.Drawing.Point(357, 113);
            this.radioGroup4.MenuManager = this.barManager1;
            this.radioGroup4.Name = "radioGroup4";
            this.radioGroup4.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Grupsuz"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Otel Gruplu"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Operator Gruplu")});
            this.radioGroup4.Size = new System.Drawing.Size(225, 51);
            this.radioGroup4.TabIndex = 308;
            // 
            // _023_InvoiceIcmalFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 561);
            this.Controls.Add(this.radioGroup4);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.radioGroup3);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.d2dateEdit3);
            this.Controls.Add(this.d1dateEdit4);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.g2dateEdit1);
            this.Controls.Add(this.g1dateEdit2);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.quatacheckedComboBoxEdit2);
            this.Controls.Add(this.radioGroup2);
            this.Controls.Add(this.radioGroup1);
            this.Controls.Add(this.MarketsearchLookUpEdit1);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.CompcheckedComboBoxEdit4);
            this.Controls.Add(this.TrcheckedComboBoxEdit3);
            this.Controls.Add(this.RegioncheckedComboBoxEdit3);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.lookUpEdit7);
            this.Controls.Add(this.labelControl22);
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.checkedComboBoxEdit1);
            this.Controls.Add(this.statulookUpEdit18);
            this.Controls.Add(this.labelControl27);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.RecEndDate);
            this.Controls.Add(this.RecBegdate);
            this.Controls.Add(this.VEndtextEdit2);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.coenddateEdit4);
            this.Controls.Add(this.cobegdateEdit3);
            this.Controls.Add(this.SaleEnddateEdit2);
            this.Controls.Add(this.ciEnddateEdit2);
            this.Controls.Add(this.SaledateEdit1);
            this.Controls.Add(this.ciBegdateEdit1);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.OperatorsearchLookUpEdit1);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.OperatorGrouplookUpEdit1);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.OtelsearchLookUpEdit1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.VBegtextEdit1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.OtelGrouplookUpEdit1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_023_InvoiceIcmalFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fatura Icmal Listesi";
            this.Load += new System.EventHandler(this._014_HotelIncomeFilter_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this._014_HotelIncomeFilter_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excelcolumnchek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VEndtextEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coenddateEdit4.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coenddateEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobegdateEdit3.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobegdateEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ciEnddateEdit2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ciEnddateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ciBegdateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ciBegdateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorsearchLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorGrouplookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtelsearchLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VBegtextEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtelGrouplookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecBegdate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecBegdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResStSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statulookUpEdit18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotelConfirmeSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marketBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegioncheckedComboBoxEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarketsearchLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrcheckedComboBoxEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompcheckedComboBoxEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaledateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaledateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaleEnddateEdit2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaleEnddateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quatacheckedComboBoxEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1dateEdit2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1dateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d2dateEdit3.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d2dateEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d1dateEdit4.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d1dateEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BasmemoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportNotememoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageNotememoEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup4.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;
        private System.Windows.Forms.BindingSource reportInfoBindingSource;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarEditItem reportFileLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.BarEditItem LangbarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private System.Windows.Forms.BindingSource OpGroupBindingSource;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.DateEdit RecEndDate;
        private DevExpress.XtraEditors.DateEdit RecBegdate;
        private DevExpress.XtraEditors.TextEdit VEndtextEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit coenddateEdit4;
        private DevExpress.XtraEditors.DateEdit cobegdateEdit3;
        private DevExpress.XtraEditors.DateEdit ciEnddateEdit2;
        private DevExpress.XtraEditors.DateEdit ciBegdateEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SearchLookUpEdit OperatorsearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit OperatorGrouplookUpEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SearchLookUpEdit OtelsearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit VBegtextEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit OtelGrouplookUpEdit1;
        private System.Windows.Forms.BindingSource ResStSource;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit1;
        private DevExpress.XtraEditors.LookUpEdit statulookUpEdit18;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private System.Windows.Forms.BindingSource HotelConfirmeSource;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.CheckedComboBoxEdit RegioncheckedComboBoxEdit3;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private System.Windows.Forms.BindingSource marketBindingSource;
        private DevExpress.XtraEditors.LookUpEdit MarketsearchLookUpEdit1;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckedComboBoxEdit CompcheckedComboBoxEdit4;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        private DevExpress.XtraEditors.CheckedComboBoxEdit TrcheckedComboBoxEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.DateEdit SaleEnddateEdit2;
        private DevExpress.XtraEditors.DateEdit SaledateEdit1;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckedComboBoxEdit quatacheckedComboBoxEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit excelcolumnchek;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.DateEdit d2dateEdit3;
        private DevExpress.XtraEditors.DateEdit d1dateEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.DateEdit g2dateEdit1;
        private DevExpress.XtraEditors.DateEdit g1dateEdit2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.MemoEdit BasmemoEdit1;
        private DevExpress.XtraEditors.MemoEdit ReportNotememoEdit1;
        private DevExpress.XtraEditors.MemoEdit PageNotememoEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.RadioGroup radioGroup3;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.RadioGroup radioGroup4;
    }
}
