namespace BelteTix.Reports
{
    partial class TourGuideFilter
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            this.reportInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tourLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.tourBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.subRegionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.subRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.dateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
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
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.TurGrouplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.formGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.BolgeGrplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.formGroupBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.guideLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.guideBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGuideName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGuideCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateDateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.regionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource5 = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.MeetsearchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.meetingPlaceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMeetingPlaceCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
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
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.OplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.OpgrplookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            this.formGroupBindingSource6 = new System.Windows.Forms.BindingSource(this.components);
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.NotesmemoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.SalesRegionlookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpTDRehber = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.BolgecheckEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.TarihcheckEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.TurcheckEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.ce_Age = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.BolgeGrplookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateEdit2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeetsearchLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meetingPlaceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogocheckEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OplookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpgrplookUpEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotesmemoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SalesRegionlookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpTDRehber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BolgecheckEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TarihcheckEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurcheckEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_Age.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // reportInfoBindingSource
            // 
            this.reportInfoBindingSource.DataSource = typeof(BelteTix.Data.ReportInfo);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(77, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(20, 13);
            this.labelControl2.TabIndex = 22;
            this.labelControl2.Text = "Tur:";
            // 
            // tourLookUpEdit
            // 
            this.tourLookUpEdit.Location = new System.Drawing.Point(104, 12);
            this.tourLookUpEdit.Name = "tourLookUpEdit";
            this.tourLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.tourLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TourCode", "Tour Code", 60, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TourName", "Tour Name", 62, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.tourLookUpEdit.Properties.DataSource = this.tourBindingSource;
            this.tourLookUpEdit.Properties.DisplayMember = "TourCode";
            this.tourLookUpEdit.Properties.NullText = "";
            this.tourLookUpEdit.Properties.ValueMember = "RecId";
            this.tourLookUpEdit.Size = new System.Drawing.Size(158, 20);
            this.tourLookUpEdit.TabIndex = 0;
            this.tourLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.code1LookUpEdit_ButtonClick);
            // 
            // tourBindingSource
            // 
            this.tourBindingSource.DataSource = typeof(BelteTix.Data.Tour);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(64, 93);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 13);
            this.labelControl3.TabIndex = 25;
            this.labelControl3.Text = "Bölge :";
            // 
            // subRegionLookUpEdit
            // 
            this.subRegionLookUpEdit.Location = new System.Drawing.Point(104, 90);
            this.subRegionLookUpEdit.Name = "subRegionLookUpEdit";
            this.subRegionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.subRegionLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kodu", 35, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.subRegionLookUpEdit.Properties.DataSource = this.subRegionBindingSource;
            this.subRegionLookUpEdit.Properties.DisplayMember = "Remark";
            this.subRegionLookUpEdit.Properties.NullText = "";
            this.subRegionLookUpEdit.Properties.ValueMember = "RecId";
            this.subRegionLookUpEdit.Size = new System.Drawing.Size(158, 20);
            this.subRegionLookUpEdit.TabIndex = 5;
            this.subRegionLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.code1LookUpEdit_ButtonClick);
            // 
            // subRegionBindingSource
            // 
            this.subRegionBindingSource.DataSource = typeof(BelteTix.Data.SubRegion);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(66, 67);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(31, 13);
            this.labelControl4.TabIndex = 24;
            this.labelControl4.Text = "Tarih :";
            // 
            // dateDateEdit
            // 
            this.dateDateEdit.EditValue = null;
            this.dateDateEdit.Location = new System.Drawing.Point(104, 64);
            this.dateDateEdit.Name = "dateDateEdit";
            this.dateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dateDateEdit.Size = new System.Drawing.Size(107, 20);
            this.dateDateEdit.TabIndex = 2;
            this.dateDateEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dateDateEdit_ButtonClick);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(55, 197);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(42, 13);
            this.labelControl5.TabIndex = 29;
            this.labelControl5.Text = "Rehber :";
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(0, 386);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(525, 20);
            this.marqueeProgressBarControl1.TabIndex = 14;
            this.marqueeProgressBarControl1.Visible = false;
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
            this.code3LookUpEdit.Location = new System.Drawing.Point(104, 168);
            this.code3LookUpEdit.Name = "code3LookUpEdit";
            this.code3LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Temizle", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.code3LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource2;
            this.code3LookUpEdit.Properties.DisplayMember = "Remark";
            this.code3LookUpEdit.Properties.NullText = "";
            this.code3LookUpEdit.Properties.PopupView = this.gridView2;
            this.code3LookUpEdit.Properties.ValueMember = "Code";
            this.code3LookUpEdit.Size = new System.Drawing.Size(159, 20);
            this.code3LookUpEdit.TabIndex = 11;
            this.code3LookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.code1LookUpEdit_ButtonClick_1);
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
            this.code2LookUpEdit.Location = new System.Drawing.Point(104, 142);
            this.code2LookUpEdit.Name = "code2LookUpEdit";
            this.code2LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Temizle", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.code2LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource1;
            this.code2LookUpEdit.Properties.DisplayMember = "Remark";
            this.code2LookUpEdit.Properties.NullText = "";
            this.code2LookUpEdit.Properties.PopupView = this.gridView1;
            this.code2LookUpEdit.Properties.ValueMember = "Code";
            this.code2LookUpEdit.Size = new System.Drawing.Size(159, 20);
            this.code2LookUpEdit.TabIndex = 9;
            this.code2LookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.code1LookUpEdit_ButtonClick_1);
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
            this.code1LookUpEdit.Location = new System.Drawing.Point(104, 116);
            this.code1LookUpEdit.Name = "code1LookUpEdit";
            this.code1LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "Temizle", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.code1LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource;
            this.code1LookUpEdit.Properties.DisplayMember = "Remark";
            this.code1LookUpEdit.Properties.NullText = "";
            this.code1LookUpEdit.Properties.PopupView = this.gridLookUpEdit1View;
            this.code1LookUpEdit.Properties.ValueMember = "Code";
            this.code1LookUpEdit.Size = new System.Drawing.Size(158, 20);
            this.code1LookUpEdit.TabIndex = 7;
            this.code1LookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.code1LookUpEdit_ButtonClick_1);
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
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 0;
            // 
            // colCode
            // 
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 1;
            // 
            // code3TextEdit
            // 
            this.code3TextEdit.Location = new System.Drawing.Point(104, 168);
            this.code3TextEdit.Name = "code3TextEdit";
            this.code3TextEdit.Properties.MaxLength = 20;
            this.code3TextEdit.Size = new System.Drawing.Size(158, 20);
            this.code3TextEdit.TabIndex = 10;
            // 
            // Code3labelControl6
            // 
            this.Code3labelControl6.Location = new System.Drawing.Point(66, 171);
            this.Code3labelControl6.Name = "Code3labelControl6";
            this.Code3labelControl6.Size = new System.Drawing.Size(31, 13);
            this.Code3labelControl6.TabIndex = 28;
            this.Code3labelControl6.Text = "Kod 3:";
            // 
            // Code1labelControl7
            // 
            this.Code1labelControl7.Location = new System.Drawing.Point(66, 119);
            this.Code1labelControl7.Name = "Code1labelControl7";
            this.Code1labelControl7.Size = new System.Drawing.Size(31, 13);
            this.Code1labelControl7.TabIndex = 26;
            this.Code1labelControl7.Text = "Kod 1:";
            // 
            // code2TextEdit
            // 
            this.code2TextEdit.Location = new System.Drawing.Point(104, 142);
            this.code2TextEdit.Name = "code2TextEdit";
            this.code2TextEdit.Properties.MaxLength = 20;
            this.code2TextEdit.Size = new System.Drawing.Size(158, 20);
            this.code2TextEdit.TabIndex = 8;
            // 
            // code1TextEdit
            // 
            this.code1TextEdit.Location = new System.Drawing.Point(104, 116);
            this.code1TextEdit.Name = "code1TextEdit";
            this.code1TextEdit.Properties.MaxLength = 20;
            this.code1TextEdit.Size = new System.Drawing.Size(158, 20);
            this.code1TextEdit.TabIndex = 6;
            // 
            // Code2labelControl8
            // 
            this.Code2labelControl8.Location = new System.Drawing.Point(66, 145);
            this.Code2labelControl8.Name = "Code2labelControl8";
            this.Code2labelControl8.Size = new System.Drawing.Size(31, 13);
            this.Code2labelControl8.TabIndex = 27;
            this.Code2labelControl8.Text = "Kod 2:";
            // 
            // simpleButton6
            // 
            this.simpleButton6.ImageOptions.Image = global::BelteTix.Properties.Resources.report;
            this.simpleButton6.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton6.Location = new System.Drawing.Point(266, 90);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(27, 20);
            this.simpleButton6.TabIndex = 20;
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            // 
            // simpleButton5
            // 
            this.simpleButton5.ImageOptions.Image = global::BelteTix.Properties.Resources.report;
            this.simpleButton5.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton5.Location = new System.Drawing.Point(267, 12);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(27, 20);
            this.simpleButton5.TabIndex = 21;
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // TurGrouplookUpEdit1
            // 
            this.TurGrouplookUpEdit1.Location = new System.Drawing.Point(104, 12);
            this.TurGrouplookUpEdit1.Name = "TurGrouplookUpEdit1";
            this.TurGrouplookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.TurGrouplookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı", 69, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.TurGrouplookUpEdit1.Properties.DataSource = this.formGroupBindingSource;
            this.TurGrouplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.TurGrouplookUpEdit1.Properties.NullText = "";
            this.TurGrouplookUpEdit1.Properties.ValueMember = "RecId";
            this.TurGrouplookUpEdit1.Size = new System.Drawing.Size(157, 20);
            this.TurGrouplookUpEdit1.TabIndex = 0;
            this.TurGrouplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TurGrouplookUpEdit1_ButtonClick);
            // 
            // formGroupBindingSource
            // 
            this.formGroupBindingSource.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // BolgeGrplookUpEdit1
            // 
            this.BolgeGrplookUpEdit1.Location = new System.Drawing.Point(105, 90);
            this.BolgeGrplookUpEdit1.Name = "BolgeGrplookUpEdit1";
            this.BolgeGrplookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.BolgeGrplookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı", 69, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.BolgeGrplookUpEdit1.Properties.DataSource = this.formGroupBindingSource2;
            this.BolgeGrplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.BolgeGrplookUpEdit1.Properties.NullText = "";
            this.BolgeGrplookUpEdit1.Properties.ValueMember = "RecId";
            this.BolgeGrplookUpEdit1.Size = new System.Drawing.Size(157, 20);
            this.BolgeGrplookUpEdit1.TabIndex = 4;
            this.BolgeGrplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BolgeGrplookUpEdit1_ButtonClick);
            // 
            // formGroupBindingSource2
            // 
            this.formGroupBindingSource2.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // guideLookUpEdit
            // 
            this.guideLookUpEdit.Location = new System.Drawing.Point(105, 194);
            this.guideLookUpEdit.Name = "guideLookUpEdit";
            this.guideLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.guideLookUpEdit.Properties.DataSource = this.guideBindingSource;
            this.guideLookUpEdit.Properties.DisplayMember = "GuideCode";
            this.guideLookUpEdit.Properties.NullText = "";
            this.guideLookUpEdit.Properties.PopupView = this.searchLookUpEdit1View;
            this.guideLookUpEdit.Properties.ValueMember = "RecId";
            this.guideLookUpEdit.Size = new System.Drawing.Size(158, 20);
            this.guideLookUpEdit.TabIndex = 12;
            this.guideLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.guideLookUpEdit_ButtonClick);
            this.guideLookUpEdit.EditValueChanged += new System.EventHandler(this.guideLookUpEdit_EditValueChanged);
            // 
            // guideBindingSource
            // 
            this.guideBindingSource.DataSource = typeof(BelteTix.Data.Guide);
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGuideName,
            this.colGuideCode});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsBehavior.Editable = false;
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ColumnAutoWidth = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colGuideName
            // 
            this.colGuideName.Caption = "Adı";
            this.colGuideName.FieldName = "GuideName";
            this.colGuideName.Name = "colGuideName";
            this.colGuideName.Visible = true;
            this.colGuideName.VisibleIndex = 1;
            this.colGuideName.Width = 242;
            // 
            // colGuideCode
            // 
            this.colGuideCode.Caption = "Kodu";
            this.colGuideCode.FieldName = "GuideCode";
            this.colGuideCode.Name = "colGuideCode";
            this.colGuideCode.Visible = true;
            this.colGuideCode.VisibleIndex = 0;
            this.colGuideCode.Width = 94;
            // 
            // dateDateEdit2
            // 
            this.dateDateEdit2.EditValue = null;
            this.dateDateEdit2.Location = new System.Drawing.Point(217, 64);
            this.dateDateEdit2.Name = "dateDateEdit2";
            this.dateDateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dateDateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateDateEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dateDateEdit2.Size = new System.Drawing.Size(108, 20);
            this.dateDateEdit2.TabIndex = 3;
            this.dateDateEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dateDateEdit_ButtonClick);
            // 
            // regionBindingSource
            // 
            this.regionBindingSource.DataSource = typeof(BelteTix.Data.Region);
            // 
            // formGroupBindingSource5
            // 
            this.formGroupBindingSource5.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // formGroupBindingSource3
            // 
            this.formGroupBindingSource3.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // formGroupBindingSource4
            // 
            this.formGroupBindingSource4.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // formGroupBindingSource1
            // 
            this.formGroupBindingSource1.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // MeetsearchLookUpEdit1
            // 
            this.MeetsearchLookUpEdit1.Location = new System.Drawing.Point(104, 38);
            this.MeetsearchLookUpEdit1.Name = "MeetsearchLookUpEdit1";
            this.MeetsearchLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.MeetsearchLookUpEdit1.Properties.DataSource = this.meetingPlaceBindingSource;
            this.MeetsearchLookUpEdit1.Properties.DisplayMember = "MeetingPlaceCode";
            this.MeetsearchLookUpEdit1.Properties.NullText = "";
            this.MeetsearchLookUpEdit1.Properties.PopupView = this.gridView3;
            this.MeetsearchLookUpEdit1.Properties.ValueMember = "RecId";
            this.MeetsearchLookUpEdit1.Size = new System.Drawing.Size(158, 20);
            this.MeetsearchLookUpEdit1.TabIndex = 1;
            this.MeetsearchLookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.guideLookUpEdit_ButtonClick);
            // 
            // meetingPlaceBindingSource
            // 
            this.meetingPlaceBindingSource.DataSource = typeof(BelteTix.Data.MeetingPlace);
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMeetingPlaceCode,
            this.colRemark3});
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ColumnAutoWidth = false;
            this.gridView3.OptionsView.ShowAutoFilterRow = true;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // colMeetingPlaceCode
            // 
            this.colMeetingPlaceCode.Caption = "Kodu";
            this.colMeetingPlaceCode.FieldName = "MeetingPlaceCode";
            this.colMeetingPlaceCode.Name = "colMeetingPlaceCode";
            this.colMeetingPlaceCode.Visible = true;
            this.colMeetingPlaceCode.VisibleIndex = 0;
            // 
            // colRemark3
            // 
            this.colRemark3.Caption = "Adı";
            this.colRemark3.FieldName = "Remark";
            this.colRemark3.Name = "colRemark3";
            this.colRemark3.Visible = true;
            this.colRemark3.VisibleIndex = 1;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(33, 41);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(64, 13);
            this.labelControl6.TabIndex = 23;
            this.labelControl6.Text = "Buluşma Yeri:";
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
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(525, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 406);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(525, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 406);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(525, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 406);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Yenile";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.ImageOptions.Image = global::BelteTix.Properties.Resources.action_refresh_blue;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Düzeltme";
            this.barButtonItem2.Id = 2;
            this.barButtonItem2.ImageOptions.Image = global::BelteTix.Properties.Resources.report_edit;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Getir";
            this.barButtonItem3.Id = 3;
            this.barButtonItem3.ImageOptions.Image = global::BelteTix.Properties.Resources.accept;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Vazgeç";
            this.barButtonItem4.Id = 4;
            this.barButtonItem4.ImageOptions.Image = global::BelteTix.Properties.Resources.cancel;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // reportFileLookUpEdit
            // 
            this.reportFileLookUpEdit.Edit = this.repositoryItemLookUpEdit1;
            this.reportFileLookUpEdit.EditWidth = 150;
            this.reportFileLookUpEdit.Id = 5;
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
            this.barButtonItem5.Id = 3;
            this.barButtonItem5.ImageOptions.Image = global::BelteTix.Properties.Resources.accept;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Düzeltme";
            this.barButtonItem6.Id = 2;
            this.barButtonItem6.ImageOptions.Image = global::BelteTix.Properties.Resources.report_edit;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Vazgeç";
            this.barButtonItem7.Id = 4;
            this.barButtonItem7.ImageOptions.Image = global::BelteTix.Properties.Resources.cancel;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Yenile";
            this.barButtonItem8.Id = 0;
            this.barButtonItem8.ImageOptions.Image = global::BelteTix.Properties.Resources.action_refresh_blue;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Edit = this.repositoryItemLookUpEdit2;
            this.barEditItem1.EditWidth = 150;
            this.barEditItem1.Id = 5;
            this.barEditItem1.Name = "barEditItem1";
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
            this.LangbarEditItem1.EditWidth = 150;
            this.LangbarEditItem1.Id = 6;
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
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Manager = this.barManager2;
            this.barDockControl1.Size = new System.Drawing.Size(525, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 406);
            this.barDockControl2.Manager = this.barManager2;
            this.barDockControl2.Size = new System.Drawing.Size(525, 30);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Manager = this.barManager2;
            this.barDockControl3.Size = new System.Drawing.Size(0, 406);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(525, 0);
            this.barDockControl4.Manager = this.barManager2;
            this.barDockControl4.Size = new System.Drawing.Size(0, 406);
            // 
            // repositoryItemMarqueeProgressBar2
            // 
            this.repositoryItemMarqueeProgressBar2.Name = "repositoryItemMarqueeProgressBar2";
            // 
            // LogocheckEdit1
            // 
            this.LogocheckEdit1.EditValue = true;
            this.LogocheckEdit1.Location = new System.Drawing.Point(335, 13);
            this.LogocheckEdit1.MenuManager = this.barManager1;
            this.LogocheckEdit1.Name = "LogocheckEdit1";
            this.LogocheckEdit1.Properties.Caption = "Logo";
            this.LogocheckEdit1.Size = new System.Drawing.Size(75, 20);
            this.LogocheckEdit1.TabIndex = 38;
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(105, 238);
            this.textEdit1.MenuManager = this.barManager1;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(158, 20);
            this.textEdit1.TabIndex = 47;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(43, 240);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 13);
            this.labelControl1.TabIndex = 48;
            this.labelControl1.Text = "Grup Kodu:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(51, 266);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 13);
            this.labelControl7.TabIndex = 59;
            this.labelControl7.Text = "Operatör:";
            // 
            // OplookUpEdit1
            // 
            this.OplookUpEdit1.Location = new System.Drawing.Point(105, 264);
            this.OplookUpEdit1.Name = "OplookUpEdit1";
            this.OplookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.OplookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorCode", "Kodu", 35, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorName", "Adı", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.OplookUpEdit1.Properties.DataSource = this.operatorBindingSource;
            this.OplookUpEdit1.Properties.DisplayMember = "OperatorCode";
            this.OplookUpEdit1.Properties.NullText = "";
            this.OplookUpEdit1.Properties.ValueMember = "RecId";
            this.OplookUpEdit1.Size = new System.Drawing.Size(158, 20);
            this.OplookUpEdit1.TabIndex = 58;
            this.OplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.code1LookUpEdit_ButtonClick);
            // 
            // operatorBindingSource
            // 
            this.operatorBindingSource.DataSource = typeof(BelteTix.Data.Operator);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(25, 292);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(74, 13);
            this.labelControl8.TabIndex = 61;
            this.labelControl8.Text = "Operatör Grup:";
            // 
            // OpgrplookUpEdit2
            // 
            this.OpgrplookUpEdit2.Location = new System.Drawing.Point(105, 290);
            this.OpgrplookUpEdit2.Name = "OpgrplookUpEdit2";
            this.OpgrplookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.OpgrplookUpEdit2.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Kodu", 35, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Adı", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.OpgrplookUpEdit2.Properties.DataSource = this.formGroupBindingSource6;
            this.OpgrplookUpEdit2.Properties.DisplayMember = "GroupCode";
            this.OpgrplookUpEdit2.Properties.NullText = "";
            this.OpgrplookUpEdit2.Properties.ValueMember = "RecId";
            this.OpgrplookUpEdit2.Size = new System.Drawing.Size(158, 20);
            this.OpgrplookUpEdit2.TabIndex = 60;
            this.OpgrplookUpEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.code1LookUpEdit_ButtonClick);
            // 
            // formGroupBindingSource6
            // 
            this.formGroupBindingSource6.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // radioGroup1
            // 
            this.radioGroup1.EditValue = 0;
            this.radioGroup1.Location = new System.Drawing.Point(337, 67);
            this.radioGroup1.MenuManager = this.barManager1;
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Default"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Format1")});
            this.radioGroup1.Size = new System.Drawing.Size(130, 91);
            this.radioGroup1.TabIndex = 70;
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(482, 168);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(28, 103);
            this.simpleButton1.TabIndex = 320;
            this.simpleButton1.Text = "Not";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // NotesmemoEdit1
            // 
            this.NotesmemoEdit1.Location = new System.Drawing.Point(275, 169);
            this.NotesmemoEdit1.MenuManager = this.barManager1;
            this.NotesmemoEdit1.Name = "NotesmemoEdit1";
            this.NotesmemoEdit1.Size = new System.Drawing.Size(204, 102);
            this.NotesmemoEdit1.TabIndex = 319;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(32, 318);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(66, 13);
            this.labelControl9.TabIndex = 1800;
            this.labelControl9.Text = "Satış Bölgesi :";
            // 
            // SalesRegionlookUpEdit
            // 
            this.SalesRegionlookUpEdit.Location = new System.Drawing.Point(104, 314);
            this.SalesRegionlookUpEdit.Name = "SalesRegionlookUpEdit";
            this.SalesRegionlookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.SalesRegionlookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kodu", 35, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.SalesRegionlookUpEdit.Properties.DataSource = this.subRegionBindingSource;
            this.SalesRegionlookUpEdit.Properties.DisplayMember = "Remark";
            this.SalesRegionlookUpEdit.Properties.NullText = "";
            this.SalesRegionlookUpEdit.Properties.ValueMember = "RecId";
            this.SalesRegionlookUpEdit.Size = new System.Drawing.Size(157, 20);
            this.SalesRegionlookUpEdit.TabIndex = 1801;
            this.SalesRegionlookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.SalesRegionlookUpEdit_ButtonClick);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(38, 219);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(58, 13);
            this.labelControl10.TabIndex = 1811;
            this.labelControl10.Text = "TD Rehber :";
            // 
            // searchLookUpTDRehber
            // 
            this.searchLookUpTDRehber.Location = new System.Drawing.Point(105, 216);
            this.searchLookUpTDRehber.Name = "searchLookUpTDRehber";
            this.searchLookUpTDRehber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.searchLookUpTDRehber.Properties.DataSource = this.guideBindingSource;
            this.searchLookUpTDRehber.Properties.DisplayMember = "GuideCode";
            this.searchLookUpTDRehber.Properties.NullText = "";
            this.searchLookUpTDRehber.Properties.PopupView = this.gridView4;
            this.searchLookUpTDRehber.Properties.ValueMember = "RecId";
            this.searchLookUpTDRehber.Size = new System.Drawing.Size(158, 20);
            this.searchLookUpTDRehber.TabIndex = 1810;
            this.searchLookUpTDRehber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.searchLookUpTDRehber_ButtonClick);
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsBehavior.Editable = false;
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ColumnAutoWidth = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Adı";
            this.gridColumn1.FieldName = "GuideName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 242;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Kodu";
            this.gridColumn2.FieldName = "GuideCode";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 94;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.BolgecheckEdit3);
            this.groupControl2.Controls.Add(this.TarihcheckEdit2);
            this.groupControl2.Controls.Add(this.TurcheckEdit1);
            this.groupControl2.Location = new System.Drawing.Point(308, 275);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(102, 108);
            this.groupControl2.TabIndex = 1820;
            this.groupControl2.Text = "Sıralama";
            // 
            // BolgecheckEdit3
            // 
            this.BolgecheckEdit3.Location = new System.Drawing.Point(5, 76);
            this.BolgecheckEdit3.Name = "BolgecheckEdit3";
            this.BolgecheckEdit3.Properties.Caption = "Bölge";
            this.BolgecheckEdit3.Size = new System.Drawing.Size(78, 20);
            this.BolgecheckEdit3.TabIndex = 2;
            // 
            // TarihcheckEdit2
            // 
            this.TarihcheckEdit2.Location = new System.Drawing.Point(5, 51);
            this.TarihcheckEdit2.Name = "TarihcheckEdit2";
            this.TarihcheckEdit2.Properties.Caption = "Tarih";
            this.TarihcheckEdit2.Size = new System.Drawing.Size(78, 20);
            this.TarihcheckEdit2.TabIndex = 1;
            // 
            // TurcheckEdit1
            // 
            this.TurcheckEdit1.Location = new System.Drawing.Point(5, 26);
            this.TurcheckEdit1.Name = "TurcheckEdit1";
            this.TurcheckEdit1.Properties.Caption = "Tur";
            this.TurcheckEdit1.Size = new System.Drawing.Size(78, 20);
            this.TurcheckEdit1.TabIndex = 0;
            // 
            // ce_Age
            // 
            this.ce_Age.Location = new System.Drawing.Point(335, 38);
            this.ce_Age.MenuManager = this.barManager1;
            this.ce_Age.Name = "ce_Age";
            this.ce_Age.Properties.Caption = "Yaşları Tur Kartından Al";
            this.ce_Age.Size = new System.Drawing.Size(178, 20);
            this.ce_Age.TabIndex = 1829;
            // 
            // TourGuideFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 436);
            this.Controls.Add(this.ce_Age);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.searchLookUpTDRehber);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.SalesRegionlookUpEdit);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.NotesmemoEdit1);
            this.Controls.Add(this.radioGroup1);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.OpgrplookUpEdit2);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.OplookUpEdit1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.LogocheckEdit1);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.MeetsearchLookUpEdit1);
            this.Controls.Add(this.dateDateEdit2);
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
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.dateDateEdit);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.subRegionLookUpEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tourLookUpEdit);
            this.Controls.Add(this.TurGrouplookUpEdit1);
            this.Controls.Add(this.BolgeGrplookUpEdit1);
            this.Controls.Add(this.guideLookUpEdit);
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
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TourGuideFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tur Rehber Listesi";
            this.Load += new System.EventHandler(this.TourGuideFilter_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TourGuideFilter_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.BolgeGrplookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateEdit2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeetsearchLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meetingPlaceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogocheckEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OplookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpgrplookUpEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotesmemoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SalesRegionlookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpTDRehber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BolgecheckEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TarihcheckEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurcheckEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_Age.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit tourLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit subRegionLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit dateDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.BindingSource tourBindingSource;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private System.Windows.Forms.BindingSource reportInfoBindingSource;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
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
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private System.Windows.Forms.BindingSource formGroupBindingSource2;
        private System.Windows.Forms.BindingSource formGroupBindingSource5;
        private System.Windows.Forms.BindingSource formGroupBindingSource3;
        private System.Windows.Forms.BindingSource formGroupBindingSource4;
        private System.Windows.Forms.BindingSource formGroupBindingSource1;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.LookUpEdit TurGrouplookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit BolgeGrplookUpEdit1;
        private DevExpress.XtraEditors.SearchLookUpEdit guideLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode;
        private DevExpress.XtraEditors.DateEdit dateDateEdit2;
        private DevExpress.XtraEditors.SearchLookUpEdit MeetsearchLookUpEdit1;
        private System.Windows.Forms.BindingSource meetingPlaceBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingPlaceCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark3;
        private DevExpress.XtraEditors.LabelControl labelControl6;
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
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LookUpEdit OpgrplookUpEdit2;
        private System.Windows.Forms.BindingSource formGroupBindingSource6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LookUpEdit OplookUpEdit1;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.MemoEdit NotesmemoEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LookUpEdit SalesRegionlookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpTDRehber;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit BolgecheckEdit3;
        private DevExpress.XtraEditors.CheckEdit TarihcheckEdit2;
        private DevExpress.XtraEditors.CheckEdit TurcheckEdit1;
        private DevExpress.XtraEditors.CheckEdit ce_Age;
    }
}
