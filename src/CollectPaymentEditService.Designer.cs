namespace BelteTix
{
    partial class CollectPaymentEditService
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectPaymentEditService));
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
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.KaydetButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.iptalButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.collectPaymentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.payTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.calculatedTotalCheck = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.kurspinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.RemarktextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.DovizspinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.YerelspinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.FatNotextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.FatdateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.payProcessTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.splitTotalCheck = new DevExpress.XtraEditors.CheckEdit();
            this.hfCheck = new DevExpress.XtraEditors.CheckEdit();
            this.trfCheck = new DevExpress.XtraEditors.CheckEdit();
            this.extCheck = new DevExpress.XtraEditors.CheckEdit();
            this.accCheck = new DevExpress.XtraEditors.CheckEdit();
            this.ebCheck = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectPaymentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calculatedTotalCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kurspinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemarktextEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DovizspinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YerelspinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FatNotextEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FatdateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FatdateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payProcessTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitTotalCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hfCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trfCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebCheck.Properties)).BeginInit();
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
            this.KaydetButtonItem1,
            this.iptalButtonItem2});
            this.barManager1.MaxItemId = 3;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.KaydetButtonItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iptalButtonItem2, true)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // KaydetButtonItem1
            // 
            this.KaydetButtonItem1.Caption = "Kaydet";
            this.KaydetButtonItem1.Id = 0;
            this.KaydetButtonItem1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("KaydetButtonItem1.ImageOptions.Image")));
            this.KaydetButtonItem1.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.KaydetButtonItem1.Name = "KaydetButtonItem1";
            this.KaydetButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.KaydetButtonItem1_ItemClick);
            // 
            // iptalButtonItem2
            // 
            this.iptalButtonItem2.Caption = "Vageç";
            this.iptalButtonItem2.Id = 1;
            this.iptalButtonItem2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("iptalButtonItem2.ImageOptions.Image")));
            this.iptalButtonItem2.Name = "iptalButtonItem2";
            this.iptalButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iptalButtonItem2_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(357, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 217);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(357, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 217);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(357, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 217);
            // 
            // currencyBindingSource
            // 
            this.currencyBindingSource.DataSource = typeof(BelteTix.Data.Currency);
            // 
            // collectPaymentBindingSource
            // 
            this.collectPaymentBindingSource.DataSource = typeof(BelteTix.Data.CollectPayment);
            // 
            // payTypeBindingSource
            // 
            this.payTypeBindingSource.DataSource = typeof(PayType);
            // 
            // calculatedTotalCheck
            // 
            this.calculatedTotalCheck.Location = new System.Drawing.Point(80, 166);
            this.calculatedTotalCheck.MenuManager = this.barManager1;
            this.calculatedTotalCheck.Name = "calculatedTotalCheck";
            this.calculatedTotalCheck.Properties.Caption = "Hesaplanan Tutarla Kapat";
            this.calculatedTotalCheck.Size = new System.Drawing.Size(270, 20);
            this.calculatedTotalCheck.TabIndex = 8;
            this.calculatedTotalCheck.CheckedChanged += new System.EventHandler(this.calculatedTotalCheck_CheckedChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(59, 81);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(20, 13);
            this.labelControl6.TabIndex = 43;
            this.labelControl6.Text = "Kur:";
            // 
            // kurspinEdit
            // 
            this.kurspinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.kurspinEdit.Location = new System.Drawing.Point(82, 78);
            this.kurspinEdit.Name = "kurspinEdit";
            this.kurspinEdit.Properties.AutoHeight = false;
            this.kurspinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, false, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.kurspinEdit.Properties.DisplayFormat.FormatString = "n6";
            this.kurspinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kurspinEdit.Properties.EditFormat.FormatString = "n6";
            this.kurspinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kurspinEdit.Properties.Mask.EditMask = "n6";
            this.kurspinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.kurspinEdit.Size = new System.Drawing.Size(100, 20);
            this.kurspinEdit.TabIndex = 4;
            this.kurspinEdit.EditValueChanged += new System.EventHandler(this.kurspinEdit_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(34, 146);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(45, 13);
            this.labelControl5.TabIndex = 42;
            this.labelControl5.Text = "Açıklama:";
            // 
            // RemarktextEdit1
            // 
            this.RemarktextEdit1.Location = new System.Drawing.Point(82, 144);
            this.RemarktextEdit1.MenuManager = this.barManager1;
            this.RemarktextEdit1.Name = "RemarktextEdit1";
            this.RemarktextEdit1.Properties.MaxLength = 100;
            this.RemarktextEdit1.Size = new System.Drawing.Size(268, 20);
            this.RemarktextEdit1.TabIndex = 7;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(20, 126);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(59, 13);
            this.labelControl4.TabIndex = 41;
            this.labelControl4.Text = "Döviz Tutar:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(22, 104);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(57, 13);
            this.labelControl3.TabIndex = 40;
            this.labelControl3.Text = "Yerel Tutar:";
            // 
            // DovizspinEdit1
            // 
            this.DovizspinEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DovizspinEdit1.Location = new System.Drawing.Point(82, 123);
            this.DovizspinEdit1.Name = "DovizspinEdit1";
            this.DovizspinEdit1.Properties.AutoHeight = false;
            this.DovizspinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, false, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.DovizspinEdit1.Properties.Mask.EditMask = "n2";
            this.DovizspinEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.DovizspinEdit1.Size = new System.Drawing.Size(100, 20);
            this.DovizspinEdit1.TabIndex = 6;
            // 
            // YerelspinEdit
            // 
            this.YerelspinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.YerelspinEdit.Location = new System.Drawing.Point(82, 101);
            this.YerelspinEdit.Name = "YerelspinEdit";
            this.YerelspinEdit.Properties.AutoHeight = false;
            this.YerelspinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, false, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.YerelspinEdit.Properties.Mask.EditMask = "n2";
            this.YerelspinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.YerelspinEdit.Size = new System.Drawing.Size(100, 20);
            this.YerelspinEdit.TabIndex = 5;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(19, 32);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 13);
            this.labelControl2.TabIndex = 39;
            this.labelControl2.Text = "Tahsilat  No:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(70, 13);
            this.labelControl1.TabIndex = 38;
            this.labelControl1.Text = "Tahsilat Tarihi:";
            // 
            // FatNotextEdit1
            // 
            this.FatNotextEdit1.Location = new System.Drawing.Point(82, 29);
            this.FatNotextEdit1.MenuManager = this.barManager1;
            this.FatNotextEdit1.Name = "FatNotextEdit1";
            this.FatNotextEdit1.Properties.MaxLength = 20;
            this.FatNotextEdit1.Size = new System.Drawing.Size(100, 20);
            this.FatNotextEdit1.TabIndex = 2;
            // 
            // FatdateEdit1
            // 
            this.FatdateEdit1.EditValue = null;
            this.FatdateEdit1.Location = new System.Drawing.Point(82, 3);
            this.FatdateEdit1.MenuManager = this.barManager1;
            this.FatdateEdit1.Name = "FatdateEdit1";
            this.FatdateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FatdateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.FatdateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.FatdateEdit1.Size = new System.Drawing.Size(100, 20);
            this.FatdateEdit1.TabIndex = 1;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(17, 57);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(62, 13);
            this.labelControl7.TabIndex = 45;
            this.labelControl7.Text = "Ödeme Şekli:";
            // 
            // lookUpEdit1
            // 
            this.lookUpEdit1.Location = new System.Drawing.Point(82, 54);
            this.lookUpEdit1.MenuManager = this.barManager1;
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Tipi", 59, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookUpEdit1.Properties.DataSource = this.payTypeBindingSource;
            this.lookUpEdit1.Properties.DisplayMember = "Remark";
            this.lookUpEdit1.Properties.NullText = "";
            this.lookUpEdit1.Properties.ValueMember = "Id";
            this.lookUpEdit1.Size = new System.Drawing.Size(100, 20);
            this.lookUpEdit1.TabIndex = 3;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(22, 32);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(57, 13);
            this.labelControl10.TabIndex = 58;
            this.labelControl10.Text = "Ödeme  No:";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(12, 7);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(67, 13);
            this.labelControl11.TabIndex = 59;
            this.labelControl11.Text = "Ödeme Tarihi:";
            // 
            // payProcessTypeBindingSource
            // 
            this.payProcessTypeBindingSource.DataSource = typeof(PayProcessType);
            // 
            // splitTotalCheck
            // 
            this.splitTotalCheck.Location = new System.Drawing.Point(80, 188);
            this.splitTotalCheck.MenuManager = this.barManager1;
            this.splitTotalCheck.Name = "splitTotalCheck";
            this.splitTotalCheck.Properties.Caption = "Tutarı Paylaştır";
            this.splitTotalCheck.Size = new System.Drawing.Size(270, 20);
            this.splitTotalCheck.TabIndex = 69;
            this.splitTotalCheck.CheckedChanged += new System.EventHandler(this.splitTotalCheck_CheckedChanged);
            // 
            // hfCheck
            // 
            this.hfCheck.Location = new System.Drawing.Point(210, 89);
            this.hfCheck.MenuManager = this.barManager1;
            this.hfCheck.Name = "hfCheck";
            this.hfCheck.Properties.Appearance.Options.UseTextOptions = true;
            this.hfCheck.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.hfCheck.Properties.Caption = "Handling Fee";
            this.hfCheck.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.hfCheck.Size = new System.Drawing.Size(119, 20);
            this.hfCheck.TabIndex = 88;
            // 
            // trfCheck
            // 
            this.trfCheck.Location = new System.Drawing.Point(210, 69);
            this.trfCheck.MenuManager = this.barManager1;
            this.trfCheck.Name = "trfCheck";
            this.trfCheck.Properties.Appearance.Options.UseTextOptions = true;
            this.trfCheck.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.trfCheck.Properties.Caption = "Transfer";
            this.trfCheck.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.trfCheck.Size = new System.Drawing.Size(119, 20);
            this.trfCheck.TabIndex = 87;
            // 
            // extCheck
            // 
            this.extCheck.Location = new System.Drawing.Point(210, 50);
            this.extCheck.MenuManager = this.barManager1;
            this.extCheck.Name = "extCheck";
            this.extCheck.Properties.Appearance.Options.UseTextOptions = true;
            this.extCheck.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.extCheck.Properties.Caption = "Extra";
            this.extCheck.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.extCheck.Size = new System.Drawing.Size(119, 20);
            this.extCheck.TabIndex = 86;
            this.extCheck.ToolTip = "(Extra+Paket Extra Toplanarak Birlikte Kapanır)";
            this.extCheck.ToolTipTitle = "(Extra+Paket Extra Toplanarak Birlikte Kapanır)";
            // 
            // accCheck
            // 
            this.accCheck.Location = new System.Drawing.Point(210, 12);
            this.accCheck.MenuManager = this.barManager1;
            this.accCheck.Name = "accCheck";
            this.accCheck.Properties.Appearance.Options.UseTextOptions = true;
            this.accCheck.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.accCheck.Properties.Caption = "Konaklama";
            this.accCheck.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.accCheck.Size = new System.Drawing.Size(119, 20);
            this.accCheck.TabIndex = 85;
            // 
            // ebCheck
            // 
            this.ebCheck.Location = new System.Drawing.Point(210, 31);
            this.ebCheck.MenuManager = this.barManager1;
            this.ebCheck.Name = "ebCheck";
            this.ebCheck.Properties.Appearance.Options.UseTextOptions = true;
            this.ebCheck.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ebCheck.Properties.Caption = "EB";
            this.ebCheck.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ebCheck.Size = new System.Drawing.Size(119, 20);
            this.ebCheck.TabIndex = 89;
            // 
            // CollectPaymentEditService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 243);
            this.Controls.Add(this.ebCheck);
            this.Controls.Add(this.hfCheck);
            this.Controls.Add(this.trfCheck);
            this.Controls.Add(this.extCheck);
            this.Controls.Add(this.accCheck);
            this.Controls.Add(this.splitTotalCheck);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.lookUpEdit1);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.calculatedTotalCheck);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.kurspinEdit);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.RemarktextEdit1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.DovizspinEdit1);
            this.Controls.Add(this.YerelspinEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.FatNotextEdit1);
            this.Controls.Add(this.FatdateEdit1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CollectPaymentEditService";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tahsilat Ödeme";
            this.Load += new System.EventHandler(this.InvoiceMatchEdit_Load);
            this.Shown += new System.EventHandler(this.CollectPaymentEditGroup_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InvoiceMatchEdit_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectPaymentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calculatedTotalCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kurspinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemarktextEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DovizspinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YerelspinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FatNotextEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FatdateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FatdateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payProcessTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitTotalCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hfCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trfCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebCheck.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem KaydetButtonItem1;
        private DevExpress.XtraBars.BarButtonItem iptalButtonItem2;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private System.Windows.Forms.BindingSource collectPaymentBindingSource;
        private System.Windows.Forms.BindingSource payTypeBindingSource;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit calculatedTotalCheck;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit kurspinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit RemarktextEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit DovizspinEdit1;
        private DevExpress.XtraEditors.SpinEdit YerelspinEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit FatNotextEdit1;
        private DevExpress.XtraEditors.DateEdit FatdateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private System.Windows.Forms.BindingSource payProcessTypeBindingSource;
        private DevExpress.XtraEditors.CheckEdit splitTotalCheck;
        private DevExpress.XtraEditors.CheckEdit ebCheck;
        private DevExpress.XtraEditors.CheckEdit hfCheck;
        private DevExpress.XtraEditors.CheckEdit trfCheck;
        private DevExpress.XtraEditors.CheckEdit extCheck;
        private DevExpress.XtraEditors.CheckEdit accCheck;
    }
}
