namespace BelteTix.Import
{
    partial class InvoiceIntegrations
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
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbi_CloseInvoice = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.pc_Top = new DevExpress.XtraEditors.PanelControl();
            this.sb_Start = new DevExpress.XtraEditors.SimpleButton();
            this.sb_FilePath = new DevExpress.XtraEditors.ButtonEdit();
            this.lc_filePath = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pc_Middle = new DevExpress.XtraEditors.PanelControl();
            this.pc_middleRight = new DevExpress.XtraEditors.PanelControl();
            this.tb_Preview = new System.Windows.Forms.TextBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.pc_MiddleLeft = new DevExpress.XtraEditors.PanelControl();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.gc_Imports = new DevExpress.XtraGrid.GridControl();
            this.gv_Imports = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pc_Top)).BeginInit();
            this.pc_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sb_FilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pc_Middle)).BeginInit();
            this.pc_Middle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pc_middleRight)).BeginInit();
            this.pc_middleRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pc_MiddleLeft)).BeginInit();
            this.pc_MiddleLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Imports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Imports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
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
            this.bbi_CloseInvoice,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4});
            this.barManager1.MaxItemId = 5;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Oteli olmayanları kaldır";
            this.barButtonItem1.Id = 1;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Eşleşmeyen Vergi numaralarını göster";
            this.barButtonItem2.Id = 2;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1031, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 529);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1031, 22);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 529);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1031, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 529);
            // 
            // bbi_CloseInvoice
            // 
            this.bbi_CloseInvoice.Caption = "Fatura Kapat";
            this.bbi_CloseInvoice.Id = 0;
            this.bbi_CloseInvoice.Name = "bbi_CloseInvoice";
            this.bbi_CloseInvoice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_CloseInvoice_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Not yaz";
            this.barButtonItem3.Id = 3;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // pc_Top
            // 
            this.pc_Top.Controls.Add(this.sb_Start);
            this.pc_Top.Controls.Add(this.sb_FilePath);
            this.pc_Top.Controls.Add(this.lc_filePath);
            this.pc_Top.Controls.Add(this.labelControl1);
            this.pc_Top.Controls.Add(this.comboBoxEdit1);
            this.pc_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pc_Top.Location = new System.Drawing.Point(0, 0);
            this.pc_Top.Name = "pc_Top";
            this.pc_Top.Size = new System.Drawing.Size(1031, 80);
            this.pc_Top.TabIndex = 4;
            // 
            // sb_Start
            // 
            this.sb_Start.ImageOptions.Image = global::BelteTix.Properties.Resources.action_refresh;
            this.sb_Start.Location = new System.Drawing.Point(432, 26);
            this.sb_Start.Name = "sb_Start";
            this.sb_Start.Size = new System.Drawing.Size(75, 23);
            this.sb_Start.TabIndex = 6;
            this.sb_Start.Text = "Başlat";
            this.sb_Start.Visible = false;
            this.sb_Start.Click += new System.EventHandler(this.sb_Start_Click);
            // 
            // sb_FilePath
            // 
            this.sb_FilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sb_FilePath.Location = new System.Drawing.Point(260, 28);
            this.sb_FilePath.MenuManager = this.barManager1;
            this.sb_FilePath.Name = "sb_FilePath";
            this.sb_FilePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sb_FilePath.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEdtFilePath_Properties_ButtonClick);
            this.sb_FilePath.Size = new System.Drawing.Size(166, 20);
            this.sb_FilePath.TabIndex = 5;
            this.sb_FilePath.Visible = false;
            // 
            // lc_filePath
            // 
            this.lc_filePath.Location = new System.Drawing.Point(201, 31);
            this.lc_filePath.Name = "lc_filePath";
            this.lc_filePath.Size = new System.Drawing.Size(53, 13);
            this.lc_filePath.TabIndex = 3;
            this.lc_filePath.Text = "Dosya Yolu";
            this.lc_filePath.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(55, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Aktarım Tipi";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(71, 28);
            this.comboBoxEdit1.MenuManager = this.barManager1;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            "EFatura Xml",
            "EFatura Json"});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(124, 20);
            this.comboBoxEdit1.TabIndex = 1;
            this.comboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // pc_Middle
            // 
            this.pc_Middle.Controls.Add(this.pc_middleRight);
            this.pc_Middle.Controls.Add(this.pc_MiddleLeft);
            this.pc_Middle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pc_Middle.Location = new System.Drawing.Point(0, 80);
            this.pc_Middle.Name = "pc_Middle";
            this.pc_Middle.Size = new System.Drawing.Size(1031, 449);
            this.pc_Middle.TabIndex = 5;
            // 
            // pc_middleRight
            // 
            this.pc_middleRight.Controls.Add(this.tb_Preview);
            this.pc_middleRight.Controls.Add(this.treeView1);
            this.pc_middleRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pc_middleRight.Location = new System.Drawing.Point(917, 2);
            this.pc_middleRight.Name = "pc_middleRight";
            this.pc_middleRight.Size = new System.Drawing.Size(112, 445);
            this.pc_middleRight.TabIndex = 1;
            // 
            // tb_Preview
            // 
            this.tb_Preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Preview.Location = new System.Drawing.Point(2, 2);
            this.tb_Preview.Multiline = true;
            this.tb_Preview.Name = "tb_Preview";
            this.tb_Preview.Size = new System.Drawing.Size(108, 441);
            this.tb_Preview.TabIndex = 1;
            this.tb_Preview.Visible = false;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(2, 2);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(108, 441);
            this.treeView1.TabIndex = 0;
            // 
            // pc_MiddleLeft
            // 
            this.pc_MiddleLeft.Controls.Add(this.popupContainerControl1);
            this.pc_MiddleLeft.Controls.Add(this.gc_Imports);
            this.pc_MiddleLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pc_MiddleLeft.Location = new System.Drawing.Point(2, 2);
            this.pc_MiddleLeft.Name = "pc_MiddleLeft";
            this.pc_MiddleLeft.Size = new System.Drawing.Size(915, 445);
            this.pc_MiddleLeft.TabIndex = 0;
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.simpleButton2);
            this.popupContainerControl1.Controls.Add(this.simpleButton1);
            this.popupContainerControl1.Controls.Add(this.textEdit1);
            this.popupContainerControl1.Location = new System.Drawing.Point(372, 92);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(428, 148);
            this.popupContainerControl1.TabIndex = 1;
            // 
            // simpleButton2
            // 
            this.simpleButton2.ImageOptions.Image = global::BelteTix.Properties.Resources.cancel;
            this.simpleButton2.Location = new System.Drawing.Point(217, 80);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 2;
            this.simpleButton2.Text = "Kapat";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageOptions.Image = global::BelteTix.Properties.Resources.accept;
            this.simpleButton1.Location = new System.Drawing.Point(101, 80);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "Kaydet";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(45, 35);
            this.textEdit1.MenuManager = this.barManager1;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(343, 20);
            this.textEdit1.TabIndex = 0;
            this.textEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit1_KeyDown);
            // 
            // gc_Imports
            // 
            this.gc_Imports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Imports.Location = new System.Drawing.Point(2, 2);
            this.gc_Imports.MainView = this.gv_Imports;
            this.gc_Imports.MenuManager = this.barManager1;
            this.gc_Imports.Name = "gc_Imports";
            this.gc_Imports.Size = new System.Drawing.Size(911, 441);
            this.gc_Imports.TabIndex = 0;
            this.gc_Imports.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Imports});
            // 
            // gv_Imports
            // 
            this.gv_Imports.GridControl = this.gc_Imports;
            this.gv_Imports.Name = "gv_Imports";
            this.gv_Imports.OptionsBehavior.Editable = false;
            this.gv_Imports.OptionsView.ShowAutoFilterRow = true;
            this.gv_Imports.OptionsView.ShowFooter = true;
            this.gv_Imports.OptionsView.ShowGroupPanel = false;
            this.gv_Imports.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gv_Imports_KeyDown);
            this.gv_Imports.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gv_Imports_MouseDown);
            this.gv_Imports.DoubleClick += new System.EventHandler(this.gv_Imports_DoubleClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_CloseInvoice),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Excel";
            this.barButtonItem4.Id = 4;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // InvoiceIntegrations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1031, 551);
            this.Controls.Add(this.pc_Middle);
            this.Controls.Add(this.pc_Top);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "InvoiceIntegrations";
            this.Text = "Fatura Aktarım";
            this.Load += new System.EventHandler(this.InvoiceIntegrations_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pc_Top)).EndInit();
            this.pc_Top.ResumeLayout(false);
            this.pc_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sb_FilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pc_Middle)).EndInit();
            this.pc_Middle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pc_middleRight)).EndInit();
            this.pc_middleRight.ResumeLayout(false);
            this.pc_middleRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pc_MiddleLeft)).EndInit();
            this.pc_MiddleLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Imports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Imports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl pc_Middle;
        private DevExpress.XtraEditors.PanelControl pc_Top;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lc_filePath;
        private DevExpress.XtraEditors.ButtonEdit sb_FilePath;
        private DevExpress.XtraEditors.SimpleButton sb_Start;
        private DevExpress.XtraEditors.PanelControl pc_MiddleLeft;
        private DevExpress.XtraGrid.GridControl gc_Imports;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Imports;
        private DevExpress.XtraEditors.PanelControl pc_middleRight;
        private System.Windows.Forms.TreeView treeView1;
        private DevExpress.XtraBars.BarButtonItem bbi_CloseInvoice;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private System.Windows.Forms.TextBox tb_Preview;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
    }
}
