namespace BelteTix
{
    using System;
    using System.CodeDom.Compiler;

    partial class ParameterEdit
    {
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label16 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label26 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label27 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label28 = new System.Windows.Forms.Label();
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(30, 27);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(93, 13);
            label1.TabIndex = 31;
            label1.Text = "Default Operator:";
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(5, 28);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(60, 13);
            label2.TabIndex = 32;
            label2.Text = "Mail Adres:";
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(18, 105);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(47, 13);
            label4.TabIndex = 37;
            label4.Text = "Port No:";
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(30, 54);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(35, 13);
            label5.TabIndex = 41;
            label5.Text = "Smtp:";
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(30, 49);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(35, 13);
            label9.TabIndex = 41;
            label9.Text = "Smtp:";
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(18, 92);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(47, 13);
            label10.TabIndex = 37;
            label10.Text = "Port No:";
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(32, 70);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(33, 13);
            label11.TabIndex = 34;
            label11.Text = "Şifre:";
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(5, 27);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(60, 13);
            label12.TabIndex = 32;
            label12.Text = "Mail Adres:";
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(2, 49);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(78, 13);
            label16.TabIndex = 35;
            label16.Text = "InterFax Web:";
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(37, 43);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(55, 13);
            label26.TabIndex = 34;
            label26.Text = "TenantId:";

            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(50, 69);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(42, 13);
            label27.TabIndex = 36;
            label27.Text = "Secret:";
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(44, 95);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(48, 13);
            label28.TabIndex = 38;
            label28.Text = "ClientId:";
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.Kaydet,
            this.Vazgeç,
            this.barButtonItem1});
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
            new DevExpress.XtraBars.LinkPersistInfo(this.Kaydet),
            new DevExpress.XtraBars.LinkPersistInfo(this.Vazgeç),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // Kaydet
            // 
            this.Kaydet.Caption = "Kaydet";
            this.Kaydet.Id = 0;
            this.Kaydet.ImageOptions.Image = global::BelteTix.Properties.Resources.accept;
            this.Kaydet.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.Kaydet.Name = "Kaydet";
            this.Kaydet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Kaydet_ItemClick);
            // 
            // Vazgeç
            // 
            this.Vazgeç.Caption = "Vazgeç";
            this.Vazgeç.Id = 1;
            this.Vazgeç.ImageOptions.Image = global::BelteTix.Properties.Resources.cancel;
            this.Vazgeç.Name = "Vazgeç";
            this.Vazgeç.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Vazgeç_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Log";
            this.barButtonItem1.Id = 2;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(842, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 540);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(842, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 540);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(842, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 540);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 13);
            this.labelControl1.TabIndex = 13;
            this.labelControl1.Text = "Başlangıç:";
            // 
            // dateEdit1
            // 
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "WorkingPeriodBegin", true));
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(67, 27);
            this.dateEdit1.MenuManager = this.barManager1;
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.DateTimeMaskManager));
            this.dateEdit1.Properties.MaskSettings.Set("useAdvancingCaret", true);
            this.dateEdit1.Size = new System.Drawing.Size(162, 20);
            this.dateEdit1.TabIndex = 0;
            // 
            // parameterBindingSource
            // 
            this.parameterBindingSource.DataSource = typeof(BelteTix.Data.Parameter);
            // 
            // dateEdit2
            // 
            this.dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "WorkingPeriodEnd", true));
            this.dateEdit2.EditValue = null;
            this.dateEdit2.Location = new System.Drawing.Point(67, 53);
            this.dateEdit2.MenuManager = this.barManager1;
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.DateTimeMaskManager));
            this.dateEdit2.Properties.MaskSettings.Set("useAdvancingCaret", true);
            this.dateEdit2.Size = new System.Drawing.Size(162, 20);
            this.dateEdit2.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(38, 56);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(23, 13);
            this.labelControl2.TabIndex = 19;
            this.labelControl2.Text = "Bitiş:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.dateEdit1);
            this.groupControl1.Controls.Add(this.dateEdit2);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(21, 17);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(234, 81);
            this.groupControl1.TabIndex = 21;
            this.groupControl1.Text = "Çalışma Dönemi";
            // 
            // radioGroup1
            // 
            this.radioGroup1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "CurrType", true));
            this.radioGroup1.Location = new System.Drawing.Point(25, 53);
            this.radioGroup1.MenuManager = this.barManager1;
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Alış"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Satış"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Efektif Alış"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Efektif Satış")});
            this.radioGroup1.Size = new System.Drawing.Size(204, 96);
            this.radioGroup1.TabIndex = 0;
            // 
            // localCurrIdSpinEdit
            // 
            this.localCurrIdSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "LocalCurrId", true));
            this.localCurrIdSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.localCurrIdSpinEdit.Location = new System.Drawing.Point(129, 46);
            this.localCurrIdSpinEdit.MenuManager = this.barManager1;
            this.localCurrIdSpinEdit.Name = "localCurrIdSpinEdit";
            this.localCurrIdSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.localCurrIdSpinEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurencyCode", "Kodu", 78, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurrencyName", "Cinsi", 84, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.localCurrIdSpinEdit.Properties.DataSource = this.currencyBindingSource;
            this.localCurrIdSpinEdit.Properties.DisplayMember = "CurencyCode";
            this.localCurrIdSpinEdit.Properties.NullText = "";
            this.localCurrIdSpinEdit.Properties.ValueMember = "RecId";
            this.localCurrIdSpinEdit.Size = new System.Drawing.Size(175, 20);
            this.localCurrIdSpinEdit.TabIndex = 1;
            // 
            // currencyBindingSource
            // 
            this.currencyBindingSource.DataSource = typeof(BelteTix.Data.Currency);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.radioGroup1);
            this.groupControl3.Controls.Add(this.labelControl3);
            this.groupControl3.Location = new System.Drawing.Point(21, 113);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(234, 155);
            this.groupControl3.TabIndex = 33;
            this.groupControl3.Text = "Tahsilatlar";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 30);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(62, 13);
            this.labelControl3.TabIndex = 26;
            this.labelControl3.Text = "Tah Dvz Tipi:";
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.labelControl37);
            this.groupControl5.Controls.Add(this.labelControl36);
            this.groupControl5.Controls.Add(this.labelControl35);
            this.groupControl5.Controls.Add(this.checkEdit54);
            this.groupControl5.Controls.Add(this.pc_Hidden);
            this.groupControl5.Controls.Add(this.checkEdit25);
            this.groupControl5.Controls.Add(this.checkEdit49);
            this.groupControl5.Controls.Add(this.checkEdit38);
            this.groupControl5.Controls.Add(this.checkEdit36);
            this.groupControl5.Controls.Add(this.checkEdit46);
            this.groupControl5.Controls.Add(this.checkEdit34);
            this.groupControl5.Controls.Add(this.lookRoundType);
            this.groupControl5.Controls.Add(this.labelControl11);
            this.groupControl5.Controls.Add(this.buttonEdit4);
            this.groupControl5.Controls.Add(this.checkEdit13);
            this.groupControl5.Controls.Add(this.checkEdit10);
            this.groupControl5.Controls.Add(this.checkEdit8);
            this.groupControl5.Controls.Add(this.DatacheckEdit5);
            this.groupControl5.Controls.Add(this.localCurrIdSpinEdit);
            this.groupControl5.Controls.Add(this.lookUpEdit1);
            this.groupControl5.Controls.Add(label1);
            this.groupControl5.Location = new System.Drawing.Point(273, 21);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(311, 479);
            this.groupControl5.TabIndex = 45;
            this.groupControl5.Text = "Genel";
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(70, 49);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(53, 13);
            this.labelControl37.TabIndex = 194;
            this.labelControl37.Text = "Yerel Para:";
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(13, 362);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(112, 13);
            this.labelControl36.TabIndex = 193;
            this.labelControl36.Text = "Acenta özel rapor yolu:";
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(9, 306);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(134, 13);
            this.labelControl35.TabIndex = 192;
            this.labelControl35.Text = "Fatura ve Ödeme Tahsilatta";
            // 
            // checkEdit54
            // 
            this.checkEdit54.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "ManualRate", true));
            this.checkEdit54.Location = new System.Drawing.Point(5, 94);
            this.checkEdit54.MenuManager = this.barManager1;
            this.checkEdit54.Name = "checkEdit54";
            this.checkEdit54.Properties.Caption = "Döviz kurları manuel işlensin";
            this.checkEdit54.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit54.Size = new System.Drawing.Size(299, 20);
            this.checkEdit54.TabIndex = 191;
            this.checkEdit54.TabStop = false;
            // 
            // pc_Hidden
            // 
            this.pc_Hidden.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pc_Hidden.Appearance.Options.UseBackColor = true;
            this.pc_Hidden.Controls.Add(this.te_Hidden);
            this.pc_Hidden.Controls.Add(this.simpleButton6);
            this.pc_Hidden.Controls.Add(this.simpleButton5);
            this.pc_Hidden.Location = new System.Drawing.Point(33, 129);
            this.pc_Hidden.Name = "pc_Hidden";
            this.pc_Hidden.Size = new System.Drawing.Size(200, 100);
            this.pc_Hidden.TabIndex = 190;
            // 
            // te_Hidden
            // 
            this.te_Hidden.Location = new System.Drawing.Point(17, 32);
            this.te_Hidden.MenuManager = this.barManager1;
            this.te_Hidden.Name = "te_Hidden";
            this.te_Hidden.Properties.PasswordChar = '*';
            this.te_Hidden.Size = new System.Drawing.Size(156, 20);
            this.te_Hidden.TabIndex = 2;
            // 
            // simpleButton6
            // 
            this.simpleButton6.Location = new System.Drawing.Point(98, 65);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(75, 23);
            this.simpleButton6.TabIndex = 1;
            this.simpleButton6.Text = "Kapat";
            this.simpleButton6.Click += new System.EventHandler(simpleButton6_Click);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(17, 65);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(75, 23);
            this.simpleButton5.TabIndex = 0;
            this.simpleButton5.Text = "Kaydet";
            this.simpleButton5.Click += new System.EventHandler(simpleButton5_Click);
            // 
            // checkEdit25
            // 
            this.checkEdit25.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "IsOutgoingApp", true));
            this.checkEdit25.Location = new System.Drawing.Point(188, 439);
            this.checkEdit25.MenuManager = this.barManager1;
            this.checkEdit25.Name = "checkEdit25";
            this.checkEdit25.Properties.Caption = "Operator programı ";
            this.checkEdit25.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit25.Size = new System.Drawing.Size(116, 20);
            this.checkEdit25.TabIndex = 174;
            this.checkEdit25.Visible = false;
            // 
            // checkEdit49
            // 
            this.checkEdit49.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "PayRecControlMultiRow", true));
            this.checkEdit49.Location = new System.Drawing.Point(7, 316);
            this.checkEdit49.MenuManager = this.barManager1;
            this.checkEdit49.Name = "checkEdit49";
            this.checkEdit49.Properties.Caption = "Otel-Operatör çoklu seçilsin";
            this.checkEdit49.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit49.Size = new System.Drawing.Size(299, 20);
            this.checkEdit49.TabIndex = 188;
            this.checkEdit49.TabStop = false;
            // 
            // checkEdit38
            // 
            this.checkEdit38.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UseOnlyTransferInhouse", true));
            this.checkEdit38.Location = new System.Drawing.Point(4, 260);
            this.checkEdit38.MenuManager = this.barManager1;
            this.checkEdit38.Name = "checkEdit38";
            this.checkEdit38.Properties.Caption = "Müşteri Listesi OnlyTransfer den  Gelsin:";
            this.checkEdit38.Properties.DisplayValueChecked = "1";
            this.checkEdit38.Properties.DisplayValueGrayed = "0";
            this.checkEdit38.Properties.DisplayValueUnchecked = "0";
            this.checkEdit38.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit38.Properties.ValueGrayed = false;
            this.checkEdit38.Size = new System.Drawing.Size(301, 20);
            this.checkEdit38.TabIndex = 178;
            // 
            // checkEdit36
            // 
            this.checkEdit36.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "IsTransportCompany", true));
            this.checkEdit36.Location = new System.Drawing.Point(4, 124);
            this.checkEdit36.MenuManager = this.barManager1;
            this.checkEdit36.Name = "checkEdit36";
            this.checkEdit36.Properties.Caption = "Taşımacı Firma";
            this.checkEdit36.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit36.Size = new System.Drawing.Size(301, 20);
            this.checkEdit36.TabIndex = 177;
            this.checkEdit36.TabStop = false;
            this.checkEdit36.Visible = false;
            // 
            // checkEdit46
            // 
            this.checkEdit46.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UseReplication", true));
            this.checkEdit46.Location = new System.Drawing.Point(5, 282);
            this.checkEdit46.MenuManager = this.barManager1;
            this.checkEdit46.Name = "checkEdit46";
            this.checkEdit46.Properties.Caption = "Replikasyon";
            this.checkEdit46.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit46.Size = new System.Drawing.Size(299, 20);
            this.checkEdit46.TabIndex = 182;
            this.checkEdit46.TabStop = false;
            // 
            // checkEdit34
            // 
            this.checkEdit34.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UseMacFilter", true));
            this.checkEdit34.Location = new System.Drawing.Point(4, 235);
            this.checkEdit34.MenuManager = this.barManager1;
            this.checkEdit34.Name = "checkEdit34";
            this.checkEdit34.Properties.Caption = "Girişte MacId filtreleme kullan";
            this.checkEdit34.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit34.Size = new System.Drawing.Size(301, 20);
            this.checkEdit34.TabIndex = 175;
            this.checkEdit34.TabStop = false;
            // 
            // lookRoundType
            // 
            this.lookRoundType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "RoundType", true));
            this.lookRoundType.EditValue = 0;
            this.lookRoundType.Location = new System.Drawing.Point(129, 72);
            this.lookRoundType.MenuManager = this.barManager1;
            this.lookRoundType.Name = "lookRoundType";
            this.lookRoundType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookRoundType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Açıklama")});
            this.lookRoundType.Properties.DataSource = this.RoundSource;
            this.lookRoundType.Properties.DisplayMember = "Remark";
            this.lookRoundType.Properties.NullText = "";
            this.lookRoundType.Properties.ValueMember = "RecId";
            this.lookRoundType.Size = new System.Drawing.Size(175, 20);
            this.lookRoundType.TabIndex = 172;
            // 
            // RoundSource
            // 
            this.RoundSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(50, 75);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(73, 13);
            this.labelControl11.TabIndex = 173;
            this.labelControl11.Text = "Yuvarlama Tipi:";
            // 
            // buttonEdit4
            // 
            this.buttonEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "SpecialReportPath", true));
            this.buttonEdit4.Location = new System.Drawing.Point(131, 359);
            this.buttonEdit4.MenuManager = this.barManager1;
            this.buttonEdit4.Name = "buttonEdit4";
            this.buttonEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit4.Size = new System.Drawing.Size(173, 20);
            this.buttonEdit4.TabIndex = 47;
            this.buttonEdit4.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit4_ButtonClick);
            // 
            // checkEdit13
            // 
            this.checkEdit13.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "CalcInvoice", true));
            this.checkEdit13.Location = new System.Drawing.Point(4, 210);
            this.checkEdit13.MenuManager = this.barManager1;
            this.checkEdit13.Name = "checkEdit13";
            this.checkEdit13.Properties.Caption = "Fatura Kontrol Yerel Hesaplama";
            this.checkEdit13.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit13.Size = new System.Drawing.Size(301, 20);
            this.checkEdit13.TabIndex = 40;
            // 
            // checkEdit10
            // 
            this.checkEdit10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "AllowHotelRoomTypeName", true));
            this.checkEdit10.Location = new System.Drawing.Point(5, 187);
            this.checkEdit10.MenuManager = this.barManager1;
            this.checkEdit10.Name = "checkEdit10";
            this.checkEdit10.Properties.Caption = "Otel Oda Tipi Açıklaması Değiştirilebilsin";
            this.checkEdit10.Properties.DisplayValueChecked = "1";
            this.checkEdit10.Properties.DisplayValueGrayed = "0";
            this.checkEdit10.Properties.DisplayValueUnchecked = "0";
            this.checkEdit10.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit10.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit10.Properties.ValueGrayed = false;
            this.checkEdit10.Size = new System.Drawing.Size(300, 20);
            this.checkEdit10.TabIndex = 35;
            // 
            // checkEdit8
            // 
            this.checkEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "DoNotControlSorting", true));
            this.checkEdit8.Location = new System.Drawing.Point(4, 168);
            this.checkEdit8.MenuManager = this.barManager1;
            this.checkEdit8.Name = "checkEdit8";
            this.checkEdit8.Properties.Caption = "Fatura Sıralama Kontrol Yapılmasın";
            this.checkEdit8.Properties.DisplayValueChecked = "1";
            this.checkEdit8.Properties.DisplayValueGrayed = "0";
            this.checkEdit8.Properties.DisplayValueUnchecked = "0";
            this.checkEdit8.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit8.Properties.ValueChecked = ((byte)(1));
            this.checkEdit8.Properties.ValueGrayed = ((byte)(0));
            this.checkEdit8.Properties.ValueUnchecked = ((byte)(0));
            this.checkEdit8.Size = new System.Drawing.Size(301, 20);
            this.checkEdit8.TabIndex = 8;
            // 
            // DatacheckEdit5
            // 
            this.DatacheckEdit5.Location = new System.Drawing.Point(5, 147);
            this.DatacheckEdit5.MenuManager = this.barManager1;
            this.DatacheckEdit5.Name = "DatacheckEdit5";
            this.DatacheckEdit5.Properties.Caption = "Müşteri Listesi Renlator dan Gelsin:";
            this.DatacheckEdit5.Properties.DisplayValueChecked = "1";
            this.DatacheckEdit5.Properties.DisplayValueGrayed = "0";
            this.DatacheckEdit5.Properties.DisplayValueUnchecked = "0";
            this.DatacheckEdit5.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.DatacheckEdit5.Properties.ValueChecked = ((short)(1));
            this.DatacheckEdit5.Properties.ValueGrayed = ((short)(0));
            this.DatacheckEdit5.Properties.ValueUnchecked = ((short)(0));
            this.DatacheckEdit5.Size = new System.Drawing.Size(301, 20);
            this.DatacheckEdit5.TabIndex = 4;
            this.DatacheckEdit5.CheckedChanged += new System.EventHandler(this.checkEdit5_CheckedChanged);
            // 
            // lookUpEdit1
            // 
            this.lookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "DefaultOperator", true));
            this.lookUpEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lookUpEdit1.Location = new System.Drawing.Point(129, 24);
            this.lookUpEdit1.MenuManager = this.barManager1;
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorCode", "Kod", 82, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorName", "Adı", 84, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookUpEdit1.Properties.DataSource = this.operatorBindingSource;
            this.lookUpEdit1.Properties.DisplayMember = "OperatorCode";
            this.lookUpEdit1.Properties.NullText = "";
            this.lookUpEdit1.Properties.ValueMember = "RecId";
            this.lookUpEdit1.Size = new System.Drawing.Size(175, 20);
            this.lookUpEdit1.TabIndex = 0;
            // 
            // operatorBindingSource
            // 
            this.operatorBindingSource.DataSource = typeof(BelteTix.Data.Operator);
            // 
            // checkEdit18
            // 
            this.checkEdit18.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "ApplyPacketCode", true));
            this.checkEdit18.Location = new System.Drawing.Point(23, 107);
            this.checkEdit18.MenuManager = this.barManager1;
            this.checkEdit18.Name = "checkEdit18";
            this.checkEdit18.Properties.Caption = "Paket kodu aynı ise hesapla";
            this.checkEdit18.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit18.Size = new System.Drawing.Size(301, 20);
            this.checkEdit18.TabIndex = 49;
            // 
            // buttonEdit3
            // 
            this.buttonEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "ImportBavelFolderPath", true));
            this.buttonEdit3.Location = new System.Drawing.Point(165, 37);
            this.buttonEdit3.MenuManager = this.barManager1;
            this.buttonEdit3.Name = "buttonEdit3";
            this.buttonEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit3.Size = new System.Drawing.Size(152, 20);
            this.buttonEdit3.TabIndex = 42;
            this.buttonEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit3_ButtonClick);
            // 
            // checkEdit14
            // 
            this.checkEdit14.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "AllowSaleContract", true));
            this.checkEdit14.Location = new System.Drawing.Point(23, 79);
            this.checkEdit14.MenuManager = this.barManager1;
            this.checkEdit14.Name = "checkEdit14";
            this.checkEdit14.Properties.Caption = "Alış olmadan Satış Girile bilsin";
            this.checkEdit14.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit14.Size = new System.Drawing.Size(301, 20);
            this.checkEdit14.TabIndex = 41;
            // 
            // checkEdit12
            // 
            this.checkEdit12.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "ContractAccDate", true));
            this.checkEdit12.Location = new System.Drawing.Point(23, 54);
            this.checkEdit12.MenuManager = this.barManager1;
            this.checkEdit12.Name = "checkEdit12";
            this.checkEdit12.Properties.Caption = "Kontrat çakışmalarında konaklama tarihinede bakılsın";
            this.checkEdit12.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit12.Size = new System.Drawing.Size(301, 20);
            this.checkEdit12.TabIndex = 39;
            // 
            // buttonEdit2
            // 
            this.buttonEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "BavelFolderPath", true));
            this.buttonEdit2.Location = new System.Drawing.Point(165, 15);
            this.buttonEdit2.MenuManager = this.barManager1;
            this.buttonEdit2.Name = "buttonEdit2";
            this.buttonEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit2.Size = new System.Drawing.Size(152, 20);
            this.buttonEdit2.TabIndex = 37;
            this.buttonEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit2_ButtonClick);
            // 
            // checkEdit9
            // 
            this.checkEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "CheckAccCount", true));
            this.checkEdit9.Location = new System.Drawing.Point(23, 29);
            this.checkEdit9.MenuManager = this.barManager1;
            this.checkEdit9.Name = "checkEdit9";
            this.checkEdit9.Properties.Caption = "Pax Kontrolü";
            this.checkEdit9.Properties.DisplayValueChecked = "1";
            this.checkEdit9.Properties.DisplayValueGrayed = "0";
            this.checkEdit9.Properties.DisplayValueUnchecked = "0";
            this.checkEdit9.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit9.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit9.Properties.ValueChecked = ((byte)(1));
            this.checkEdit9.Properties.ValueGrayed = ((byte)(0));
            this.checkEdit9.Properties.ValueUnchecked = ((byte)(0));
            this.checkEdit9.Size = new System.Drawing.Size(301, 20);
            this.checkEdit9.TabIndex = 34;
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.labelControl42);
            this.groupControl6.Controls.Add(this.labelControl41);
            this.groupControl6.Controls.Add(this.checkEdit1);
            this.groupControl6.Controls.Add(this.simpleButton1);
            this.groupControl6.Controls.Add(this.clientsmemoEdit1);
            this.groupControl6.Controls.Add(label5);
            this.groupControl6.Controls.Add(this.smtptextEdit4);
            this.groupControl6.Controls.Add(this.sslcheckEdit2);
            this.groupControl6.Controls.Add(this.portusecheckEdit1);
            this.groupControl6.Controls.Add(label4);
            this.groupControl6.Controls.Add(this.porttextEdit3);
            this.groupControl6.Controls.Add(this.passtextEdit2);
            this.groupControl6.Controls.Add(label2);
            this.groupControl6.Controls.Add(this.mailtextEdit1);
            this.groupControl6.Location = new System.Drawing.Point(15, 19);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(381, 321);
            this.groupControl6.TabIndex = 50;
            this.groupControl6.Text = "Mail Tanımları";
            this.groupControl6.Paint += new System.Windows.Forms.PaintEventHandler(this.groupControl6_Paint);
            // 
            // labelControl42
            // 
            this.labelControl42.Location = new System.Drawing.Point(8, 174);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Size = new System.Drawing.Size(115, 13);
            this.labelControl42.TabIndex = 45;
            this.labelControl42.Text = "Mail Gönderilecek kişiler:";
            // 
            // labelControl41
            // 
            this.labelControl41.Location = new System.Drawing.Point(39, 79);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Size = new System.Drawing.Size(26, 13);
            this.labelControl41.TabIndex = 42;
            this.labelControl41.Text = "Şifre:";
            // 
            // checkEdit1
            // 
            this.checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "MailSend", true));
            this.checkEdit1.Location = new System.Drawing.Point(98, 292);
            this.checkEdit1.MenuManager = this.barManager1;
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Otomatik Mail Gönder:";
            this.checkEdit1.Properties.DisplayValueChecked = "1";
            this.checkEdit1.Properties.DisplayValueGrayed = "0";
            this.checkEdit1.Properties.DisplayValueUnchecked = "0";
            this.checkEdit1.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit1.Properties.ValueChecked = 1;
            this.checkEdit1.Properties.ValueGrayed = 0;
            this.checkEdit1.Properties.ValueUnchecked = 0;
            this.checkEdit1.Size = new System.Drawing.Size(129, 20);
            this.checkEdit1.TabIndex = 9;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(8, 290);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(84, 23);
            this.simpleButton1.TabIndex = 8;
            this.simpleButton1.Text = "Test Mail";
            this.simpleButton1.Click += new System.EventHandler(simpleButton1_Click);
            // 
            // clientsmemoEdit1
            // 
            this.clientsmemoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "Clients", true));
            this.clientsmemoEdit1.Location = new System.Drawing.Point(8, 191);
            this.clientsmemoEdit1.MenuManager = this.barManager1;
            this.clientsmemoEdit1.Name = "clientsmemoEdit1";
            this.clientsmemoEdit1.Size = new System.Drawing.Size(342, 93);
            this.clientsmemoEdit1.TabIndex = 7;
            // 
            // smtptextEdit4
            // 
            this.smtptextEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "SmtpAdress", true));
            this.smtptextEdit4.Location = new System.Drawing.Point(71, 51);
            this.smtptextEdit4.MenuManager = this.barManager1;
            this.smtptextEdit4.Name = "smtptextEdit4";
            this.smtptextEdit4.Properties.MaxLength = 50;
            this.smtptextEdit4.Size = new System.Drawing.Size(279, 20);
            this.smtptextEdit4.TabIndex = 1;
            // 
            // sslcheckEdit2
            // 
            this.sslcheckEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "SslUse", true));
            this.sslcheckEdit2.Location = new System.Drawing.Point(13, 153);
            this.sslcheckEdit2.MenuManager = this.barManager1;
            this.sslcheckEdit2.Name = "sslcheckEdit2";
            this.sslcheckEdit2.Properties.Caption = "Ssl Kullan:";
            this.sslcheckEdit2.Properties.DisplayValueChecked = "1";
            this.sslcheckEdit2.Properties.DisplayValueGrayed = "0";
            this.sslcheckEdit2.Properties.DisplayValueUnchecked = "0";
            this.sslcheckEdit2.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.sslcheckEdit2.Properties.ValueChecked = 1;
            this.sslcheckEdit2.Properties.ValueGrayed = 0;
            this.sslcheckEdit2.Properties.ValueUnchecked = 0;
            this.sslcheckEdit2.Size = new System.Drawing.Size(75, 20);
            this.sslcheckEdit2.TabIndex = 5;
            // 
            // portusecheckEdit1
            // 
            this.portusecheckEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "PortUse", true));
            this.portusecheckEdit1.Location = new System.Drawing.Point(13, 128);
            this.portusecheckEdit1.MenuManager = this.barManager1;
            this.portusecheckEdit1.Name = "portusecheckEdit1";
            this.portusecheckEdit1.Properties.Caption = "Port Kullan:";
            this.portusecheckEdit1.Properties.DisplayValueChecked = "1";
            this.portusecheckEdit1.Properties.DisplayValueGrayed = "0";
            this.portusecheckEdit1.Properties.DisplayValueUnchecked = "0";
            this.portusecheckEdit1.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.portusecheckEdit1.Properties.ValueChecked = 1;
            this.portusecheckEdit1.Properties.ValueGrayed = 0;
            this.portusecheckEdit1.Properties.ValueUnchecked = 0;
            this.portusecheckEdit1.Size = new System.Drawing.Size(75, 20);
            this.portusecheckEdit1.TabIndex = 4;
            // 
            // porttextEdit3
            // 
            this.porttextEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "PortNo", true));
            this.porttextEdit3.EditValue = "";
            this.porttextEdit3.Location = new System.Drawing.Point(71, 102);
            this.porttextEdit3.MenuManager = this.barManager1;
            this.porttextEdit3.Name = "porttextEdit3";
            this.porttextEdit3.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.porttextEdit3.Properties.MaskSettings.Set("mask", "n0");
            this.porttextEdit3.Size = new System.Drawing.Size(279, 20);
            this.porttextEdit3.TabIndex = 3;
            // 
            // passtextEdit2
            // 
            this.passtextEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "Password", true));
            this.passtextEdit2.Location = new System.Drawing.Point(71, 76);
            this.passtextEdit2.MenuManager = this.barManager1;
            this.passtextEdit2.Name = "passtextEdit2";
            this.passtextEdit2.Properties.MaxLength = 20;
            this.passtextEdit2.Properties.PasswordChar = '*';
            this.passtextEdit2.Size = new System.Drawing.Size(279, 20);
            this.passtextEdit2.TabIndex = 2;
            // 
            // mailtextEdit1
            // 
            this.mailtextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "MailAddress", true));
            this.mailtextEdit1.Location = new System.Drawing.Point(71, 25);
            this.mailtextEdit1.MenuManager = this.barManager1;
            this.mailtextEdit1.Name = "mailtextEdit1";
            this.mailtextEdit1.Properties.MaxLength = 50;
            this.mailtextEdit1.Size = new System.Drawing.Size(279, 20);
            this.mailtextEdit1.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelControl43);
            this.groupControl2.Controls.Add(this.checkEdit4);
            this.groupControl2.Controls.Add(this.checkEdit3);
            this.groupControl2.Controls.Add(this.simpleButton2);
            this.groupControl2.Controls.Add(this.memoEdit1);
            this.groupControl2.Controls.Add(label9);
            this.groupControl2.Controls.Add(this.txtSmtpAddress);
            this.groupControl2.Controls.Add(label10);
            this.groupControl2.Controls.Add(this.txtPort);
            this.groupControl2.Controls.Add(label11);
            this.groupControl2.Controls.Add(this.txtPassword);
            this.groupControl2.Controls.Add(label12);
            this.groupControl2.Controls.Add(this.txtAddress);
            this.groupControl2.Location = new System.Drawing.Point(412, 19);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(383, 321);
            this.groupControl2.TabIndex = 55;
            this.groupControl2.Text = "Hata Mail Tanımları";
            // 
            // labelControl43
            // 
            this.labelControl43.Location = new System.Drawing.Point(19, 113);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.Size = new System.Drawing.Size(115, 13);
            this.labelControl43.TabIndex = 44;
            this.labelControl43.Text = "Mail Gönderilecek kişiler:";
            // 
            // checkEdit4
            // 
            this.checkEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.errorSettingBindingSource, "CaptureError", true));
            this.checkEdit4.Location = new System.Drawing.Point(152, 90);
            this.checkEdit4.MenuManager = this.barManager1;
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.Caption = "Hata Resmi Gönder";
            this.checkEdit4.Properties.DisplayValueChecked = "1";
            this.checkEdit4.Properties.DisplayValueGrayed = "0";
            this.checkEdit4.Properties.DisplayValueUnchecked = "0";
            this.checkEdit4.Properties.ValueChecked = ((byte)(1));
            this.checkEdit4.Properties.ValueGrayed = ((byte)(0));
            this.checkEdit4.Properties.ValueUnchecked = ((byte)(0));
            this.checkEdit4.Size = new System.Drawing.Size(144, 20);
            this.checkEdit4.TabIndex = 42;
            // 
            // errorSettingBindingSource
            // 
            this.errorSettingBindingSource.DataSource = typeof(BelteTix.Data.ErrorSetting);
            // 
            // checkEdit3
            // 
            this.checkEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.errorSettingBindingSource, "MailSend", true));
            this.checkEdit3.Location = new System.Drawing.Point(98, 292);
            this.checkEdit3.MenuManager = this.barManager1;
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = "Otomatik Mail Gönder:";
            this.checkEdit3.Properties.DisplayValueChecked = "1";
            this.checkEdit3.Properties.DisplayValueGrayed = "0";
            this.checkEdit3.Properties.DisplayValueUnchecked = "0";
            this.checkEdit3.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit3.Properties.ValueChecked = 1;
            this.checkEdit3.Properties.ValueGrayed = 0;
            this.checkEdit3.Properties.ValueUnchecked = 0;
            this.checkEdit3.Size = new System.Drawing.Size(129, 20);
            this.checkEdit3.TabIndex = 9;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(8, 290);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(84, 23);
            this.simpleButton2.TabIndex = 8;
            this.simpleButton2.Text = "Test Mail";
            this.simpleButton2.Click += new System.EventHandler(simpleButton2_Click);
            // 
            // memoEdit1
            // 
            this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.errorSettingBindingSource, "Recivers", true));
            this.memoEdit1.Location = new System.Drawing.Point(19, 130);
            this.memoEdit1.MenuManager = this.barManager1;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(343, 93);
            this.memoEdit1.TabIndex = 7;
            // 
            // txtSmtpAddress
            // 
            this.txtSmtpAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.errorSettingBindingSource, "Smtp", true));
            this.txtSmtpAddress.Location = new System.Drawing.Point(71, 46);
            this.txtSmtpAddress.MenuManager = this.barManager1;
            this.txtSmtpAddress.Name = "txtSmtpAddress";
            this.txtSmtpAddress.Properties.MaxLength = 50;
            this.txtSmtpAddress.Size = new System.Drawing.Size(291, 20);
            this.txtSmtpAddress.TabIndex = 1;
            // 
            // txtPort
            // 
            this.txtPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.errorSettingBindingSource, "Port", true));
            this.txtPort.EditValue = "";
            this.txtPort.Location = new System.Drawing.Point(71, 89);
            this.txtPort.MenuManager = this.barManager1;
            this.txtPort.Name = "txtPort";
            this.txtPort.Properties.Mask.EditMask = "n0";
            this.txtPort.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPort.Size = new System.Drawing.Size(60, 20);
            this.txtPort.TabIndex = 3;
            // 
            // txtPassword
            // 
            this.txtPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.errorSettingBindingSource, "Password", true));
            this.txtPassword.Location = new System.Drawing.Point(71, 67);
            this.txtPassword.MenuManager = this.barManager1;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.MaxLength = 20;
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(291, 20);
            this.txtPassword.TabIndex = 2;
            // 
            // txtAddress
            // 
            this.txtAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.errorSettingBindingSource, "Sender", true));
            this.txtAddress.Location = new System.Drawing.Point(71, 24);
            this.txtAddress.MenuManager = this.barManager1;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.MaxLength = 50;
            this.txtAddress.Size = new System.Drawing.Size(291, 20);
            this.txtAddress.TabIndex = 0;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.labelControl5);
            this.groupControl4.Controls.Add(this.labelControl4);
            this.groupControl4.Controls.Add(this.textEdit6);
            this.groupControl4.Controls.Add(this.textEdit5);
            this.groupControl4.Location = new System.Drawing.Point(21, 406);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(234, 94);
            this.groupControl4.TabIndex = 27;
            this.groupControl4.Text = "Renlator Task";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(9, 61);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(41, 13);
            this.labelControl5.TabIndex = 3;
            this.labelControl5.Text = "Kullanıcı:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(36, 40);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(14, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Ip:";
            // 
            // textEdit6
            // 
            this.textEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "RenlatorTaskUserCode", true));
            this.textEdit6.Location = new System.Drawing.Point(54, 58);
            this.textEdit6.MenuManager = this.barManager1;
            this.textEdit6.Name = "textEdit6";
            this.textEdit6.Properties.MaxLength = 20;
            this.textEdit6.Size = new System.Drawing.Size(175, 20);
            this.textEdit6.TabIndex = 1;
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "RenlatorTaskIP", true));
            this.textEdit5.Location = new System.Drawing.Point(54, 37);
            this.textEdit5.MenuManager = this.barManager1;
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.MaxLength = 100;
            this.textEdit5.Size = new System.Drawing.Size(175, 20);
            this.textEdit5.TabIndex = 0;
            // 
            // groupControl7
            // 
            this.groupControl7.Controls.Add(this.labelControl40);
            this.groupControl7.Controls.Add(this.labelControl39);
            this.groupControl7.Controls.Add(this.labelControl38);
            this.groupControl7.Controls.Add(this.textEdit9);
            this.groupControl7.Controls.Add(this.textEdit8);
            this.groupControl7.Controls.Add(label16);
            this.groupControl7.Controls.Add(this.textEdit7);
            this.groupControl7.Controls.Add(this.buttonEdit1);
            this.groupControl7.Location = new System.Drawing.Point(21, 274);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(234, 126);
            this.groupControl7.TabIndex = 60;
            this.groupControl7.Text = "Fax Parametreleri";
            // 
            // labelControl40
            // 
            this.labelControl40.Location = new System.Drawing.Point(49, 91);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(26, 13);
            this.labelControl40.TabIndex = 42;
            this.labelControl40.Text = "Şifre:";
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(34, 70);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(41, 13);
            this.labelControl39.TabIndex = 41;
            this.labelControl39.Text = "Kullanıcı:";
            // 
            // labelControl38
            // 
            this.labelControl38.Location = new System.Drawing.Point(5, 28);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(111, 13);
            this.labelControl38.TabIndex = 40;
            this.labelControl38.Text = "Active Fax Dosya Yolu:";
            // 
            // textEdit9
            // 
            this.textEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "InterFaxPassword", true));
            this.textEdit9.Location = new System.Drawing.Point(84, 88);
            this.textEdit9.MenuManager = this.barManager1;
            this.textEdit9.Name = "textEdit9";
            this.textEdit9.Properties.PasswordChar = '*';
            this.textEdit9.Size = new System.Drawing.Size(145, 20);
            this.textEdit9.TabIndex = 38;
            // 
            // textEdit8
            // 
            this.textEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "InterFaxUser", true));
            this.textEdit8.Location = new System.Drawing.Point(84, 67);
            this.textEdit8.MenuManager = this.barManager1;
            this.textEdit8.Name = "textEdit8";
            this.textEdit8.Size = new System.Drawing.Size(145, 20);
            this.textEdit8.TabIndex = 36;
            // 
            // textEdit7
            // 
            this.textEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "InterFaxWebAdress", true));
            this.textEdit7.Location = new System.Drawing.Point(84, 46);
            this.textEdit7.MenuManager = this.barManager1;
            this.textEdit7.Name = "textEdit7";
            this.textEdit7.Size = new System.Drawing.Size(145, 20);
            this.textEdit7.TabIndex = 34;
            // 
            // buttonEdit1
            // 
            this.buttonEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "ActFaxPath", true));
            this.buttonEdit1.Location = new System.Drawing.Point(131, 25);
            this.buttonEdit1.MenuManager = this.barManager1;
            this.buttonEdit1.Name = "buttonEdit1";
            this.buttonEdit1.Size = new System.Drawing.Size(98, 20);
            this.buttonEdit1.TabIndex = 9;
            // 
            // groupControl8
            // 
            this.groupControl8.Controls.Add(this.checkEdit47);
            this.groupControl8.Controls.Add(this.checkEdit24);
            this.groupControl8.Controls.Add(this.labelControl8);
            this.groupControl8.Controls.Add(this.textEdit12);
            this.groupControl8.Controls.Add(this.labelControl6);
            this.groupControl8.Controls.Add(this.labelControl7);
            this.groupControl8.Controls.Add(this.textEdit10);
            this.groupControl8.Controls.Add(this.textEdit11);
            this.groupControl8.Location = new System.Drawing.Point(15, 17);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(311, 180);
            this.groupControl8.TabIndex = 65;
            this.groupControl8.Text = "Hotel Information";
            // 
            // checkEdit47
            //           
            this.checkEdit47.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UseDefaultOperatorForSIN", true));
            this.checkEdit47.Location = new System.Drawing.Point(91, 152);
            this.checkEdit47.MenuManager = this.barManager1;
            this.checkEdit47.Name = "checkEdit47";
            this.checkEdit47.Properties.Caption = "SIN de Default Operator Gösterilsin";
            this.checkEdit47.Size = new System.Drawing.Size(198, 20);
            this.checkEdit47.TabIndex = 188;
            this.checkEdit47.TabStop = false;
            // 
            // checkEdit24
            // 
            this.checkEdit24.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "SinAgencyOwnData", true));
            this.checkEdit24.Location = new System.Drawing.Point(91, 128);
            this.checkEdit24.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkEdit24.MenuManager = this.barManager1;
            this.checkEdit24.Name = "checkEdit24";
            this.checkEdit24.Properties.Caption = "Acenta\'nın tanımladığı odaları kullan";
            this.checkEdit24.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit24.Properties.ValueGrayed = false;
            this.checkEdit24.Size = new System.Drawing.Size(216, 20);
            this.checkEdit24.TabIndex = 6;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(29, 88);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(56, 13);
            this.labelControl8.TabIndex = 5;
            this.labelControl8.Text = "SecretKey :";
            // 
            // textEdit12
            // 
            this.textEdit12.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "HotelInformationSecretKey", true));
            this.textEdit12.Location = new System.Drawing.Point(91, 86);
            this.textEdit12.MenuManager = this.barManager1;
            this.textEdit12.Name = "textEdit12";
            this.textEdit12.Properties.MaxLength = 20;
            this.textEdit12.Size = new System.Drawing.Size(204, 20);
            this.textEdit12.TabIndex = 4;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(41, 64);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(44, 13);
            this.labelControl6.TabIndex = 3;
            this.labelControl6.Text = "AppKey :";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(68, 41);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(17, 13);
            this.labelControl7.TabIndex = 2;
            this.labelControl7.Text = "Url:";
            // 
            // textEdit10
            // 
            this.textEdit10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "HotelInformationAppKey", true));
            this.textEdit10.Location = new System.Drawing.Point(91, 62);
            this.textEdit10.MenuManager = this.barManager1;
            this.textEdit10.Name = "textEdit10";
            this.textEdit10.Properties.MaxLength = 20;
            this.textEdit10.Size = new System.Drawing.Size(204, 20);
            this.textEdit10.TabIndex = 1;
            // 
            // textEdit11
            // 
            this.textEdit11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "HotelInformationAddress", true));
            this.textEdit11.Location = new System.Drawing.Point(91, 39);
            this.textEdit11.MenuManager = this.barManager1;
            this.textEdit11.Name = "textEdit11";
            this.textEdit11.Properties.MaxLength = 100;
            this.textEdit11.Size = new System.Drawing.Size(204, 20);
            this.textEdit11.TabIndex = 0;
            // 
            // groupControl9
            // 
            this.groupControl9.Controls.Add(this.checkEdit58);
            this.groupControl9.Controls.Add(this.radioGroup3);
            this.groupControl9.Controls.Add(this.labelControl26);
            this.groupControl9.Controls.Add(this.checkEdit30);
            this.groupControl9.Controls.Add(this.checkEdit28);
            this.groupControl9.Controls.Add(this.checkEdit27);
            this.groupControl9.Controls.Add(this.checkEdit20);
            this.groupControl9.Controls.Add(this.checkEdit17);
            this.groupControl9.Controls.Add(this.checkEdit16);
            this.groupControl9.Location = new System.Drawing.Point(15, 15);
            this.groupControl9.Name = "groupControl9";
            this.groupControl9.Size = new System.Drawing.Size(307, 304);
            this.groupControl9.TabIndex = 70;
            this.groupControl9.Text = "Mobile Parametreleri";
            // 
            // radioGroup3
            // 
            this.radioGroup3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "TicketOperatorSelection", true));
            this.radioGroup3.EditValue = 0;
            this.radioGroup3.Location = new System.Drawing.Point(18, 197);
            this.radioGroup3.MenuManager = this.barManager1;
            this.radioGroup3.Name = "radioGroup3";
            this.radioGroup3.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem((byte)(0), "Default Operatör"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem((byte)(1), "Müşteri Operatörü"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem((byte)(2), "Seçim Yapılabilsin")});
            this.radioGroup3.Size = new System.Drawing.Size(130, 91);
            this.radioGroup3.TabIndex = 50;
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(18, 179);
            this.labelControl26.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl26.MinimumSize = new System.Drawing.Size(130, 0);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(130, 13);
            this.labelControl26.TabIndex = 49;
            this.labelControl26.Text = "TourSale Operatör Seçimi";
            // 
            // checkEdit30
            // 
            this.checkEdit30.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "IsTicketNumberMandatory", true));
            this.checkEdit30.Location = new System.Drawing.Point(18, 128);
            this.checkEdit30.MenuManager = this.barManager1;
            this.checkEdit30.Name = "checkEdit30";
            this.checkEdit30.Properties.Caption = "Bilet No Zorunlu";
            this.checkEdit30.Properties.DisplayValueChecked = "1";
            this.checkEdit30.Properties.DisplayValueGrayed = "0";
            this.checkEdit30.Properties.DisplayValueUnchecked = "0";
            this.checkEdit30.Properties.ValueGrayed = false;
            this.checkEdit30.Size = new System.Drawing.Size(248, 20);
            this.checkEdit30.TabIndex = 48;
            this.checkEdit30.ToolTip = "Mobil tur satışdan satılan biletylerin tahsilatlarının oluşması için kullanılır\r\n" +
    "(Rehber Tahsilat Değildir!)";
            // 
            // checkEdit28
            // 
            this.checkEdit28.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UseOperatorSelectionForTS", true));
            this.checkEdit28.Location = new System.Drawing.Point(18, 107);
            this.checkEdit28.MenuManager = this.barManager1;
            this.checkEdit28.Name = "checkEdit28";
            this.checkEdit28.Properties.Caption = "Bilet Satışında Farklı Operator Seçilebilsin";
            this.checkEdit28.Properties.DisplayValueChecked = "1";
            this.checkEdit28.Properties.DisplayValueGrayed = "0";
            this.checkEdit28.Properties.DisplayValueUnchecked = "0";
            this.checkEdit28.Properties.ValueGrayed = false;
            this.checkEdit28.Size = new System.Drawing.Size(248, 20);
            this.checkEdit28.TabIndex = 47;
            this.checkEdit28.ToolTip = "Mobil tur satışdan satılan biletylerin tahsilatlarının oluşması için kullanılır\r\n" +
    "(Rehber Tahsilat Değildir!)";
            // 
            // checkEdit27
            // 
            this.checkEdit27.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UseCollectCurrencyForTS", true));
            this.checkEdit27.Location = new System.Drawing.Point(18, 86);
            this.checkEdit27.MenuManager = this.barManager1;
            this.checkEdit27.Name = "checkEdit27";
            this.checkEdit27.Properties.Caption = "Tahsilat için farklı Döviz seçimi yapılabilsin";
            this.checkEdit27.Properties.DisplayValueChecked = "1";
            this.checkEdit27.Properties.DisplayValueGrayed = "0";
            this.checkEdit27.Properties.DisplayValueUnchecked = "0";
            this.checkEdit27.Properties.ValueGrayed = false;
            this.checkEdit27.Size = new System.Drawing.Size(236, 20);
            this.checkEdit27.TabIndex = 46;
            this.checkEdit27.ToolTip = "Mobil tur satışdan satılan biletylerin tahsilatlarının oluşması için kullanılır\r\n" +
    "(Rehber Tahsilat Değildir!)";
            // 
            // checkEdit20
            // 
            this.checkEdit20.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UseFixedRate", true));
            this.checkEdit20.Location = new System.Drawing.Point(18, 64);
            this.checkEdit20.MenuManager = this.barManager1;
            this.checkEdit20.Name = "checkEdit20";
            this.checkEdit20.Properties.Caption = "Sabit Pos Kuru";
            this.checkEdit20.Properties.DisplayValueChecked = "1";
            this.checkEdit20.Properties.DisplayValueGrayed = "0";
            this.checkEdit20.Properties.DisplayValueUnchecked = "0";
            this.checkEdit20.Properties.ValueGrayed = false;
            this.checkEdit20.Size = new System.Drawing.Size(193, 20);
            this.checkEdit20.TabIndex = 45;
            this.checkEdit20.ToolTip = "Mobil tur şatış da satılan biletlerin kurları kur tablosundaki pos kurundan gelme" +
    "ktedir.\r\nBu parametre işaretlenirse günlük alınan kurlar bir gün öncesinin kuru" +
    "nu kopyalayarak devam eder.\r\n";
            // 
            // checkEdit17
            // 
            this.checkEdit17.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "MobileCancelTicket", true));
            this.checkEdit17.Location = new System.Drawing.Point(18, 46);
            this.checkEdit17.MenuManager = this.barManager1;
            this.checkEdit17.Name = "checkEdit17";
            this.checkEdit17.Properties.Caption = "Bilet İptal Edilebilsin";
            this.checkEdit17.Properties.DisplayValueChecked = "1";
            this.checkEdit17.Properties.DisplayValueGrayed = "0";
            this.checkEdit17.Properties.DisplayValueUnchecked = "0";
            this.checkEdit17.Properties.ValueGrayed = false;
            this.checkEdit17.Size = new System.Drawing.Size(193, 20);
            this.checkEdit17.TabIndex = 44;
            this.checkEdit17.ToolTip = "Mobil tur satışdan bilet iptali yapabilmek için kullanılır\r\n";
            // 
            // checkEdit16
            // 
            this.checkEdit16.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "MobileCollect", true));
            this.checkEdit16.Location = new System.Drawing.Point(18, 25);
            this.checkEdit16.MenuManager = this.barManager1;
            this.checkEdit16.Name = "checkEdit16";
            this.checkEdit16.Properties.Caption = "Tahsilatlar Otomatik Oluşsun";
            this.checkEdit16.Properties.DisplayValueChecked = "1";
            this.checkEdit16.Properties.DisplayValueGrayed = "0";
            this.checkEdit16.Properties.DisplayValueUnchecked = "0";
            this.checkEdit16.Properties.ValueGrayed = false;
            this.checkEdit16.Size = new System.Drawing.Size(193, 20);
            this.checkEdit16.TabIndex = 43;
            this.checkEdit16.ToolTip = "Mobil tur satışdan satılan biletylerin tahsilatlarının oluşması için kullanılır\r\n" +
    "(Rehber Tahsilat Değildir!)";
            this.checkEdit16.Visible = false;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
            this.xtraTabControl1.Size = new System.Drawing.Size(842, 540);
            this.xtraTabControl1.TabIndex = 75;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2,
            this.xtraTabPage1,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage6,
            this.xtraTabPage7,
            this.xtraTabPage8,
            this.xtraTabPage9,
            this.xtraTabPage10,
            this.hiddenTab});
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.groupControl17);
            this.xtraTabPage2.Controls.Add(this.groupControl1);
            this.xtraTabPage2.Controls.Add(this.groupControl4);
            this.xtraTabPage2.Controls.Add(this.groupControl3);
            this.xtraTabPage2.Controls.Add(this.groupControl7);
            this.xtraTabPage2.Controls.Add(this.groupControl5);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(840, 515);
            this.xtraTabPage2.Text = "Genel";
            // 
            // groupControl17
            // 
            this.groupControl17.Controls.Add(this.checkEdit41);
            this.groupControl17.Controls.Add(this.checkEdit43);
            this.groupControl17.Controls.Add(this.checkEdit45);
            this.groupControl17.Location = new System.Drawing.Point(590, 21);
            this.groupControl17.Name = "groupControl17";
            this.groupControl17.Size = new System.Drawing.Size(239, 479);
            this.groupControl17.TabIndex = 22;
            this.groupControl17.Text = "Modüller";
            // 
            // checkEdit41
            // 
            this.checkEdit41.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "B2BTourPacket", true));
            this.checkEdit41.Location = new System.Drawing.Point(14, 56);
            this.checkEdit41.MenuManager = this.barManager1;
            this.checkEdit41.Name = "checkEdit41";
            this.checkEdit41.Properties.Caption = "B2B TurPaket Satışı";
            this.checkEdit41.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit41.Size = new System.Drawing.Size(198, 20);
            this.checkEdit41.TabIndex = 182;
            this.checkEdit41.TabStop = false;
            // 
            // checkEdit43
            // 
            this.checkEdit43.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "SuplierAutoPopUp", true));
            this.checkEdit43.Location = new System.Drawing.Point(128, 443);
            this.checkEdit43.MenuManager = this.barManager1;
            this.checkEdit43.Name = "checkEdit43";
            this.checkEdit43.Properties.Caption = "Kullanılmıyor";
            this.checkEdit43.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit43.Size = new System.Drawing.Size(82, 20);
            this.checkEdit43.TabIndex = 180;
            this.checkEdit43.TabStop = false;
            this.checkEdit43.Visible = false;
            // 
            // checkEdit45
            // 
            this.checkEdit45.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "FlightTicketSale", true));
            this.checkEdit45.Location = new System.Drawing.Point(14, 30);
            this.checkEdit45.MenuManager = this.barManager1;
            this.checkEdit45.Name = "checkEdit45";
            this.checkEdit45.Properties.Caption = "Uçak Bilet Satışı";
            this.checkEdit45.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit45.Size = new System.Drawing.Size(198, 20);
            this.checkEdit45.TabIndex = 181;
            this.checkEdit45.TabStop = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.groupControl18);
            this.xtraTabPage1.Controls.Add(this.groupControl6);
            this.xtraTabPage1.Controls.Add(this.groupControl2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(840, 515);
            this.xtraTabPage1.Text = "Mail Tanımları";
            // 
            // groupControl18
            // 
            this.groupControl18.Controls.Add(label28);
            this.groupControl18.Controls.Add(this.textEdit24);
            this.groupControl18.Controls.Add(label27);
            this.groupControl18.Controls.Add(this.textEdit23);
            this.groupControl18.Controls.Add(label26);
        }
    }
}
