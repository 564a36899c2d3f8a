namespace BelteTix
{
    partial class GroupCardEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupCardEdit));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.groupCardBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.groupRowsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTableName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLogicalOperator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.kodluFormlarBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fieldLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.tableInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.operatorLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.operationTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.akilliTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.logicalOperatorRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.ımageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.akilliCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.akilliLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.akilliDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.schemaLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCardBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRowsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kodluFormlarBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operationTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.akilliTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logicalOperatorRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ımageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.akilliCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.akilliLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.akilliDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.akilliDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schemaLookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.barButtonItem2});
            this.barManager1.MaxItemId = 2;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Kaydet";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Vazgeç";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(542, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 352);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(542, 22);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 352);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(542, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 352);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(57, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Kodu:";
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.groupCardBindingSource, "Code", true));
            this.textEdit1.Location = new System.Drawing.Point(91, 10);
            this.textEdit1.MenuManager = this.barManager1;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.MaxLength = 20;
            this.textEdit1.Size = new System.Drawing.Size(100, 20);
            this.textEdit1.TabIndex = 5;
            // 
            // groupCardBindingSource
            // 
            this.groupCardBindingSource.DataSource = typeof(BelteTix.Data.GroupCard);
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.groupCardBindingSource, "Remark", true));
            this.textEdit2.Location = new System.Drawing.Point(91, 36);
            this.textEdit2.MenuManager = this.barManager1;
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.MaxLength = 50;
            this.textEdit2.Size = new System.Drawing.Size(214, 20);
            this.textEdit2.TabIndex = 7;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(66, 39);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(19, 13);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "Adı:";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.groupRowsBindingSource;
            this.gridControl1.Location = new System.Drawing.Point(12, 62);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(525, 225);
            this.gridControl1.TabIndex = 12;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // groupRowsBindingSource
            // 
            this.groupRowsBindingSource.DataMember = "GroupRows";
            this.groupRowsBindingSource.DataSource = this.groupCardBindingSource;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTableName,
            this.colFieldName,
            this.colOperation,
            this.colLogicalOperator,
            this.gridColumn1,
            this.colRecId});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // colTableName
            // 
            this.colTableName.Caption = "Tablo";
            this.colTableName.FieldName = "TableName";
            this.colTableName.Name = "colTableName";
            this.colTableName.Visible = true;
            this.colTableName.VisibleIndex = 0;
            // 
            // colFieldName
            // 
            this.colFieldName.Caption = "Saha";
            this.colFieldName.FieldName = "LongName";
            this.colFieldName.Name = "colFieldName";
            this.colFieldName.Visible = true;
            this.colFieldName.VisibleIndex = 1;
            // 
            // colOperation
            // 
            this.colOperation.Caption = "İşlem";
            this.colOperation.FieldName = "Operation";
            this.colOperation.Name = "colOperation";
            this.colOperation.Visible = true;
            this.colOperation.VisibleIndex = 2;
            // 
            // colLogicalOperator
            // 
            this.colLogicalOperator.Caption = "Ve/Veya";
            this.colLogicalOperator.FieldName = "LogicalOperator";
            this.colLogicalOperator.Name = "colLogicalOperator";
            this.colLogicalOperator.Visible = true;
            this.colLogicalOperator.VisibleIndex = 4;
            this.colLogicalOperator.Width = 98;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Değer";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 3;
            // 
            // colRecId
            // 
            this.colRecId.Caption = "Kayıt No";
            this.colRecId.FieldName = "RecId";
            this.colRecId.Name = "colRecId";
            // 
            // tableLookUpEdit
            // 
            this.tableLookUpEdit.EditValue = "";
            this.tableLookUpEdit.Location = new System.Drawing.Point(5, 5);
            this.tableLookUpEdit.MenuManager = this.barManager1;
            this.tableLookUpEdit.Name = "tableLookUpEdit";
            this.tableLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tableLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Languaged", "Tablo", 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.tableLookUpEdit.Properties.DataSource = this.kodluFormlarBindingSource;
            this.tableLookUpEdit.Properties.DisplayMember = "Languaged";
            this.tableLookUpEdit.Properties.NullText = "";
            this.tableLookUpEdit.Properties.ValueMember = "FormAdi";
            this.tableLookUpEdit.Size = new System.Drawing.Size(100, 20);
            this.tableLookUpEdit.TabIndex = 13;
            this.tableLookUpEdit.EditValueChanged += new System.EventHandler(this.lookUpEdit1_EditValueChanged);
            // 
            // kodluFormlarBindingSource
            // 
            this.kodluFormlarBindingSource.DataSource = typeof(kodluFormlar);
            // 
            // fieldLookUpEdit
            // 
            this.fieldLookUpEdit.EditValue = "";
            this.fieldLookUpEdit.Location = new System.Drawing.Point(111, 5);
            this.fieldLookUpEdit.MenuManager = this.barManager1;
            this.fieldLookUpEdit.Name = "fieldLookUpEdit";
            this.fieldLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fieldLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LongName", "Uzun Adı", 150, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TableName", "Tablo Adı", 66, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.fieldLookUpEdit.Properties.DataSource = this.tableInfoBindingSource;
            this.fieldLookUpEdit.Properties.DisplayMember = "LongName";
            this.fieldLookUpEdit.Properties.NullText = "";
            this.fieldLookUpEdit.Properties.ValueMember = "FieldName";
            this.fieldLookUpEdit.Size = new System.Drawing.Size(100, 20);
            this.fieldLookUpEdit.TabIndex = 14;
            this.fieldLookUpEdit.EditValueChanged += new System.EventHandler(this.lookUpEdit2_EditValueChanged);
            // 
            // tableInfoBindingSource
            // 
            this.tableInfoBindingSource.DataSource = typeof(BelteTix.Data.TableInfo);
            // 
            // operatorLookUpEdit
            // 
            this.operatorLookUpEdit.EditValue = "";
            this.operatorLookUpEdit.Location = new System.Drawing.Point(217, 5);
            this.operatorLookUpEdit.MenuManager = this.barManager1;
            this.operatorLookUpEdit.Name = "operatorLookUpEdit";
            this.operatorLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.operatorLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperationName", "Operator", 101, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SqlExpression", "Sql İfadesi", 79, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.operatorLookUpEdit.Properties.DataSource = this.operationTypeBindingSource;
            this.operatorLookUpEdit.Properties.DisplayMember = "OperationName";
            this.operatorLookUpEdit.Properties.NullText = "";
            this.operatorLookUpEdit.Properties.ValueMember = "SqlExpression";
            this.operatorLookUpEdit.Size = new System.Drawing.Size(96, 20);
            this.operatorLookUpEdit.TabIndex = 15;
            // 
            // operationTypeBindingSource
            // 
            this.operationTypeBindingSource.DataSource = typeof(OperationType);
            // 
            // akilliTextEdit
            // 
            this.akilliTextEdit.Location = new System.Drawing.Point(319, 5);
            this.akilliTextEdit.MenuManager = this.barManager1;
            this.akilliTextEdit.Name = "akilliTextEdit";
            this.akilliTextEdit.Size = new System.Drawing.Size(100, 20);
            this.akilliTextEdit.TabIndex = 16;
            // 
            // logicalOperatorRadioGroup
            // 
            this.logicalOperatorRadioGroup.EditValue = "";
            this.logicalOperatorRadioGroup.Location = new System.Drawing.Point(425, 5);
            this.logicalOperatorRadioGroup.MenuManager = this.barManager1;
            this.logicalOperatorRadioGroup.Name = "logicalOperatorRadioGroup";
            this.logicalOperatorRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("And", "Ve"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Or", "Veya")});
            this.logicalOperatorRadioGroup.Size = new System.Drawing.Size(95, 20);
            this.logicalOperatorRadioGroup.TabIndex = 17;
            // 
            // ımageCollection1
            // 
            this.ımageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ımageCollection1.ImageStream")));
            this.ımageCollection1.Images.SetKeyName(0, "edit.gif");
            this.ımageCollection1.Images.SetKeyName(1, "memo-edit.png");
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.akilliCalcEdit);
            this.panelControl1.Controls.Add(this.tableLookUpEdit);
            this.panelControl1.Controls.Add(this.akilliLookUpEdit);
            this.panelControl1.Controls.Add(this.fieldLookUpEdit);
            this.panelControl1.Controls.Add(this.logicalOperatorRadioGroup);
            this.panelControl1.Controls.Add(this.akilliTextEdit);
            this.panelControl1.Controls.Add(this.operatorLookUpEdit);
            this.panelControl1.Controls.Add(this.akilliDateEdit);
            this.panelControl1.Location = new System.Drawing.Point(12, 314);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(525, 29);
            this.panelControl1.TabIndex = 27;
            // 
            // akilliCalcEdit
            // 
            this.akilliCalcEdit.Location = new System.Drawing.Point(319, 5);
            this.akilliCalcEdit.MenuManager = this.barManager1;
            this.akilliCalcEdit.Name = "akilliCalcEdit";
            this.akilliCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.akilliCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.akilliCalcEdit.Size = new System.Drawing.Size(100, 20);
            this.akilliCalcEdit.TabIndex = 58;
            // 
            // akilliLookUpEdit
            // 
            this.akilliLookUpEdit.Location = new System.Drawing.Point(319, 5);
            this.akilliLookUpEdit.MenuManager = this.barManager1;
            this.akilliLookUpEdit.Name = "akilliLookUpEdit";
            this.akilliLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.akilliLookUpEdit.Properties.NullText = "";
            this.akilliLookUpEdit.Size = new System.Drawing.Size(100, 20);
            this.akilliLookUpEdit.TabIndex = 64;
            // 
            // akilliDateEdit
            // 
            this.akilliDateEdit.EditValue = null;
            this.akilliDateEdit.Location = new System.Drawing.Point(319, 5);
            this.akilliDateEdit.MenuManager = this.barManager1;
            this.akilliDateEdit.Name = "akilliDateEdit";
            this.akilliDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.akilliDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.akilliDateEdit.Size = new System.Drawing.Size(100, 20);
            this.akilliDateEdit.TabIndex = 59;
            // 
            // btnAdd
            // 
            this.btnAdd.ImageOptions.Image = global::BelteTix.Properties.Resources.add;
            this.btnAdd.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAdd.Location = new System.Drawing.Point(413, 293);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(20, 20);
            this.btnAdd.TabIndex = 37;
            this.btnAdd.ToolTip = "Yeni";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.ImageOptions.Image = global::BelteTix.Properties.Resources.edit1;
            this.btnEdit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnEdit.Location = new System.Drawing.Point(439, 293);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(20, 20);
            this.btnEdit.TabIndex = 42;
            this.btnEdit.ToolTip = "Düzeltme";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Enabled = false;
            this.btnAccept.ImageOptions.Image = global::BelteTix.Properties.Resources.accept;
            this.btnAccept.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAccept.Location = new System.Drawing.Point(491, 293);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(20, 20);
            this.btnAccept.TabIndex = 47;
            this.btnAccept.ToolTip = "Kaydet";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageOptions.Image = global::BelteTix.Properties.Resources.delete;
            this.btnDelete.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDelete.Location = new System.Drawing.Point(465, 293);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(20, 20);
            this.btnDelete.TabIndex = 48;
            this.btnDelete.ToolTip = "İptal";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.ImageOptions.Image = global::BelteTix.Properties.Resources.cross;
            this.btnCancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCancel.Location = new System.Drawing.Point(517, 293);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(20, 20);
            this.btnCancel.TabIndex = 53;
            this.btnCancel.ToolTip = "Vazgeç";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // schemaLookUpEdit
            // 
            this.schemaLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.groupCardBindingSource, "SchemaName", true));
            this.schemaLookUpEdit.Location = new System.Drawing.Point(411, 12);
            this.schemaLookUpEdit.MenuManager = this.barManager1;
            this.schemaLookUpEdit.Name = "schemaLookUpEdit";
            this.schemaLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.schemaLookUpEdit.Properties.NullText = "";
            this.schemaLookUpEdit.Size = new System.Drawing.Size(100, 20);
            this.schemaLookUpEdit.TabIndex = 58;
            this.schemaLookUpEdit.EditValueChanged += new System.EventHandler(this.schemaLookUpEdit_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(375, 15);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(30, 13);
            this.labelControl3.TabIndex = 59;
            this.labelControl3.Text = "Şema:";
            // 
            // GroupCardEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 374);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.schemaLookUpEdit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.textEdit2);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("GroupCardEdit.IconOptions.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupCardEdit";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Grup Kartı";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserEdit_FormClosing);
            this.Load += new System.EventHandler(this.GroupCardEdit_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserEdit_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCardBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRowsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kodluFormlarBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operationTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.akilliTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logicalOperatorRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ımageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.akilliCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.akilliLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.akilliDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.akilliDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schemaLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource groupCardBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource groupRowsBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colTableName;
        private DevExpress.XtraGrid.Columns.GridColumn colFieldName;
        private DevExpress.XtraGrid.Columns.GridColumn colOperation;
        private DevExpress.XtraGrid.Columns.GridColumn colLogicalOperator;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraEditors.RadioGroup logicalOperatorRadioGroup;
        private DevExpress.XtraEditors.TextEdit akilliTextEdit;
        private DevExpress.XtraEditors.LookUpEdit operatorLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit fieldLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit tableLookUpEdit;
        private System.Windows.Forms.BindingSource kodluFormlarBindingSource;
        private System.Windows.Forms.BindingSource tableInfoBindingSource;
        private System.Windows.Forms.BindingSource operationTypeBindingSource;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.Utils.ImageCollection ımageCollection1;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.DateEdit akilliDateEdit;
        private DevExpress.XtraEditors.CalcEdit akilliCalcEdit;
        private DevExpress.XtraEditors.LookUpEdit akilliLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit schemaLookUpEdit;
    }
}
