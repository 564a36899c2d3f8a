namespace BelteTix.Reports
{
    partial class _008_GuideTourSellingReport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.reportInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.TourLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.tourBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.subRegionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.subRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.SellGuideLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.guideBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.TourDateBegin = new DevExpress.XtraEditors.DateEdit();
            this.TourDateEnd = new DevExpress.XtraEditors.DateEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.BiletdateEnd = new DevExpress.XtraEditors.DateEdit();
            this.BiletdateBegin = new DevExpress.XtraEditors.DateEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.HotellookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.OperatorlookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.codeDefaultsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.code3LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code2LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code1LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code3TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Code3labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.Code1labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.code2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.code1TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Code2labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.TurGrouplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.formGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.OtelGrplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.formGroupBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.BolgeGrplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.formGroupBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.OperatorGrplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.formGroupBindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.simpleButton10 = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.PacketlookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.tourPacketBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.SellRegionlookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            this.SellRegionGrouplookUpEdit3 = new DevExpress.XtraEditors.LookUpEdit();
            this.formGroupBindingSource6 = new System.Windows.Forms.BindingSource(this.components);
            this.SeritextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.NotextEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.CurrlookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource5 = new System.Windows.Forms.BindingSource(this.components);
            this.regionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.reportFileLookUpEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.barManager2 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.LangbarEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemMarqueeProgressBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.LogocheckEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkedComboBoxEdit2 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.noshowtype = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SellGuideLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourDateBegin.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourDateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourDateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourDateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BiletdateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BiletdateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BiletdateBegin.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BiletdateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotellookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorlookUpEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.code3LookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.code2LookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.code1LookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.code3TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.code2TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.code1TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurGrouplookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtelGrplookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BolgeGrplookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorGrplookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PacketlookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourPacketBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SellRegionlookUpEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SellRegionGrouplookUpEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeritextEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotextEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrlookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogocheckEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noshowtype)).BeginInit();
            this.SuspendLayout();
            // 
            // reportInfoBindingSource
            // 
            this.reportInfoBindingSource.DataSource = typeof(BelteTix.Data.ReportInfo);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(77, 97);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(20, 13);
            this.labelControl2.TabIndex = 40;
            this.labelControl2.Text = "Tur:";
            // 
            // TourLookupEdit
            // 
            this.TourLookupEdit.Location = new System.Drawing.Point(106, 90);
            this.TourLookupEdit.Name = "TourLookupEdit";
            this.TourLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.TourLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TourCode", "Kod", 60, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TourName", "Adı", 62, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.TourLookupEdit.Properties.DataSource = this.tourBindingSource;
            this.TourLookupEdit.Properties.DisplayMember = "TourCode";
            this.TourLookupEdit.Properties.NullText = "";
            this.TourLookupEdit.Properties.ValueMember = "RecId";
            this.TourLookupEdit.Size = new System.Drawing.Size(203, 20);
            this.TourLookupEdit.TabIndex = 6;
            this.TourLookupEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tourLookUpEdit_ButtonClick);
            this.TourLookupEdit.EditValueChanged += new System.EventHandler(this.TourLookupEdit_EditValueChanged);
            // 
            // tourBindingSource
            // 
            this.tourBindingSource.DataSource = typeof(BelteTix.Data.Tour);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(62, 171);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 13);
            this.labelControl3.TabIndex = 43;
            this.labelControl3.Text = "Bölge :";
            // 
            // subRegionLookUpEdit
            // 
            this.subRegionLookUpEdit.Location = new System.Drawing.Point(106, 168);
            this.subRegionLookUpEdit.Name = "subRegionLookUpEdit";
            this.subRegionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.subRegionLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kodu", 35, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.subRegionLookUpEdit.Properties.DataSource = this.subRegionBindingSource;
            this.subRegionLookUpEdit.Properties.DisplayMember = "Remark";
            this.subRegionLookUpEdit.Properties.NullText = "";
            this.subRegionLookUpEdit.Properties.ValueMember = "RecId";
            this.subRegionLookUpEdit.Size = new System.Drawing.Size(203, 20);
            this.subRegionLookUpEdit.TabIndex = 11;
            this.subRegionLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tourLookUpEdit_ButtonClick);
            // 
            // subRegionBindingSource
            // 
            this.subRegionBindingSource.DataSource = typeof(BelteTix.Data.SubRegion);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(24, 15);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(73, 13);
            this.labelControl5.TabIndex = 37;
            this.labelControl5.Text = "Satan Rehber :";
            // 
            // SellGuideLookUpEdit
            // 
            this.SellGuideLookUpEdit.Location = new System.Drawing.Point(106, 12);
            this.SellGuideLookUpEdit.Name = "SellGuideLookUpEdit";
            this.SellGuideLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.SellGuideLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GuideCode", "Kodu", 65, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GuideName", "Adı", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.SellGuideLookUpEdit.Properties.DataSource = this.guideBindingSource;
            this.SellGuideLookUpEdit.Properties.DisplayMember = "GuideCode";
            this.SellGuideLookUpEdit.Properties.NullText = "";
            this.SellGuideLookUpEdit.Properties.ValueMember = "RecId";
            this.SellGuideLookUpEdit.Size = new System.Drawing.Size(203, 20);
            this.SellGuideLookUpEdit.TabIndex = 0;
            this.SellGuideLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tourLookUpEdit_ButtonClick);
            // 
            // guideBindingSource
            // 
            this.guideBindingSource.DataSource = typeof(BelteTix.Data.Guide);
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(0, 412);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(543, 23);
            this.marqueeProgressBarControl1.TabIndex = 31;
            this.marqueeProgressBarControl1.Visible = false;
            // 
            // TourDateBegin
            // 
            this.TourDateBegin.EditValue = null;
            this.TourDateBegin.Location = new System.Drawing.Point(106, 38);
            this.TourDateBegin.Name = "TourDateBegin";
            this.TourDateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.TourDateBegin.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TourDateBegin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.TourDateBegin.Size = new System.Drawing.Size(99, 20);
            this.TourDateBegin.TabIndex = 1;
            this.TourDateBegin.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dateEdit1_ButtonClick);
            // 
            // TourDateEnd
            // 
            this.TourDateEnd.EditValue = null;
            this.TourDateEnd.Location = new System.Drawing.Point(207, 38);
            this.TourDateEnd.Name = "TourDateEnd";
            this.TourDateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.TourDateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TourDateEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.TourDateEnd.Size = new System.Drawing.Size(100, 20);
            this.TourDateEnd.TabIndex = 2;
            this.TourDateEnd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dateEdit1_ButtonClick);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(24, 41);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(73, 13);
            this.labelControl6.TabIndex = 38;
            this.labelControl6.Text = "Tur Çıkış Tarihi:";
            // 
            // BiletdateEnd
            // 
            this.BiletdateEnd.EditValue = null;
            this.BiletdateEnd.Location = new System.Drawing.Point(207, 64);
            this.BiletdateEnd.Name = "BiletdateEnd";
            this.BiletdateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.BiletdateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BiletdateEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.BiletdateEnd.Size = new System.Drawing.Size(100, 20);
            this.BiletdateEnd.TabIndex = 4;
            this.BiletdateEnd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dateEdit1_ButtonClick);
            // 
            // BiletdateBegin
            // 
            this.BiletdateBegin.EditValue = null;
            this.BiletdateBegin.Location = new System.Drawing.Point(106, 64);
            this.BiletdateBegin.Name = "BiletdateBegin";
            this.BiletdateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.BiletdateBegin.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BiletdateBegin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.BiletdateBegin.Size = new System.Drawing.Size(99, 20);
            this.BiletdateBegin.TabIndex = 3;
            this.BiletdateBegin.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dateEdit1_ButtonClick);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(18, 67);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(79, 13);
            this.labelControl7.TabIndex = 39;
            this.labelControl7.Text = "Bilet Satış Tarihi:";
            // 
            // HotellookUpEdit1
            // 
            this.HotellookUpEdit1.Location = new System.Drawing.Point(106, 246);
            this.HotellookUpEdit1.Name = "HotellookUpEdit1";
            this.HotellookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.HotellookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelCode", "Kodu", 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelName", "Adı", 65, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.HotellookUpEdit1.Properties.DataSource = this.hotelBindingSource;
            this.HotellookUpEdit1.Properties.DisplayMember = "HotelCode";
            this.HotellookUpEdit1.Properties.NullText = "";
            this.HotellookUpEdit1.Properties.ValueMember = "RecId";
            this.HotellookUpEdit1.Size = new System.Drawing.Size(203, 20);
            this.HotellookUpEdit1.TabIndex = 17;
            this.HotellookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tourLookUpEdit_ButtonClick);
            // 
            // hotelBindingSource
            // 
            this.hotelBindingSource.DataSource = typeof(BelteTix.Data.Hotel);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(73, 249);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(24, 13);
            this.labelControl8.TabIndex = 46;
            this.labelControl8.Text = "Otel:";
            // 
            // OperatorlookUpEdit2
            // 
            this.OperatorlookUpEdit2.Location = new System.Drawing.Point(106, 116);
            this.OperatorlookUpEdit2.Name = "OperatorlookUpEdit2";
            this.OperatorlookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.OperatorlookUpEdit2.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorCode", "Kodu", 82, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorName", "Adı", 84, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.OperatorlookUpEdit2.Properties.DataSource = this.operatorBindingSource;
            this.OperatorlookUpEdit2.Properties.DisplayMember = "OperatorCode";
            this.OperatorlookUpEdit2.Properties.NullText = "";
            this.OperatorlookUpEdit2.Properties.ValueMember = "RecId";
            this.OperatorlookUpEdit2.Size = new System.Drawing.Size(203, 20);
            this.OperatorlookUpEdit2.TabIndex = 8;
            this.OperatorlookUpEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tourLookUpEdit_ButtonClick);
            // 
            // operatorBindingSource
            // 
            this.operatorBindingSource.DataSource = typeof(BelteTix.Data.Operator);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(49, 119);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(48, 13);
            this.labelControl9.TabIndex = 41;
            this.labelControl9.Text = "Operatör:";
            // 
            // codeDefaultsBindingSource
            // 
            this.codeDefaultsBindingSource.DataMember = "CodeDefaults";
            this.codeDefaultsBindingSource.DataSource = this.codeCaptionBindingSource;
            // 
            // codeCaptionBindingSource
            // 
            this.codeCaptionBindingSource.DataSource = typeof(BelteTix.Data.CodeCaption);
            // 
            // codeDefaultsBindingSource2
            // 
            this.codeDefaultsBindingSource2.DataMember = "CodeDefaults";
            this.codeDefaultsBindingSource2.DataSource = this.codeCaptionBindingSource2;
            // 
            // codeCaptionBindingSource2
            // 
            this.codeCaptionBindingSource2.DataSource = typeof(BelteTix.Data.CodeCaption);
            // 
            // codeDefaultsBindingSource1
            // 
            this.codeDefaultsBindingSource1.DataMember = "CodeDefaults";
            this.codeDefaultsBindingSource1.DataSource = this.codeCaptionBindingSource1;
            // 
            // codeCaptionBindingSource1
            // 
            this.codeCaptionBindingSource1.DataSource = typeof(BelteTix.Data.CodeCaption);
            // 
            // code3LookUpEdit
            // 
            this.code3LookUpEdit.Location = new System.Drawing.Point(106, 324);
            this.code3LookUpEdit.Name = "code3LookUpEdit";
            this.code3LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Temizle", ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), true)});
            this.code3LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource2;
            this.code3LookUpEdit.Properties.DisplayMember = "Remark";
            this.code3LookUpEdit.Properties.NullText = "";
            this.code3LookUpEdit.Properties.ValueMember = "Code";
            this.code3LookUpEdit.Properties.View = this.gridView2;
            this.code3LookUpEdit.Size = new System.Drawing.Size(203, 20);
            this.code3LookUpEdit.TabIndex = 23;
            this.code3LookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.code1LookUpEdit_ButtonClick);
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRemark2,
            this.colCode2});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowAutoFilterRow = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // colRemark2
            // 
            this.colRemark2.Caption = "Açıklama";
            this.colRemark2.FieldName = "Remark";
            this.colRemark2.Name = "colRemark2";
            this.colRemark2.Visible = true;
            this.colRemark2.VisibleIndex = 0;
            // 
            // colCode2
            // 
            this.colCode2.Caption = "Kodu";
            this.colCode2.FieldName = "Code";
            this.colCode2.Name = "colCode2";
            this.colCode2.Visible = true;
            this.colCode2.VisibleIndex = 1;
            // 
            // code2LookUpEdit
            // 
            this.code2LookUpEdit.Location = new System.Drawing.Point(106, 298);
            this.code2LookUpEdit.Name = "code2LookUpEdit";
            this.code2LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "Temizle", ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), true)});
            this.code2LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource1;
            this.code2LookUpEdit.Properties.DisplayMember = "Remark";
            this.code2LookUpEdit.Properties.NullText = "";
            this.code2LookUpEdit.Properties.ValueMember = "Code";
            this.code2LookUpEdit.Properties.View = this.gridView1;
            this.code2LookUpEdit.Size = new System.Drawing.Size(203, 20);
            this.code2LookUpEdit.TabIndex = 21;
            this.code2LookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.code1LookUpEdit_ButtonClick);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRemark1,
            this.colCode1});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colRemark1
            // 
            this.colRemark1.Caption = "Açıklama";
            this.colRemark1.FieldName = "Remark";
            this.colRemark1.Name = "colRemark1";
            this.colRemark1.Visible = true;
            this.colRemark1.VisibleIndex = 0;
            // 
            // colCode1
            // 
            this.colCode1.Caption = "Kodu";
            this.colCode1.FieldName = "Code";
            this.colCode1.Name = "colCode1";
            this.colCode1.Visible = true;
            this.colCode1.VisibleIndex = 1;
            // 
            // code1LookUpEdit
            // 
            this.code1LookUpEdit.Location = new System.Drawing.Point(106, 272);
            this.code1LookUpEdit.Name = "code1LookUpEdit";
            this.code1LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "Temizle", ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), true)});
            this.code1LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource;
            this.code1LookUpEdit.Properties.DisplayMember = "Remark";
            this.code1LookUpEdit.Properties.NullText = "";
            this.code1LookUpEdit.Properties.ValueMember = "Code";
            this.code1LookUpEdit.Properties.View = this.gridLookUpEdit1View;
            this.code1LookUpEdit.Size = new System.Drawing.Size(203, 20);
            this.code1LookUpEdit.TabIndex = 19;
            this.code1LookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.code1LookUpEdit_ButtonClick);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRemark,
            this.colCode});
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "Açıklama";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 0;
            // 
            // colCode
            // 
            this.colCode.Caption = "Kodu";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 1;
            // 
            // code3TextEdit
            // 
            this.code3TextEdit.Location = new System.Drawing.Point(106, 324);
            this.code3TextEdit.Name = "code3TextEdit";
            this.code3TextEdit.Properties.MaxLength = 20;
            this.code3TextEdit.Size = new System.Drawing.Size(203, 20);
            this.code3TextEdit.TabIndex = 22;
            // 
            // Code3labelControl6
            // 
            this.Code3labelControl6.Location = new System.Drawing.Point(66, 327);
            this.Code3labelControl6.Name = "Code3labelControl6";
            this.Code3labelControl6.Size = new System.Drawing.Size(31, 13);
            this.Code3labelControl6.TabIndex = 49;
            this.Code3labelControl6.Text = "Kod 3:";
            // 
            // Code1labelControl7
            // 
            this.Code1labelControl7.Location = new System.Drawing.Point(66, 275);
            this.Code1labelControl7.Name = "Code1labelControl7";
            this.Code1labelControl7.Size = new System.Drawing.Size(31, 13);
            this.Code1labelControl7.TabIndex = 47;
            this.Code1labelControl7.Text = "Kod 1:";
            // 
            // code2TextEdit
            // 
            this.code2TextEdit.Location = new System.Drawing.Point(106, 298);
            this.code2TextEdit.Name = "code2TextEdit";
            this.code2TextEdit.Properties.MaxLength = 20;
            this.code2TextEdit.Size = new System.Drawing.Size(203, 20);
            this.code2TextEdit.TabIndex = 20;
            // 
            // code1TextEdit
            // 
            this.code1TextEdit.Location = new System.Drawing.Point(106, 272);
            this.code1TextEdit.Name = "code1TextEdit";
            this.code1TextEdit.Properties.MaxLength = 20;
            this.code1TextEdit.Size = new System.Drawing.Size(203, 20);
            this.code1TextEdit.TabIndex = 18;
            // 
            // Code2labelControl8
            // 
            this.Code2labelControl8.Location = new System.Drawing.Point(66, 301);
            this.Code2labelControl8.Name = "Code2labelControl8";
            this.Code2labelControl8.Size = new System.Drawing.Size(31, 13);
            this.Code2labelControl8.TabIndex = 48;
            this.Code2labelControl8.Text = "Kod 2:";
            // 
            // simpleButton5
            // 
            this.simpleButton5.Image = global::BelteTix.Properties.Resources.report;
            this.simpleButton5.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton5.Location = new System.Drawing.Point(315, 90);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(27, 20);
            this.simpleButton5.TabIndex = 25;
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // TurGrouplookUpEdit1
            // 
            this.TurGrouplookUpEdit1.Location = new System.Drawing.Point(106, 90);
            this.TurGrouplookUpEdit1.Name = "TurGrouplookUpEdit1";
            this.TurGrouplookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.TurGrouplookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı", 69, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.TurGrouplookUpEdit1.Properties.DataSource = this.formGroupBindingSource;
            this.TurGrouplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.TurGrouplookUpEdit1.Properties.NullText = "";
            this.TurGrouplookUpEdit1.Properties.ValueMember = "RecId";
            this.TurGrouplookUpEdit1.Size = new System.Drawing.Size(202, 20);
            this.TurGrouplookUpEdit1.TabIndex = 5;
            this.TurGrouplookUpEdit1.Visible = false;
            this.TurGrouplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TurGrouplookUpEdit1_ButtonClick_1);
            // 
            // formGroupBindingSource
            // 
            this.formGroupBindingSource.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // simpleButton6
            // 
            this.simpleButton6.Image = global::BelteTix.Properties.Resources.report;
            this.simpleButton6.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton6.Location = new System.Drawing.Point(315, 246);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(27, 20);
            this.simpleButton6.TabIndex = 29;
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            // 
            // simpleButton7
            // 
            this.simpleButton7.Image = global::BelteTix.Properties.Resources.report;
            this.simpleButton7.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton7.Location = new System.Drawing.Point(315, 116);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(27, 20);
            this.simpleButton7.TabIndex = 26;
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            // 
            // OtelGrplookUpEdit1
            // 
            this.OtelGrplookUpEdit1.Location = new System.Drawing.Point(106, 246);
            this.OtelGrplookUpEdit1.Name = "OtelGrplookUpEdit1";
            this.OtelGrplookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.OtelGrplookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı", 69, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.OtelGrplookUpEdit1.Properties.DataSource = this.formGroupBindingSource1;
            this.OtelGrplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.OtelGrplookUpEdit1.Properties.NullText = "";
            this.OtelGrplookUpEdit1.Properties.ValueMember = "RecId";
            this.OtelGrplookUpEdit1.Size = new System.Drawing.Size(202, 20);
            this.OtelGrplookUpEdit1.TabIndex = 16;
            this.OtelGrplookUpEdit1.Visible = false;
            this.OtelGrplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OtelGrplookUpEdit1_ButtonClick);
            // 
            // formGroupBindingSource1
            // 
            this.formGroupBindingSource1.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // BolgeGrplookUpEdit1
            // 
            this.BolgeGrplookUpEdit1.Location = new System.Drawing.Point(106, 168);
            this.BolgeGrplookUpEdit1.Name = "BolgeGrplookUpEdit1";
            this.BolgeGrplookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.BolgeGrplookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı", 69, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.BolgeGrplookUpEdit1.Properties.DataSource = this.formGroupBindingSource2;
            this.BolgeGrplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.BolgeGrplookUpEdit1.Properties.NullText = "";
            this.BolgeGrplookUpEdit1.Properties.ValueMember = "RecId";
            this.BolgeGrplookUpEdit1.Size = new System.Drawing.Size(202, 20);
            this.BolgeGrplookUpEdit1.TabIndex = 10;
            this.BolgeGrplookUpEdit1.Visible = false;
            this.BolgeGrplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BolgeGrplookUpEdit1_ButtonClick);
            // 
            // formGroupBindingSource2
            // 
            this.formGroupBindingSource2.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // OperatorGrplookUpEdit1
            // 
            this.OperatorGrplookUpEdit1.Location = new System.Drawing.Point(106, 116);
            this.OperatorGrplookUpEdit1.Name = "OperatorGrplookUpEdit1";
            this.OperatorGrplookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.OperatorGrplookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı", 69, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.OperatorGrplookUpEdit1.Properties.DataSource = this.formGroupBindingSource3;
            this.OperatorGrplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.OperatorGrplookUpEdit1.Properties.NullText = "";
            this.OperatorGrplookUpEdit1.Properties.ValueMember = "RecId";
            this.OperatorGrplookUpEdit1.Size = new System.Drawing.Size(202, 20);
            this.OperatorGrplookUpEdit1.TabIndex = 7;
            this.OperatorGrplookUpEdit1.Visible = false;
            this.OperatorGrplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OperatorGrplookUpEdit1_ButtonClick);
            // 
            // formGroupBindingSource3
            // 
            this.formGroupBindingSource3.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // simpleButton10
            // 
            this.simpleButton10.Image = global::BelteTix.Properties.Resources.report;
            this.simpleButton10.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton10.Location = new System.Drawing.Point(314, 168);
            this.simpleButton10.Name = "simpleButton10";
            this.simpleButton10.Size = new System.Drawing.Size(27, 20);
            this.simpleButton10.TabIndex = 27;
            this.simpleButton10.Click += new System.EventHandler(this.simpleButton10_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.radioGroup1);
            this.groupControl1.Location = new System.Drawing.Point(348, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(180, 95);
            this.groupControl1.TabIndex = 9999;
            this.groupControl1.Text = "İptal Biletler";
            // 
            // radioGroup1
            // 
            this.radioGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioGroup1.EditValue = 1;
            this.radioGroup1.Location = new System.Drawing.Point(2, 21);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Listelensin"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Listelenmesin"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Sadece İptaller Listelensin")});
            this.radioGroup1.Size = new System.Drawing.Size(176, 72);
            this.radioGroup1.TabIndex = 0;
            // 
            // PacketlookUpEdit1
            // 
            this.PacketlookUpEdit1.Location = new System.Drawing.Point(106, 142);
            this.PacketlookUpEdit1.Name = "PacketlookUpEdit1";
            this.PacketlookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.PacketlookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Packet", "Paket", 55, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.PacketlookUpEdit1.Properties.DataSource = this.tourPacketBindingSource;
            this.PacketlookUpEdit1.Properties.DisplayMember = "Packet";
            this.PacketlookUpEdit1.Properties.NullText = "";
            this.PacketlookUpEdit1.Properties.ValueMember = "RecId";
            this.PacketlookUpEdit1.Size = new System.Drawing.Size(202, 20);
            this.PacketlookUpEdit1.TabIndex = 9;
            this.PacketlookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tourLookUpEdit_ButtonClick);
            // 
            // tourPacketBindingSource
            // 
            this.tourPacketBindingSource.DataSource = typeof(BelteTix.Data.TourPacket);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(48, 145);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(50, 13);
            this.labelControl10.TabIndex = 42;
            this.labelControl10.Text = "Tur Paket:";
            // 
            // SellRegionlookUpEdit2
            // 
            this.SellRegionlookUpEdit2.Location = new System.Drawing.Point(106, 194);
            this.SellRegionlookUpEdit2.Name = "SellRegionlookUpEdit2";
            this.SellRegionlookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.SellRegionlookUpEdit2.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kodu", 35, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.SellRegionlookUpEdit2.Properties.DataSource = this.subRegionBindingSource;
            this.SellRegionlookUpEdit2.Properties.DisplayMember = "Remark";
            this.SellRegionlookUpEdit2.Properties.NullText = "";
            this.SellRegionlookUpEdit2.Properties.ValueMember = "RecId";
            this.SellRegionlookUpEdit2.Size = new System.Drawing.Size(203, 20);
            this.SellRegionlookUpEdit2.TabIndex = 13;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(41, 197);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(56, 13);
            this.labelControl11.TabIndex = 44;
            this.labelControl11.Text = "Satış Bölge:";
            // 
            // simpleButton8
            // 
            this.simpleButton8.Image = global::BelteTix.Properties.Resources.report;
            this.simpleButton8.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton8.Location = new System.Drawing.Point(315, 194);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new System.Drawing.Size(27, 20);
            this.simpleButton8.TabIndex = 28;
            this.simpleButton8.Click += new System.EventHandler(this.simpleButton8_Click_1);
            // 
            // SellRegionGrouplookUpEdit3
            // 
            this.SellRegionGrouplookUpEdit3.Location = new System.Drawing.Point(106, 194);
            this.SellRegionGrouplookUpEdit3.Name = "SellRegionGrouplookUpEdit3";
            this.SellRegionGrouplookUpEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.SellRegionGrouplookUpEdit3.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı", 69, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.SellRegionGrouplookUpEdit3.Properties.DataSource = this.formGroupBindingSource6;
            this.SellRegionGrouplookUpEdit3.Properties.DisplayMember = "GroupCode";
            this.SellRegionGrouplookUpEdit3.Properties.NullText = "";
            this.SellRegionGrouplookUpEdit3.Properties.ValueMember = "RecId";
            this.SellRegionGrouplookUpEdit3.Size = new System.Drawing.Size(202, 20);
            this.SellRegionGrouplookUpEdit3.TabIndex = 12;
            this.SellRegionGrouplookUpEdit3.Visible = false;
            this.SellRegionGrouplookUpEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit3_ButtonClick);
            // 
            // formGroupBindingSource6
            // 
            this.formGroupBindingSource6.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // SeritextEdit1
            // 
            this.SeritextEdit1.Location = new System.Drawing.Point(106, 220);
            this.SeritextEdit1.Name = "SeritextEdit1";
            this.SeritextEdit1.Size = new System.Drawing.Size(49, 20);
            this.SeritextEdit1.TabIndex = 14;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(35, 223);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(62, 13);
            this.labelControl12.TabIndex = 45;
            this.labelControl12.Text = "Bilet Seri/No:";
            // 
            // NotextEdit2
            // 
            this.NotextEdit2.Location = new System.Drawing.Point(157, 220);
            this.NotextEdit2.Name = "NotextEdit2";
            this.NotextEdit2.Properties.Mask.EditMask = "n0";
            this.NotextEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.NotextEdit2.Size = new System.Drawing.Size(150, 20);
            this.NotextEdit2.TabIndex = 15;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(66, 353);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(30, 13);
            this.labelControl4.TabIndex = 51;
            this.labelControl4.Text = "Döviz:";
            // 
            // CurrlookUpEdit1
            // 
            this.CurrlookUpEdit1.Location = new System.Drawing.Point(104, 350);
            this.CurrlookUpEdit1.Name = "CurrlookUpEdit1";
            this.CurrlookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.CurrlookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurencyCode", "Kodu", 78, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurrencyName", "Adı", 84, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.CurrlookUpEdit1.Properties.DataSource = this.currencyBindingSource;
            this.CurrlookUpEdit1.Properties.DisplayMember = "CurencyCode";
            this.CurrlookUpEdit1.Properties.NullText = "";
            this.CurrlookUpEdit1.Properties.ValueMember = "RecId";
            this.CurrlookUpEdit1.Size = new System.Drawing.Size(203, 20);
            this.CurrlookUpEdit1.TabIndex = 24;
            this.CurrlookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tourLookUpEdit_ButtonClick);
            // 
            // currencyBindingSource
            // 
            this.currencyBindingSource.DataSource = typeof(BelteTix.Data.Currency);
            // 
            // vehicleBindingSource
            // 
            this.vehicleBindingSource.DataSource = typeof(BelteTix.Data.Vehicle);
            // 
            // formGroupBindingSource4
            // 
            this.formGroupBindingSource4.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // formGroupBindingSource5
            // 
            this.formGroupBindingSource5.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // regionBindingSource
            // 
            this.regionBindingSource.DataSource = typeof(BelteTix.Data.Region);
            // 
            // barManager1
            // 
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
            this.reportFileLookUpEdit});
            this.barManager1.MaxItemId = 6;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMarqueeProgressBar1,
            this.repositoryItemLookUpEdit1});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(543, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 435);
            this.barDockControlBottom.Size = new System.Drawing.Size(543, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 435);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(543, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 435);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Yenile";
            this.barButtonItem1.Glyph = global::BelteTix.Properties.Resources.action_refresh_blue;
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.simpleButton4_Click);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Düzeltme";
            this.barButtonItem2.Glyph = global::BelteTix.Properties.Resources.report_edit;
            this.barButtonItem2.Id = 2;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.simpleButton3_Click);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Getir";
            this.barButtonItem3.Glyph = global::BelteTix.Properties.Resources.accept;
            this.barButtonItem3.Id = 3;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.simpleButton1_Click);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Vazgeç";
            this.barButtonItem4.Glyph = global::BelteTix.Properties.Resources.cancel;
            this.barButtonItem4.Id = 4;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // reportFileLookUpEdit
            // 
            this.reportFileLookUpEdit.Edit = this.repositoryItemLookUpEdit1;
            this.reportFileLookUpEdit.Id = 5;
            this.reportFileLookUpEdit.Name = "reportFileLookUpEdit";
            this.reportFileLookUpEdit.Width = 150;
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
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // barManager2
            // 
            this.barManager2.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager2.DockControls.Add(this.barDockControl1);
            this.barManager2.DockControls.Add(this.barDockControl2);
            this.barManager2.DockControls.Add(this.barDockControl3);
            this.barManager2.DockControls.Add(this.barDockControl4);
            this.barManager2.Form = this;
            this.barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem8,
            this.barButtonItem6,
            this.barButtonItem5,
            this.barButtonItem7,
            this.barEditItem1,
            this.LangbarEditItem1});
            this.barManager2.MaxItemId = 7;
            this.barManager2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMarqueeProgressBar2,
            this.repositoryItemLookUpEdit2,
            this.repositoryItemRadioGroup1});
            this.barManager2.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.LangbarEditItem1)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Getir";
            this.barButtonItem5.Glyph = global::BelteTix.Properties.Resources.accept;
            this.barButtonItem5.Id = 3;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.simpleButton1_Click);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Düzeltme";
            this.barButtonItem6.Glyph = global::BelteTix.Properties.Resources.report_edit;
            this.barButtonItem6.Id = 2;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.simpleButton3_Click);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Vazgeç";
            this.barButtonItem7.Glyph = global::BelteTix.Properties.Resources.cancel;
            this.barButtonItem7.Id = 4;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Yenile";
            this.barButtonItem8.Glyph = global::BelteTix.Properties.Resources.action_refresh_blue;
            this.barButtonItem8.Id = 0;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.simpleButton4_Click);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Edit = this.repositoryItemLookUpEdit2;
            this.barEditItem1.Id = 5;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Width = 150;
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
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(543, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 435);
            this.barDockControl2.Size = new System.Drawing.Size(543, 27);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 435);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(543, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 435);
            // 
            // repositoryItemMarqueeProgressBar2
            // 
            this.repositoryItemMarqueeProgressBar2.Name = "repositoryItemMarqueeProgressBar2";
            // 
            // LogocheckEdit1
            // 
            this.LogocheckEdit1.EditValue = true;
            this.LogocheckEdit1.Location = new System.Drawing.Point(357, 117);
            this.LogocheckEdit1.MenuManager = this.barManager1;
            this.LogocheckEdit1.Name = "LogocheckEdit1";
            this.LogocheckEdit1.Properties.Caption = "Logo";
            this.LogocheckEdit1.Size = new System.Drawing.Size(75, 19);
            this.LogocheckEdit1.TabIndex = 10008;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(75, 376);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(20, 13);
            this.labelControl1.TabIndex = 10018;
            this.labelControl1.Text = "Tipi:";
            // 
            // checkedComboBoxEdit2
            // 
            this.checkedComboBoxEdit2.EditValue = "";
            this.checkedComboBoxEdit2.Location = new System.Drawing.Point(103, 374);
            this.checkedComboBoxEdit2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkedComboBoxEdit2.MenuManager = this.barManager1;
            this.checkedComboBoxEdit2.Name = "checkedComboBoxEdit2";
            this.checkedComboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEdit2.Properties.DataSource = this.noshowtype;
            this.checkedComboBoxEdit2.Properties.DisplayMember = "Remark";
            this.checkedComboBoxEdit2.Properties.SelectAllItemCaption = "(Tümü)";
            this.checkedComboBoxEdit2.Properties.ValueMember = "value";
            this.checkedComboBoxEdit2.Size = new System.Drawing.Size(204, 20);
            this.checkedComboBoxEdit2.TabIndex = 10017;
            // 
            // noshowtype
            // 
            this.noshowtype.DataSource = typeof(TicketNoShowType);
            // 
            // _008_GuideTourSellingReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 462);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.checkedComboBoxEdit2);
            this.Controls.Add(this.LogocheckEdit1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.CurrlookUpEdit1);
            this.Controls.Add(this.NotextEdit2);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.SeritextEdit1);
            this.Controls.Add(this.simpleButton8);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.SellRegionlookUpEdit2);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.PacketlookUpEdit1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton10);
            this.Controls.Add(this.simpleButton7);
            this.Controls.Add(this.simpleButton6);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.code3LookUpEdit);
            this.Controls.Add(this.code2LookUpEdit);
            this.Controls.Add(this.code1LookUpEdit);
            this.Controls.Add(this.code3TextEdit);
            this.Controls.Add(this.Code3labelControl6);
            this.Controls.Add(this.Code1labelControl7);
            this.Controls.Add(this.code2TextEdit);
            this.Controls.Add(this.code1TextEdit);
            this.Controls.Add(this.Code2labelControl8);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.OperatorlookUpEdit2);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.HotellookUpEdit1);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.BiletdateEnd);
            this.Controls.Add(this.BiletdateBegin);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.TourDateEnd);
            this.Controls.Add(this.TourDateBegin);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.SellGuideLookUpEdit);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.subRegionLookUpEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.TourLookupEdit);
            this.Controls.Add(this.TurGrouplookUpEdit1);
            this.Controls.Add(this.OperatorGrplookUpEdit1);
            this.Controls.Add(this.BolgeGrplookUpEdit1);
            this.Controls.Add(this.OtelGrplookUpEdit1);
            this.Controls.Add(this.SellRegionGrouplookUpEdit3);
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_008_GuideTourSellingReport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rehber Tur Satış Raporu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._008_GuideTourSellingReport_FormClosing);
            this.Load += new System.EventHandler(this._008_GuideTourSellingReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this._002_TourGnReportFilter_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SellGuideLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourDateBegin.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourDateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourDateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourDateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BiletdateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BiletdateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BiletdateBegin.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BiletdateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotellookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorlookUpEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code3LookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code2LookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code1LookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code3TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code2TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code1TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurGrouplookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtelGrplookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BolgeGrplookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorGrplookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PacketlookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourPacketBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SellRegionlookUpEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SellRegionGrouplookUpEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeritextEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotextEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrlookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogocheckEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noshowtype)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit TourLookupEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit subRegionLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit SellGuideLookUpEdit;
        private System.Windows.Forms.BindingSource tourBindingSource;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private System.Windows.Forms.BindingSource reportInfoBindingSource;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraEditors.DateEdit TourDateBegin;
        private DevExpress.XtraEditors.DateEdit TourDateEnd;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private DevExpress.XtraEditors.DateEdit BiletdateEnd;
        private DevExpress.XtraEditors.DateEdit BiletdateBegin;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LookUpEdit HotellookUpEdit1;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LookUpEdit OperatorlookUpEdit2;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private DevExpress.XtraEditors.GridLookUpEdit code3LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraEditors.GridLookUpEdit code2LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraEditors.GridLookUpEdit code1LookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        private DevExpress.XtraEditors.LabelControl Code3labelControl6;
        private DevExpress.XtraEditors.LabelControl Code1labelControl7;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.LabelControl Code2labelControl8;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.LookUpEdit TurGrouplookUpEdit1;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.LookUpEdit OtelGrplookUpEdit1;
        private System.Windows.Forms.BindingSource formGroupBindingSource1;
        private DevExpress.XtraEditors.LookUpEdit BolgeGrplookUpEdit1;
        private System.Windows.Forms.BindingSource formGroupBindingSource2;
        private DevExpress.XtraEditors.LookUpEdit OperatorGrplookUpEdit1;
        private System.Windows.Forms.BindingSource formGroupBindingSource3;
        private System.Windows.Forms.BindingSource formGroupBindingSource4;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private System.Windows.Forms.BindingSource formGroupBindingSource5;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.LookUpEdit PacketlookUpEdit1;
        private System.Windows.Forms.BindingSource tourPacketBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LookUpEdit SellRegionlookUpEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.LookUpEdit SellRegionGrouplookUpEdit3;
        private System.Windows.Forms.BindingSource formGroupBindingSource6;
        private DevExpress.XtraEditors.TextEdit SeritextEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit NotextEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit CurrlookUpEdit1;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarEditItem reportFileLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraBars.BarEditItem LangbarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar2;
        private DevExpress.XtraEditors.CheckEdit LogocheckEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit2;
        private System.Windows.Forms.BindingSource noshowtype;
    }
}
