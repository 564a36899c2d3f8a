namespace BelteTix
{
    partial class TourEdit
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
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label6;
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject31 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions9 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject33 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject34 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject35 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject36 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions10 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject37 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject38 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject39 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject40 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TourEdit));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.tourDatesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tourBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.subRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tourPacketBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.supplierBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.lookUpEdit3 = new DevExpress.XtraEditors.LookUpEdit();
            this.tourTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.codeCaptionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.code3TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.code2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.code1TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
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
            this.yetkiKoduLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.authorityBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit15 = new DevExpress.XtraEditors.CheckEdit();
            this.calcEdit1 = new DevExpress.XtraEditors.CalcEdit();
            this.isPacketcheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit5 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit13 = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit3 = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit12 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.spinEdit4 = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit14 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit11 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit10 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit9 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit8 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit6 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit5 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit7 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.tourBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.babyBeginSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.childEndSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.childBeginSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.babyEndSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.CurrencylookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.BolgelercheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.pazartesiCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.pazarCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.saliCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.cumartesiCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.carsambaCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.cumaCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.persembeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.bitTarDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.basTarDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourDatesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourPacketBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.code3TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.code2TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.code1TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.code3LookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.code2LookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.code1LookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yetkiKoduLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authorityBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
            this.groupControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isPacketcheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.babyBeginSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.childEndSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.childBeginSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.babyEndSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrencylookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BolgelercheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pazartesiCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pazarCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saliCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cumartesiCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carsambaCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cumaCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.persembeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(133, 222);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(33, 13);
            label4.TabIndex = 163;
            label4.Text = "Free:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(355, 146);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(11, 13);
            label5.TabIndex = 10;
            label5.Text = "-";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(355, 167);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(11, 13);
            label6.TabIndex = 14;
            label6.Text = "-";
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
            this.barButtonItem4});
            this.barManager1.MaxItemId = 6;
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
            this.barButtonItem1.ImageOptions.Image = global::BelteTix.Properties.Resources.accept;
            this.barButtonItem1.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Vazgeç";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.ImageOptions.Image = global::BelteTix.Properties.Resources.cancel;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(696, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 522);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(696, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 522);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(696, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 522);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Tarih Sihirbazı";
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.ImageOptions.Image = global::BelteTix.Properties.Resources.wand;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Sil";
            this.barButtonItem4.Id = 4;
            this.barButtonItem4.ImageOptions.Image = global::BelteTix.Properties.Resources.delete;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // tourDatesBindingSource
            // 
            this.tourDatesBindingSource.DataMember = "TourDates";
            this.tourDatesBindingSource.DataSource = this.tourBindingSource;
            // 
            // tourBindingSource
            // 
            this.tourBindingSource.DataSource = typeof(BelteTix.Data.Tour);
            // 
            // subRegionBindingSource
            // 
            this.subRegionBindingSource.DataSource = typeof(BelteTix.Data.SubRegion);
            // 
            // tourPacketBindingSource
            // 
            this.tourPacketBindingSource.DataSource = typeof(BelteTix.Data.TourPacket);
            // 
            // supplierBindingSource
            // 
            this.supplierBindingSource.DataSource = typeof(BelteTix.Data.Supplier);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(52, 9);
            this.labelControl1.MinimumSize = new System.Drawing.Size(30, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(30, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Kodu:";
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "TourCode", true));
            this.textEdit1.Location = new System.Drawing.Point(87, 4);
            this.textEdit1.MenuManager = this.barManager1;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.MaxLength = 20;
            this.textEdit1.Size = new System.Drawing.Size(100, 20);
            this.textEdit1.TabIndex = 0;
            // 
            // lookUpEdit3
            // 
            this.lookUpEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "TourType", true));
            this.lookUpEdit3.Location = new System.Drawing.Point(87, 50);
            this.lookUpEdit3.MenuManager = this.barManager1;
            this.lookUpEdit3.Name = "lookUpEdit3";
            this.lookUpEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit3.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TourTypeCde", "Kodu", 81, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TourTypeName", "Adı", 89, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookUpEdit3.Properties.DataSource = this.tourTypeBindingSource;
            this.lookUpEdit3.Properties.DisplayMember = "TourTypeName";
            this.lookUpEdit3.Properties.NullText = "";
            this.lookUpEdit3.Properties.ValueMember = "RecId";
            this.lookUpEdit3.Size = new System.Drawing.Size(100, 20);
            this.lookUpEdit3.TabIndex = 2;
            // 
            // tourTypeBindingSource
            // 
            this.tourTypeBindingSource.DataSource = typeof(BelteTix.Data.TourType);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(36, 53);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(45, 13);
            this.labelControl7.TabIndex = 28;
            this.labelControl7.Text = "Tur Türü:";
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "TourName", true));
            this.textEdit2.Location = new System.Drawing.Point(87, 27);
            this.textEdit2.MenuManager = this.barManager1;
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.MaxLength = 50;
            this.textEdit2.Size = new System.Drawing.Size(311, 20);
            this.textEdit2.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(62, 30);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(19, 13);
            this.labelControl2.TabIndex = 52;
            this.labelControl2.Text = "Adı:";
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "Remark", true));
            this.textEdit3.Location = new System.Drawing.Point(87, 95);
            this.textEdit3.MenuManager = this.barManager1;
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.MaxLength = 750;
            this.textEdit3.Size = new System.Drawing.Size(311, 20);
            this.textEdit3.TabIndex = 4;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(36, 98);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(45, 13);
            this.labelControl3.TabIndex = 54;
            this.labelControl3.Text = "Açıklama:";
            // 
            // codeCaptionBindingSource
            // 
            this.codeCaptionBindingSource.DataSource = typeof(BelteTix.Data.CodeCaption);
            // 
            // codeDefaultsBindingSource
            // 
            this.codeDefaultsBindingSource.DataMember = "CodeDefaults";
            this.codeDefaultsBindingSource.DataSource = this.codeCaptionBindingSource;
            // 
            // codeCaptionBindingSource1
            // 
            this.codeCaptionBindingSource1.DataSource = typeof(BelteTix.Data.CodeCaption);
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
            // code3TextEdit
            // 
            this.code3TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "Code3", true));
            this.code3TextEdit.Location = new System.Drawing.Point(87, 165);
            this.code3TextEdit.MenuManager = this.barManager1;
            this.code3TextEdit.Name = "code3TextEdit";
            this.code3TextEdit.Properties.MaxLength = 20;
            this.code3TextEdit.Size = new System.Drawing.Size(100, 20);
            this.code3TextEdit.TabIndex = 9;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(50, 168);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(31, 13);
            this.labelControl5.TabIndex = 93;
            this.labelControl5.Text = "Kod 3:";
            // 
            // code2TextEdit
            // 
            this.code2TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "Code2", true));
            this.code2TextEdit.Location = new System.Drawing.Point(87, 141);
            this.code2TextEdit.MenuManager = this.barManager1;
            this.code2TextEdit.Name = "code2TextEdit";
            this.code2TextEdit.Properties.MaxLength = 20;
            this.code2TextEdit.Size = new System.Drawing.Size(100, 20);
            this.code2TextEdit.TabIndex = 7;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(50, 144);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(31, 13);
            this.labelControl4.TabIndex = 91;
            this.labelControl4.Text = "Kod 2:";
            // 
            // code1TextEdit
            // 
            this.code1TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "Code1", true));
            this.code1TextEdit.Location = new System.Drawing.Point(87, 118);
            this.code1TextEdit.MenuManager = this.barManager1;
            this.code1TextEdit.Name = "code1TextEdit";
            this.code1TextEdit.Properties.MaxLength = 20;
            this.code1TextEdit.Size = new System.Drawing.Size(100, 20);
            this.code1TextEdit.TabIndex = 5;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(50, 121);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(31, 13);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = "Kod 1:";
            // 
            // code3LookUpEdit
            // 
            this.code3LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "Code3", true));
            this.code3LookUpEdit.Location = new System.Drawing.Point(87, 165);
            this.code3LookUpEdit.MenuManager = this.barManager1;
            this.code3LookUpEdit.Name = "code3LookUpEdit";
            this.code3LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Temizle", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.code3LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource2;
            this.code3LookUpEdit.Properties.DisplayMember = "Remark";
            this.code3LookUpEdit.Properties.NullText = "";
            this.code3LookUpEdit.Properties.PopupView = this.gridView2;
            this.code3LookUpEdit.Properties.ValueMember = "Code";
            this.code3LookUpEdit.Size = new System.Drawing.Size(100, 20);
            this.code3LookUpEdit.TabIndex = 7;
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
            this.colRemark2.Caption = "Adı";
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
            this.code2LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "Code2", true));
            this.code2LookUpEdit.Location = new System.Drawing.Point(87, 141);
            this.code2LookUpEdit.MenuManager = this.barManager1;
            this.code2LookUpEdit.Name = "code2LookUpEdit";
            this.code2LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Temizle", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.code2LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource1;
            this.code2LookUpEdit.Properties.DisplayMember = "Remark";
            this.code2LookUpEdit.Properties.NullText = "";
            this.code2LookUpEdit.Properties.PopupView = this.gridView1;
            this.code2LookUpEdit.Properties.ValueMember = "Code";
            this.code2LookUpEdit.Size = new System.Drawing.Size(100, 20);
            this.code2LookUpEdit.TabIndex = 6;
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
            this.colRemark1.Caption = "Adı";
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
            this.code1LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "Code1", true));
            this.code1LookUpEdit.Location = new System.Drawing.Point(87, 118);
            this.code1LookUpEdit.MenuManager = this.barManager1;
            this.code1LookUpEdit.Name = "code1LookUpEdit";
            this.code1LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "Temizle", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.code1LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource;
            this.code1LookUpEdit.Properties.DisplayMember = "Remark";
            this.code1LookUpEdit.Properties.NullText = "";
            this.code1LookUpEdit.Properties.PopupView = this.gridLookUpEdit1View;
            this.code1LookUpEdit.Properties.ValueMember = "Code";
            this.code1LookUpEdit.Size = new System.Drawing.Size(100, 20);
            this.code1LookUpEdit.TabIndex = 5;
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
            this.colRemark.Caption = "Adı";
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
            // yetkiKoduLookUpEdit
            // 
            this.yetkiKoduLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "Authority", true));
            this.yetkiKoduLookUpEdit.Location = new System.Drawing.Point(112, 188);
            this.yetkiKoduLookUpEdit.MenuManager = this.barManager1;
            this.yetkiKoduLookUpEdit.Name = "yetkiKoduLookUpEdit";
            this.yetkiKoduLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.yetkiKoduLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kod", 48, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Açıklama", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.yetkiKoduLookUpEdit.Properties.DataSource = this.authorityBindingSource;
            this.yetkiKoduLookUpEdit.Properties.DisplayMember = "Remark";
            this.yetkiKoduLookUpEdit.Properties.NullText = "";
            this.yetkiKoduLookUpEdit.Properties.ValueMember = "RecId";
            this.yetkiKoduLookUpEdit.Size = new System.Drawing.Size(100, 20);
            this.yetkiKoduLookUpEdit.TabIndex = 8;
            // 
            // authorityBindingSource
            // 
            this.authorityBindingSource.DataSource = typeof(BelteTix.Data.Authority);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(52, 191);
            this.labelControl15.MinimumSize = new System.Drawing.Size(57, 0);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(57, 13);
            this.labelControl15.TabIndex = 143;
            this.labelControl15.Text = "Yetki Kodu:";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl1.Size = new System.Drawing.Size(696, 522);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.labelControl24);
            this.xtraTabPage1.Controls.Add(this.labelControl23);
            this.xtraTabPage1.Controls.Add(this.labelControl22);
            this.xtraTabPage1.Controls.Add(this.labelControl21);
            this.xtraTabPage1.Controls.Add(this.labelControl20);
            this.xtraTabPage1.Controls.Add(this.groupControl8);
            this.xtraTabPage1.Controls.Add(this.checkEdit14);
            this.xtraTabPage1.Controls.Add(this.checkEdit11);
            this.xtraTabPage1.Controls.Add(this.checkEdit10);
            this.xtraTabPage1.Controls.Add(this.checkEdit9);
            this.xtraTabPage1.Controls.Add(this.checkEdit8);
            this.xtraTabPage1.Controls.Add(this.checkEdit6);
            this.xtraTabPage1.Controls.Add(this.checkEdit5);
            this.xtraTabPage1.Controls.Add(this.checkEdit7);
            this.xtraTabPage1.Controls.Add(this.labelControl17);
            this.xtraTabPage1.Controls.Add(this.memoEdit1);
            this.xtraTabPage1.Controls.Add(this.labelControl13);
            this.xtraTabPage1.Controls.Add(this.labelControl12);
            this.xtraTabPage1.Controls.Add(this.spinEdit2);
            this.xtraTabPage1.Controls.Add(this.checkEdit4);
            this.xtraTabPage1.Controls.Add(this.checkEdit3);
            this.xtraTabPage1.Controls.Add(this.spinEdit1);
            this.xtraTabPage1.Controls.Add(label6);
            this.xtraTabPage1.Controls.Add(label5);
            this.xtraTabPage1.Controls.Add(this.checkEdit2);
            this.xtraTabPage1.Controls.Add(label4);
            this.xtraTabPage1.Controls.Add(this.checkEdit1);
            this.xtraTabPage1.Controls.Add(this.babyBeginSpinEdit);
            this.xtraTabPage1.Controls.Add(this.childEndSpinEdit);
            this.xtraTabPage1.Controls.Add(this.childBeginSpinEdit);
            this.xtraTabPage1.Controls.Add(this.babyEndSpinEdit);
            this.xtraTabPage1.Controls.Add(this.labelControl11);
            this.xtraTabPage1.Controls.Add(this.CurrencylookUpEdit);
            this.xtraTabPage1.Controls.Add(this.textEdit1);
            this.xtraTabPage1.Controls.Add(this.labelControl1);
            this.xtraTabPage1.Controls.Add(this.yetkiKoduLookUpEdit);
            this.xtraTabPage1.Controls.Add(this.labelControl7);
            this.xtraTabPage1.Controls.Add(this.labelControl15);
            this.xtraTabPage1.Controls.Add(this.lookUpEdit3);
            this.xtraTabPage1.Controls.Add(this.code3LookUpEdit);
            this.xtraTabPage1.Controls.Add(this.labelControl2);
            this.xtraTabPage1.Controls.Add(this.code2LookUpEdit);
            this.xtraTabPage1.Controls.Add(this.textEdit2);
            this.xtraTabPage1.Controls.Add(this.code1LookUpEdit);
            this.xtraTabPage1.Controls.Add(this.labelControl3);
            this.xtraTabPage1.Controls.Add(this.code3TextEdit);
            this.xtraTabPage1.Controls.Add(this.textEdit3);
            this.xtraTabPage1.Controls.Add(this.labelControl5);
            this.xtraTabPage1.Controls.Add(this.labelControl6);
            this.xtraTabPage1.Controls.Add(this.code2TextEdit);
            this.xtraTabPage1.Controls.Add(this.code1TextEdit);
            this.xtraTabPage1.Controls.Add(this.labelControl4);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(694, 497);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(284, 123);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(62, 13);
            this.labelControl23.TabIndex = 192;
            this.labelControl23.Text = "Yaş Tanımları";
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(223, 189);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(99, 13);
            this.labelControl22.TabIndex = 191;
            this.labelControl22.Text = "Ayak Bastı Yaş Sınırı:";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(252, 167);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(70, 13);
            this.labelControl21.TabIndex = 190;
            this.labelControl21.Text = "Çocuk:Baş/Bit:";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(252, 145);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(70, 13);
            this.labelControl20.TabIndex = 189;
            this.labelControl20.Text = "Bebek:Baş/Bit:";
            // 
            // groupControl8
            // 
            this.groupControl8.Appearance.Options.UseTextOptions = true;
            this.groupControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl8.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl8.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl8.Controls.Add(this.checkEdit15);
            this.groupControl8.Controls.Add(this.calcEdit1);
            this.groupControl8.Controls.Add(this.isPacketcheckEdit);
            this.groupControl8.Controls.Add(this.labelControl19);
            this.groupControl8.Controls.Add(this.spinEdit5);
            this.groupControl8.Controls.Add(this.labelControl18);
            this.groupControl8.Controls.Add(this.labelControl16);
            this.groupControl8.Controls.Add(this.checkEdit13);
            this.groupControl8.Controls.Add(this.spinEdit3);
            this.groupControl8.Controls.Add(this.checkEdit12);
            this.groupControl8.Controls.Add(this.labelControl14);
            this.groupControl8.Controls.Add(this.textEdit4);
            this.groupControl8.Controls.Add(this.spinEdit4);
            this.groupControl8.Location = new System.Drawing.Point(405, 5);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(279, 405);
            this.groupControl8.TabIndex = 182;
            this.groupControl8.Text = "Mobil Tur Satış";
            // 
            // checkEdit15
            // 
            this.checkEdit15.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "UseOffline", true));
            this.checkEdit15.Location = new System.Drawing.Point(152, 321);
            this.checkEdit15.MenuManager = this.barManager1;
            this.checkEdit15.Name = "checkEdit15";
            this.checkEdit15.Properties.Caption = "Offline satış";
            this.checkEdit15.Properties.DisplayValueChecked = "1";
            this.checkEdit15.Properties.DisplayValueGrayed = "0";
            this.checkEdit15.Properties.DisplayValueUnchecked = "0";
            this.checkEdit15.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit15.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit15.Properties.ValueGrayed = false;
            this.checkEdit15.Size = new System.Drawing.Size(95, 20);
            this.checkEdit15.TabIndex = 189;
            this.checkEdit15.Visible = false;
            // 
            // calcEdit1
            // 
            this.calcEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "CheckinDay", true));
            this.calcEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.calcEdit1.Location = new System.Drawing.Point(186, 150);
            this.calcEdit1.MenuManager = this.barManager1;
            this.calcEdit1.Name = "calcEdit1";
            this.calcEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.calcEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.calcEdit1.Properties.MaskSettings.Set("mask", "n0");
            this.calcEdit1.Size = new System.Drawing.Size(84, 20);
            this.calcEdit1.TabIndex = 187;
            // 
            // isPacketcheckEdit
            // 
            this.isPacketcheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "IsPacket", true));
            this.isPacketcheckEdit.Location = new System.Drawing.Point(192, 347);
            this.isPacketcheckEdit.MenuManager = this.barManager1;
            this.isPacketcheckEdit.Name = "isPacketcheckEdit";
            this.isPacketcheckEdit.Properties.Caption = "Paket:";
            this.isPacketcheckEdit.Properties.DisplayValueChecked = "1";
            this.isPacketcheckEdit.Properties.DisplayValueGrayed = "0";
            this.isPacketcheckEdit.Properties.DisplayValueUnchecked = "0";
            this.isPacketcheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.isPacketcheckEdit.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.isPacketcheckEdit.Properties.ValueChecked = ((short)(1));
            this.isPacketcheckEdit.Properties.ValueGrayed = ((short)(0));
            this.isPacketcheckEdit.Properties.ValueUnchecked = ((short)(0));
            this.isPacketcheckEdit.Size = new System.Drawing.Size(55, 20);
            this.isPacketcheckEdit.TabIndex = 172;
            this.isPacketcheckEdit.Visible = false;
            this.isPacketcheckEdit.CheckedChanged += new System.EventHandler(this.isPacketcheckEdit_CheckedChanged);
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(115, 153);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(55, 13);
            this.labelControl19.TabIndex = 186;
            this.labelControl19.Text = "Satış Günü:";
            // 
            // spinEdit5
            // 
            this.spinEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "InhousePercent", true));
            this.spinEdit5.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit5.Location = new System.Drawing.Point(186, 127);
            this.spinEdit5.MenuManager = this.barManager1;
            this.spinEdit5.Name = "spinEdit5";
            this.spinEdit5.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spinEdit5.Properties.MaskSettings.Set("mask", "n2");
            this.spinEdit5.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit5.Size = new System.Drawing.Size(84, 20);
            this.spinEdit5.TabIndex = 184;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(79, 130);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(91, 13);
            this.labelControl18.TabIndex = 183;
            this.labelControl18.Text = "Satış İndirim Oranı:";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(52, 54);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(128, 13);
            this.labelControl16.TabIndex = 179;
            this.labelControl16.Text = "Pos Maximum indirim oranı:";
            // 
            // checkEdit13
            // 
            this.checkEdit13.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "GuideCanGiveDiscount", true));
            this.checkEdit13.Location = new System.Drawing.Point(86, 26);
            this.checkEdit13.MenuManager = this.barManager1;
            this.checkEdit13.Name = "checkEdit13";
            this.checkEdit13.Properties.Caption = "Pos indirim Yapılabilsin:";
            this.checkEdit13.Properties.DisplayValueChecked = "1";
            this.checkEdit13.Properties.DisplayValueGrayed = "0";
            this.checkEdit13.Properties.DisplayValueUnchecked = "0";
            this.checkEdit13.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit13.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit13.Properties.ValueGrayed = false;
            this.checkEdit13.Size = new System.Drawing.Size(187, 20);
            this.checkEdit13.TabIndex = 181;
            // 
            // spinEdit3
            // 
            this.spinEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "CancelLimitTime", true));
            this.spinEdit3.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit3.Location = new System.Drawing.Point(186, 78);
            this.spinEdit3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.spinEdit3.MenuManager = this.barManager1;
            this.spinEdit3.Name = "spinEdit3";
            this.spinEdit3.Size = new System.Drawing.Size(84, 20);
            this.spinEdit3.TabIndex = 173;
            this.spinEdit3.EditValueChanged += new System.EventHandler(this.spinEdit3_EditValueChanged);
            // 
            // checkEdit12
            // 
            this.checkEdit12.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "GuideCanGiveExtraAmount", true));
            this.checkEdit12.Location = new System.Drawing.Point(63, 176);
            this.checkEdit12.MenuManager = this.barManager1;
            this.checkEdit12.Name = "checkEdit12";
            this.checkEdit12.Properties.Caption = "Pos Ek Fiyat Girilebilsin:";
            this.checkEdit12.Properties.DisplayValueChecked = "1";
            this.checkEdit12.Properties.DisplayValueGrayed = "0";
            this.checkEdit12.Properties.DisplayValueUnchecked = "0";
            this.checkEdit12.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit12.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit12.Properties.ValueGrayed = false;
            this.checkEdit12.Size = new System.Drawing.Size(210, 20);
            this.checkEdit12.TabIndex = 180;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(25, 81);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(155, 13);
            this.labelControl14.TabIndex = 174;
            this.labelControl14.Text = "Tur Satış Bilet İptal Süresi(saat):";
            // 
            // textEdit4
            // 
            this.textEdit4.Location = new System.Drawing.Point(186, 102);
            this.textEdit4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit4.MenuManager = this.barManager1;
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.ReadOnly = true;
            this.textEdit4.Size = new System.Drawing.Size(84, 20);
            this.textEdit4.TabIndex = 175;
            // 
            // spinEdit4
            // 
            this.spinEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "GuideMaxPosDiscountRate", true));
            this.spinEdit4.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit4.Location = new System.Drawing.Point(186, 51);
            this.spinEdit4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.spinEdit4.MenuManager = this.barManager1;
            this.spinEdit4.Name = "spinEdit4";
            this.spinEdit4.Properties.Mask.EditMask = "d";
            this.spinEdit4.Size = new System.Drawing.Size(84, 20);
            this.spinEdit4.TabIndex = 178;
            // 
            // checkEdit14
            // 
            this.checkEdit14.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "HashCustomer", true));
            this.checkEdit14.Location = new System.Drawing.Point(246, 390);
            this.checkEdit14.MenuManager = this.barManager1;
            this.checkEdit14.Name = "checkEdit14";
            this.checkEdit14.Properties.Caption = "Müşteri ismini kaydetme:";
            this.checkEdit14.Properties.DisplayValueChecked = "1";
            this.checkEdit14.Properties.DisplayValueGrayed = "0";
            this.checkEdit14.Properties.DisplayValueUnchecked = "0";
            this.checkEdit14.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit14.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit14.Properties.ValueGrayed = false;
            this.checkEdit14.Size = new System.Drawing.Size(143, 20);
            this.checkEdit14.TabIndex = 188;
            // 
            // checkEdit11
            // 
            this.checkEdit11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "Passive", true));
            this.checkEdit11.Location = new System.Drawing.Point(136, 309);
            this.checkEdit11.MenuManager = this.barManager1;
            this.checkEdit11.Name = "checkEdit11";
            this.checkEdit11.Properties.Caption = "Pasif:";
            this.checkEdit11.Properties.DisplayValueChecked = "1";
            this.checkEdit11.Properties.DisplayValueGrayed = "0";
            this.checkEdit11.Properties.DisplayValueUnchecked = "0";
            this.checkEdit11.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit11.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit11.Properties.ValueGrayed = false;
            this.checkEdit11.Size = new System.Drawing.Size(54, 20);
            this.checkEdit11.TabIndex = 177;
            // 
            // checkEdit10
            // 
            this.checkEdit10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "IsSupplierChangeTicket", true));
            this.checkEdit10.Location = new System.Drawing.Point(199, 364);
            this.checkEdit10.MenuManager = this.barManager1;
            this.checkEdit10.Name = "checkEdit10";
            this.checkEdit10.Properties.Caption = "Esnaf Modulünde Bilete Müdahale:";
            this.checkEdit10.Properties.DisplayValueChecked = "1";
            this.checkEdit10.Properties.DisplayValueGrayed = "0";
            this.checkEdit10.Properties.DisplayValueUnchecked = "0";
            this.checkEdit10.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit10.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit10.Properties.ValueGrayed = false;
            this.checkEdit10.Size = new System.Drawing.Size(190, 20);
            this.checkEdit10.TabIndex = 176;
            // 
            // checkEdit9
            // 
            this.checkEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "ChangeOnlyFreeTour", true));
            this.checkEdit9.Location = new System.Drawing.Point(221, 312);
            this.checkEdit9.MenuManager = this.barManager1;
            this.checkEdit9.Name = "checkEdit9";
            this.checkEdit9.Properties.Caption = "Yalnız Free Turlar Değiştirilsin:";
            this.checkEdit9.Properties.DisplayValueChecked = "1";
            this.checkEdit9.Properties.DisplayValueGrayed = "0";
            this.checkEdit9.Properties.DisplayValueUnchecked = "0";
            this.checkEdit9.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit9.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit9.Properties.ValueChecked = ((byte)(1));
            this.checkEdit9.Properties.ValueGrayed = ((byte)(0));
            this.checkEdit9.Properties.ValueUnchecked = ((byte)(0));
            this.checkEdit9.Size = new System.Drawing.Size(168, 20);
            this.checkEdit9.TabIndex = 19;
            // 
            // checkEdit8
            // 
            this.checkEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "PersonBasedCalc", true));
            this.checkEdit8.Location = new System.Drawing.Point(234, 338);
            this.checkEdit8.MenuManager = this.barManager1;
            this.checkEdit8.Name = "checkEdit8";
            this.checkEdit8.Properties.Caption = "Fiyat Kişi Bazlı Hesaplansın:";
            this.checkEdit8.Properties.DisplayValueChecked = "1";
            this.checkEdit8.Properties.DisplayValueGrayed = "0";
            this.checkEdit8.Properties.DisplayValueUnchecked = "0";
            this.checkEdit8.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit8.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit8.Properties.ValueChecked = ((byte)(1));
            this.checkEdit8.Properties.ValueGrayed = ((byte)(0));
            this.checkEdit8.Properties.ValueUnchecked = ((byte)(0));
            this.checkEdit8.Size = new System.Drawing.Size(155, 20);
            this.checkEdit8.TabIndex = 20;
            // 
            // checkEdit6
            // 
            this.checkEdit6.Location = new System.Drawing.Point(228, 286);
            this.checkEdit6.MenuManager = this.barManager1;
            this.checkEdit6.Name = "checkEdit6";
            this.checkEdit6.Properties.Caption = "Tur Ve Bölge Değiştirilebilsin:";
            this.checkEdit6.Properties.DisplayValueChecked = "1";
            this.checkEdit6.Properties.DisplayValueGrayed = "0";
            this.checkEdit6.Properties.DisplayValueUnchecked = "0";
            this.checkEdit6.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit6.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit6.Properties.ValueChecked = ((short)(1));
            this.checkEdit6.Properties.ValueGrayed = ((short)(0));
            this.checkEdit6.Properties.ValueUnchecked = ((short)(0));
            this.checkEdit6.Size = new System.Drawing.Size(161, 20);
            this.checkEdit6.TabIndex = 18;
            this.checkEdit6.CheckedChanged += new System.EventHandler(this.checkEdit6_CheckedChanged);
            // 
            // checkEdit5
            // 
            this.checkEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "FreeIntervention", true));
            this.checkEdit5.Location = new System.Drawing.Point(87, 283);
            this.checkEdit5.MenuManager = this.barManager1;
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Properties.Caption = "Free Müdahele:";
            this.checkEdit5.Properties.DisplayValueChecked = "1";
            this.checkEdit5.Properties.DisplayValueGrayed = "0";
            this.checkEdit5.Properties.DisplayValueUnchecked = "0";
            this.checkEdit5.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.checkEdit5.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit5.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit5.Properties.ValueChecked = ((byte)(1));
            this.checkEdit5.Properties.ValueGrayed = ((byte)(0));
            this.checkEdit5.Properties.ValueUnchecked = ((byte)(0));
            this.checkEdit5.Size = new System.Drawing.Size(103, 20);
            this.checkEdit5.TabIndex = 12;
            // 
            // checkEdit7
            // 
            this.checkEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "IsLocal", true));
            this.checkEdit7.Location = new System.Drawing.Point(371, 264);
            this.checkEdit7.MenuManager = this.barManager1;
            this.checkEdit7.Name = "checkEdit7";
            this.checkEdit7.Properties.Caption = "";
            this.checkEdit7.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit7.Properties.ValueChecked = ((byte)(1));
            this.checkEdit7.Properties.ValueGrayed = ((byte)(0));
            this.checkEdit7.Properties.ValueUnchecked = ((byte)(0));
            this.checkEdit7.Size = new System.Drawing.Size(18, 20);
            this.checkEdit7.TabIndex = 17;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(327, 267);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(38, 13);
            this.labelControl17.TabIndex = 16;
            this.labelControl17.Text = "Yurt İçi:";
            this.labelControl17.Click += new System.EventHandler(this.labelControl17_Click);
            // 
            // memoEdit1
            // 
            this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "TicketText", true));
            this.memoEdit1.Location = new System.Drawing.Point(62, 417);
            this.memoEdit1.MenuManager = this.barManager1;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(613, 78);
            this.memoEdit1.TabIndex = 21;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(62, 401);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(75, 13);
            this.labelControl13.TabIndex = 22;
            this.labelControl13.Text = "Bilet Açıklaması:";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(260, 211);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(62, 13);
            this.labelControl12.TabIndex = 171;
            this.labelControl12.Text = "Alt Yaş Sınırı:";
            // 
            // spinEdit2
            // 
            this.spinEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "MinimumAge", true));
            this.spinEdit2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit2.Location = new System.Drawing.Point(332, 208);
            this.spinEdit2.MenuManager = this.barManager1;
            this.spinEdit2.Name = "spinEdit2";
            this.spinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.spinEdit2.Properties.Mask.EditMask = "n0";
            this.spinEdit2.Size = new System.Drawing.Size(21, 20);
            this.spinEdit2.TabIndex = 15;
            // 
            // checkEdit4
            // 
            this.checkEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "ShopNecessary", true));
            this.checkEdit4.Location = new System.Drawing.Point(78, 238);
            this.checkEdit4.MenuManager = this.barManager1;
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.Caption = "Mağaza Zorunlu:";
            this.checkEdit4.Properties.DisplayValueChecked = "1";
            this.checkEdit4.Properties.DisplayValueGrayed = "0";
            this.checkEdit4.Properties.DisplayValueUnchecked = "0";
            this.checkEdit4.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.checkEdit4.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit4.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit4.Properties.ValueChecked = 1;
            this.checkEdit4.Properties.ValueGrayed = 0;
            this.checkEdit4.Properties.ValueUnchecked = 0;
            this.checkEdit4.Size = new System.Drawing.Size(112, 20);
            this.checkEdit4.TabIndex = 10;
            // 
            // checkEdit3
            // 
            this.checkEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "SupplierNecessary", true));
            this.checkEdit3.Location = new System.Drawing.Point(88, 260);
            this.checkEdit3.MenuManager = this.barManager1;
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = "Esnaf Zorunlu:";
            this.checkEdit3.Properties.DisplayValueChecked = "1";
            this.checkEdit3.Properties.DisplayValueGrayed = "0";
            this.checkEdit3.Properties.DisplayValueUnchecked = "0";
            this.checkEdit3.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.checkEdit3.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit3.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit3.Properties.ValueChecked = 1;
            this.checkEdit3.Properties.ValueGrayed = 0;
            this.checkEdit3.Properties.ValueUnchecked = 0;
            this.checkEdit3.Size = new System.Drawing.Size(102, 20);
            this.checkEdit3.TabIndex = 11;
            // 
            // spinEdit1
            // 
            this.spinEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "ShoppingAge", true));
            this.spinEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit1.Location = new System.Drawing.Point(332, 186);
            this.spinEdit1.MenuManager = this.barManager1;
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.spinEdit1.Properties.Mask.EditMask = "n0";
            this.spinEdit1.Size = new System.Drawing.Size(21, 20);
            this.spinEdit1.TabIndex = 14;
            // 
            // checkEdit2
            // 
            this.checkEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource1, "Free", true));
            this.checkEdit2.Location = new System.Drawing.Point(172, 218);
            this.checkEdit2.MenuManager = this.barManager1;
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "";
            this.checkEdit2.Properties.DisplayValueChecked = "1";
            this.checkEdit2.Properties.DisplayValueGrayed = "0";
            this.checkEdit2.Properties.DisplayValueUnchecked = "0";
            this.checkEdit2.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit2.Properties.ValueChecked = 1;
            this.checkEdit2.Properties.ValueGrayed = 0;
            this.checkEdit2.Properties.ValueUnchecked = 0;
            this.checkEdit2.Size = new System.Drawing.Size(21, 20);
            this.checkEdit2.TabIndex = 9;
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged_1);
            // 
            // tourBindingSource1
            // 
            this.tourBindingSource1.DataSource = typeof(BelteTix.Data.Tour);
            // 
            // checkEdit1
            // 
            this.checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource1, "LockPax", true));
            this.checkEdit1.Location = new System.Drawing.Point(371, 242);
            this.checkEdit1.MenuManager = this.barManager1;
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "";
            this.checkEdit1.Properties.DisplayValueChecked = "1";
            this.checkEdit1.Properties.DisplayValueGrayed = "0";
            this.checkEdit1.Properties.DisplayValueUnchecked = "0";
            this.checkEdit1.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit1.Properties.ValueChecked = 1;
            this.checkEdit1.Properties.ValueGrayed = 0;
            this.checkEdit1.Properties.ValueUnchecked = 0;
            this.checkEdit1.Size = new System.Drawing.Size(22, 20);
            this.checkEdit1.TabIndex = 9;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.lockPaxSpinEdit_CheckedChanged);
            // 
            // babyBeginSpinEdit
            // 
            this.babyBeginSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "BabyBegin", true));
            this.babyBeginSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.babyBeginSpinEdit.Location = new System.Drawing.Point(332, 142);
            this.babyBeginSpinEdit.MenuManager = this.barManager1;
            this.babyBeginSpinEdit.Name = "babyBeginSpinEdit";
            this.babyBeginSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.babyBeginSpinEdit.Properties.Mask.EditMask = "n0";
            this.babyBeginSpinEdit.Size = new System.Drawing.Size(21, 20);
            this.babyBeginSpinEdit.TabIndex = 10;
            this.babyBeginSpinEdit.Leave += new System.EventHandler(this.babyBeginSpinEdit_Leave);
            // 
            // childEndSpinEdit
            // 
            this.childEndSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "ChildEnd", true));
            this.childEndSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.childEndSpinEdit.Location = new System.Drawing.Point(366, 165);
            this.childEndSpinEdit.MenuManager = this.barManager1;
            this.childEndSpinEdit.Name = "childEndSpinEdit";
            this.childEndSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.childEndSpinEdit.Properties.Mask.EditMask = "n0";
            this.childEndSpinEdit.Size = new System.Drawing.Size(21, 20);
            this.childEndSpinEdit.TabIndex = 13;
            // 
            // childBeginSpinEdit
            // 
            this.childBeginSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "ChildBegin", true));
            this.childBeginSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.childBeginSpinEdit.Location = new System.Drawing.Point(332, 164);
            this.childBeginSpinEdit.MenuManager = this.barManager1;
            this.childBeginSpinEdit.Name = "childBeginSpinEdit";
            this.childBeginSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, editorButtonImageOptions9, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject33, serializableAppearanceObject34, serializableAppearanceObject35, serializableAppearanceObject36, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.childBeginSpinEdit.Properties.Mask.EditMask = "n0";
            this.childBeginSpinEdit.Size = new System.Drawing.Size(21, 20);
            this.childBeginSpinEdit.TabIndex = 12;
            this.childBeginSpinEdit.Leave += new System.EventHandler(this.childBeginSpinEdit_Leave_1);
            // 
            // babyEndSpinEdit
            // 
            this.babyEndSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "BabyEnd", true));
            this.babyEndSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.babyEndSpinEdit.Location = new System.Drawing.Point(366, 143);
            this.babyEndSpinEdit.MenuManager = this.barManager1;
            this.babyEndSpinEdit.Name = "babyEndSpinEdit";
            this.babyEndSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, editorButtonImageOptions10, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject37, serializableAppearanceObject38, serializableAppearanceObject39, serializableAppearanceObject40, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.babyEndSpinEdit.Properties.Mask.EditMask = "n0";
            this.babyEndSpinEdit.Size = new System.Drawing.Size(21, 20);
            this.babyEndSpinEdit.TabIndex = 11;
            this.babyEndSpinEdit.Leave += new System.EventHandler(this.babyEndSpinEdit_Leave);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(26, 75);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(55, 13);
            this.labelControl11.TabIndex = 150;
            this.labelControl11.Text = "Döviz Cinsi:";
            // 
            // CurrencylookUpEdit
            // 
            this.CurrencylookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourBindingSource, "Currency", true));
            this.CurrencylookUpEdit.Location = new System.Drawing.Point(87, 72);
            this.CurrencylookUpEdit.MenuManager = this.barManager1;
            this.CurrencylookUpEdit.Name = "CurrencylookUpEdit";
            this.CurrencylookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CurrencylookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurencyCode", "Döviz Cinsi", 78, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurrencyName", "Adı", 84, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.CurrencylookUpEdit.Properties.DataSource = this.currencyBindingSource;
            this.CurrencylookUpEdit.Properties.DisplayMember = "CurencyCode";
            this.CurrencylookUpEdit.Properties.NullText = "";
            this.CurrencylookUpEdit.Properties.ValueMember = "RecId";
            this.CurrencylookUpEdit.Size = new System.Drawing.Size(100, 20);
            this.CurrencylookUpEdit.TabIndex = 3;
            // 
            // currencyBindingSource
            // 
            this.currencyBindingSource.DataSource = typeof(BelteTix.Data.Currency);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.simpleButton3);
            this.xtraTabPage2.Controls.Add(this.BolgelercheckedComboBoxEdit);
            this.xtraTabPage2.Controls.Add(this.pazartesiCheckEdit);
            this.xtraTabPage2.Controls.Add(this.pazarCheckEdit);
            this.xtraTabPage2.Controls.Add(this.saliCheckEdit);
            this.xtraTabPage2.Controls.Add(this.simpleButton2);
            this.xtraTabPage2.Controls.Add(this.cumartesiCheckEdit);
            this.xtraTabPage2.Controls.Add(this.simpleButton1);
            this.xtraTabPage2.Controls.Add(this.carsambaCheckEdit);
            this.xtraTabPage2.Controls.Add(this.cumaCheckEdit);
            this.xtraTabPage2.Controls.Add(this.labelControl10);
            this.xtraTabPage2.Controls.Add(this.persembeCheckEdit);
            this.xtraTabPage2.Controls.Add(this.bitTarDateEdit);
            this.xtraTabPage2.Controls.Add(this.labelControl9);
            this.xtraTabPage2.Controls.Add(this.basTarDateEdit);
            this.xtraTabPage2.Controls.Add(this.labelControl8);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(694, 497);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // simpleButton3
            // 
            this.simpleButton3.ImageOptions.Image = global::BelteTix.Properties.Resources.delete;
            this.simpleButton3.Location = new System.Drawing.Point(166, 89);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(23, 23);
            this.simpleButton3.TabIndex = 16;
            this.simpleButton3.ToolTip = "Kayıtları Sil";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // BolgelercheckedComboBoxEdit
            // 
            this.BolgelercheckedComboBoxEdit.Location = new System.Drawing.Point(116, 63);
            this.BolgelercheckedComboBoxEdit.MenuManager = this.barManager1;
            this.BolgelercheckedComboBoxEdit.Name = "BolgelercheckedComboBoxEdit";
            this.BolgelercheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BolgelercheckedComboBoxEdit.Size = new System.Drawing.Size(100, 20);
            this.BolgelercheckedComboBoxEdit.TabIndex = 15;
            // 
            // pazartesiCheckEdit
            // 
            this.pazartesiCheckEdit.EditValue = true;
            this.pazartesiCheckEdit.Location = new System.Drawing.Point(278, 8);
            this.pazartesiCheckEdit.MenuManager = this.barManager1;
            this.pazartesiCheckEdit.Name = "pazartesiCheckEdit";
            this.pazartesiCheckEdit.Properties.Caption = "Pazartesi";
            this.pazartesiCheckEdit.Size = new System.Drawing.Size(75, 20);
            this.pazartesiCheckEdit.TabIndex = 8;
            // 
            // pazarCheckEdit
            // 
            this.pazarCheckEdit.EditValue = true;
            this.pazarCheckEdit.Location = new System.Drawing.Point(278, 158);
            this.pazarCheckEdit.MenuManager = this.barManager1;
            this.pazarCheckEdit.Name = "pazarCheckEdit";
            this.pazarCheckEdit.Properties.Caption = "Pazar";
            this.pazarCheckEdit.Size = new System.Drawing.Size(75, 20);
            this.pazarCheckEdit.TabIndex = 14;
            // 
            // saliCheckEdit
            // 
            this.saliCheckEdit.EditValue = true;
            this.saliCheckEdit.Location = new System.Drawing.Point(278, 33);
            this.saliCheckEdit.MenuManager = this.barManager1;
            this.saliCheckEdit.Name = "saliCheckEdit";
            this.saliCheckEdit.Properties.Caption = "Salı";
            this.saliCheckEdit.Size = new System.Drawing.Size(75, 20);
            this.saliCheckEdit.TabIndex = 9;
            // 
            // simpleButton2
            // 
            this.simpleButton2.ImageOptions.Image = global::BelteTix.Properties.Resources.cancel;
            this.simpleButton2.Location = new System.Drawing.Point(193, 89);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(23, 23);
            this.simpleButton2.TabIndex = 7;
            this.simpleButton2.ToolTip = "Vazgeç";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // cumartesiCheckEdit
            // 
            this.cumartesiCheckEdit.EditValue = true;
            this.cumartesiCheckEdit.Location = new System.Drawing.Point(278, 133);
            this.cumartesiCheckEdit.MenuManager = this.barManager1;
            this.cumartesiCheckEdit.Name = "cumartesiCheckEdit";
            this.cumartesiCheckEdit.Properties.Caption = "Cumartesi";
            this.cumartesiCheckEdit.Size = new System.Drawing.Size(75, 20);
            this.cumartesiCheckEdit.TabIndex = 13;
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageOptions.Image = global::BelteTix.Properties.Resources.accept;
            this.simpleButton1.Location = new System.Drawing.Point(139, 89);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(23, 23);
            this.simpleButton1.TabIndex = 6;
            this.simpleButton1.ToolTip = "Kayıtları Yarat";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // carsambaCheckEdit
            // 
            this.carsambaCheckEdit.EditValue = true;
            this.carsambaCheckEdit.Location = new System.Drawing.Point(278, 58);
            this.carsambaCheckEdit.MenuManager = this.barManager1;
            this.carsambaCheckEdit.Name = "carsambaCheckEdit";
            this.carsambaCheckEdit.Properties.Caption = "Çarşamba";
            this.carsambaCheckEdit.Size = new System.Drawing.Size(75, 20);
            this.carsambaCheckEdit.TabIndex = 10;
            // 
            // cumaCheckEdit
            // 
            this.cumaCheckEdit.EditValue = true;
            this.cumaCheckEdit.Location = new System.Drawing.Point(278, 108);
            this.cumaCheckEdit.MenuManager = this.barManager1;
            this.cumaCheckEdit.Name = "cumaCheckEdit";
            this.cumaCheckEdit.Properties.Caption = "Cuma";
            this.cumaCheckEdit.Size = new System.Drawing.Size(75, 20);
            this.cumaCheckEdit.TabIndex = 12;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(75, 66);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(30, 13);
            this.labelControl10.TabIndex = 4;
            this.labelControl10.Text = "Bölge:";
            // 
            // persembeCheckEdit
            // 
            this.persembeCheckEdit.EditValue = true;
            this.persembeCheckEdit.Location = new System.Drawing.Point(278, 83);
            this.persembeCheckEdit.MenuManager = this.barManager1;
            this.persembeCheckEdit.Name = "persembeCheckEdit";
            this.persembeCheckEdit.Properties.Caption = "Perşembe";
            this.persembeCheckEdit.Size = new System.Drawing.Size(75, 20);
            this.persembeCheckEdit.TabIndex = 11;
            // 
            // bitTarDateEdit
            // 
            this.bitTarDateEdit.EditValue = null;
            this.bitTarDateEdit.Location = new System.Drawing.Point(116, 37);
            this.bitTarDateEdit.MenuManager = this.barManager1;
            this.bitTarDateEdit.Name = "bitTarDateEdit";
            this.bitTarDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bitTarDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bitTarDateEdit.Size = new System.Drawing.Size(100, 20);
            this.bitTarDateEdit.TabIndex = 3;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(58, 40);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(52, 13);
            this.labelControl9.TabIndex = 2;
            this.labelControl9.Text = "Bitiş Tarihi:";
            // 
            // basTarDateEdit
            // 
            this.basTarDateEdit.EditValue = null;
            this.basTarDateEdit.Location = new System.Drawing.Point(116, 11);
            this.basTarDateEdit.MenuManager = this.barManager1;
            this.basTarDateEdit.Name = "basTarDateEdit";
            this.basTarDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.basTarDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.basTarDateEdit.Size = new System.Drawing.Size(100, 20);
            this.basTarDateEdit.TabIndex = 1;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(33, 14);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(77, 13);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "Başlangıç Tarihi:";
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(247, 245);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(118, 13);
            this.labelControl24.TabIndex = 193;
            this.labelControl24.Text = "Satışta Pax\'lar Kilitlensin:";
            // 
            // TourEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 548);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("TourEdit.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TourEdit";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tur";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserEdit_FormClosing);
            this.Load += new System.EventHandler(this.TourEdit_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserEdit_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourDatesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourPacketBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code3TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code2TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code1TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code3LookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code2LookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code1LookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yetkiKoduLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authorityBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
            this.groupControl8.ResumeLayout(false);
            this.groupControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isPacketcheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.babyBeginSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.childEndSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.childBeginSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.babyEndSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrencylookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BolgelercheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pazartesiCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pazarCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saliCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cumartesiCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carsambaCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cumaCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.persembeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties)).EndInit();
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
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.BindingSource tourBindingSource;
        private System.Windows.Forms.BindingSource tourTypeBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private DevExpress.XtraEditors.TextEdit code3TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit code2TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit code1TextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl6;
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
        private DevExpress.XtraEditors.LookUpEdit yetkiKoduLookUpEdit;
        private System.Windows.Forms.BindingSource authorityBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.BindingSource tourDatesBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.DateEdit bitTarDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.DateEdit basTarDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.CheckEdit pazarCheckEdit;
        private DevExpress.XtraEditors.CheckEdit cumartesiCheckEdit;
        private DevExpress.XtraEditors.CheckEdit cumaCheckEdit;
        private DevExpress.XtraEditors.CheckEdit persembeCheckEdit;
        private DevExpress.XtraEditors.CheckEdit carsambaCheckEdit;
        private DevExpress.XtraEditors.CheckEdit saliCheckEdit;
        private DevExpress.XtraEditors.CheckEdit pazartesiCheckEdit;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LookUpEdit CurrencylookUpEdit;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraEditors.CheckedComboBoxEdit BolgelercheckedComboBoxEdit;
        private System.Windows.Forms.BindingSource tourPacketBindingSource;
        private System.Windows.Forms.BindingSource supplierBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraEditors.SpinEdit childEndSpinEdit;
        private DevExpress.XtraEditors.SpinEdit childBeginSpinEdit;
        private DevExpress.XtraEditors.SpinEdit babyEndSpinEdit;
        private DevExpress.XtraEditors.SpinEdit babyBeginSpinEdit;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private System.Windows.Forms.BindingSource tourBindingSource1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.CheckEdit checkEdit6;
        private DevExpress.XtraEditors.CheckEdit checkEdit8;
        private DevExpress.XtraEditors.CheckEdit checkEdit9;
        private DevExpress.XtraEditors.CheckEdit isPacketcheckEdit;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SpinEdit spinEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit10;
        private DevExpress.XtraEditors.CheckEdit checkEdit11;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SpinEdit spinEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit13;
        private DevExpress.XtraEditors.CheckEdit checkEdit12;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.SpinEdit spinEdit5;
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit14;
        private DevExpress.XtraEditors.CheckEdit checkEdit15;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl24;
    }
}
