namespace BelteTix
{
    partial class TourManagementWizard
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
            this.subRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.BolgelercheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pazartesiCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pazarCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saliCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cumartesiCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carsambaCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cumaCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.persembeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton3
            // 
            this.simpleButton3.Image = global::BelteTix.Properties.Resources.delete;
            this.simpleButton3.Location = new System.Drawing.Point(194, 143);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(23, 23);
            this.simpleButton3.TabIndex = 32;
            this.simpleButton3.ToolTip = "Kayıtları Sil";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // BolgelercheckedComboBoxEdit
            // 
            this.BolgelercheckedComboBoxEdit.EditValue = "";
            this.BolgelercheckedComboBoxEdit.Location = new System.Drawing.Point(144, 117);
            this.BolgelercheckedComboBoxEdit.Name = "BolgelercheckedComboBoxEdit";
            this.BolgelercheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BolgelercheckedComboBoxEdit.Size = new System.Drawing.Size(100, 20);
            this.BolgelercheckedComboBoxEdit.TabIndex = 31;
            // 
            // pazartesiCheckEdit
            // 
            this.pazartesiCheckEdit.EditValue = true;
            this.pazartesiCheckEdit.Location = new System.Drawing.Point(306, 62);
            this.pazartesiCheckEdit.Name = "pazartesiCheckEdit";
            this.pazartesiCheckEdit.Properties.Caption = "Pazartesi";
            this.pazartesiCheckEdit.Size = new System.Drawing.Size(75, 19);
            this.pazartesiCheckEdit.TabIndex = 24;
            // 
            // pazarCheckEdit
            // 
            this.pazarCheckEdit.EditValue = true;
            this.pazarCheckEdit.Location = new System.Drawing.Point(306, 212);
            this.pazarCheckEdit.Name = "pazarCheckEdit";
            this.pazarCheckEdit.Properties.Caption = "Pazar";
            this.pazarCheckEdit.Size = new System.Drawing.Size(75, 19);
            this.pazarCheckEdit.TabIndex = 30;
            // 
            // saliCheckEdit
            // 
            this.saliCheckEdit.EditValue = true;
            this.saliCheckEdit.Location = new System.Drawing.Point(306, 87);
            this.saliCheckEdit.Name = "saliCheckEdit";
            this.saliCheckEdit.Properties.Caption = "Salı";
            this.saliCheckEdit.Size = new System.Drawing.Size(75, 19);
            this.saliCheckEdit.TabIndex = 25;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Image = global::BelteTix.Properties.Resources.cancel;
            this.simpleButton2.Location = new System.Drawing.Point(221, 143);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(23, 23);
            this.simpleButton2.TabIndex = 23;
            this.simpleButton2.ToolTip = "Vazgeç";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // cumartesiCheckEdit
            // 
            this.cumartesiCheckEdit.EditValue = true;
            this.cumartesiCheckEdit.Location = new System.Drawing.Point(306, 187);
            this.cumartesiCheckEdit.Name = "cumartesiCheckEdit";
            this.cumartesiCheckEdit.Properties.Caption = "Cumartesi";
            this.cumartesiCheckEdit.Size = new System.Drawing.Size(75, 19);
            this.cumartesiCheckEdit.TabIndex = 29;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Image = global::BelteTix.Properties.Resources.accept;
            this.simpleButton1.Location = new System.Drawing.Point(167, 143);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(23, 23);
            this.simpleButton1.TabIndex = 22;
            this.simpleButton1.ToolTip = "Kayıtları Yarat";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // carsambaCheckEdit
            // 
            this.carsambaCheckEdit.EditValue = true;
            this.carsambaCheckEdit.Location = new System.Drawing.Point(306, 112);
            this.carsambaCheckEdit.Name = "carsambaCheckEdit";
            this.carsambaCheckEdit.Properties.Caption = "Çarşamba";
            this.carsambaCheckEdit.Size = new System.Drawing.Size(75, 19);
            this.carsambaCheckEdit.TabIndex = 26;
            // 
            // cumaCheckEdit
            // 
            this.cumaCheckEdit.EditValue = true;
            this.cumaCheckEdit.Location = new System.Drawing.Point(306, 162);
            this.cumaCheckEdit.Name = "cumaCheckEdit";
            this.cumaCheckEdit.Properties.Caption = "Cuma";
            this.cumaCheckEdit.Size = new System.Drawing.Size(75, 19);
            this.cumaCheckEdit.TabIndex = 28;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(103, 120);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(30, 13);
            this.labelControl10.TabIndex = 21;
            this.labelControl10.Text = "Bölge:";
            // 
            // persembeCheckEdit
            // 
            this.persembeCheckEdit.EditValue = true;
            this.persembeCheckEdit.Location = new System.Drawing.Point(306, 137);
            this.persembeCheckEdit.Name = "persembeCheckEdit";
            this.persembeCheckEdit.Properties.Caption = "Perşembe";
            this.persembeCheckEdit.Size = new System.Drawing.Size(75, 19);
            this.persembeCheckEdit.TabIndex = 27;
            // 
            // bitTarDateEdit
            // 
            this.bitTarDateEdit.EditValue = null;
            this.bitTarDateEdit.Location = new System.Drawing.Point(144, 91);
            this.bitTarDateEdit.Name = "bitTarDateEdit";
            this.bitTarDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bitTarDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bitTarDateEdit.Size = new System.Drawing.Size(100, 20);
            this.bitTarDateEdit.TabIndex = 20;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(86, 94);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(52, 13);
            this.labelControl9.TabIndex = 19;
            this.labelControl9.Text = "Bitiş Tarihi:";
            // 
            // basTarDateEdit
            // 
            this.basTarDateEdit.EditValue = null;
            this.basTarDateEdit.Location = new System.Drawing.Point(144, 65);
            this.basTarDateEdit.Name = "basTarDateEdit";
            this.basTarDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.basTarDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.basTarDateEdit.Size = new System.Drawing.Size(100, 20);
            this.basTarDateEdit.TabIndex = 18;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(61, 68);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(77, 13);
            this.labelControl8.TabIndex = 17;
            this.labelControl8.Text = "Başlangıç Tarihi:";
            // 
            // subRegionBindingSource
            // 
            this.subRegionBindingSource.DataSource = typeof(BelteTix.Data.SubRegion);
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarControl1.Location = new System.Drawing.Point(0, 299);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Properties.ShowTitle = true;
            this.progressBarControl1.Size = new System.Drawing.Size(465, 22);
            this.progressBarControl1.TabIndex = 33;
            // 
            // TourManagementWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 321);
            this.Controls.Add(this.progressBarControl1);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.BolgelercheckedComboBoxEdit);
            this.Controls.Add(this.pazartesiCheckEdit);
            this.Controls.Add(this.pazarCheckEdit);
            this.Controls.Add(this.saliCheckEdit);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.cumartesiCheckEdit);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.carsambaCheckEdit);
            this.Controls.Add(this.cumaCheckEdit);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.persembeCheckEdit);
            this.Controls.Add(this.bitTarDateEdit);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.basTarDateEdit);
            this.Controls.Add(this.labelControl8);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TourManagementWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tur";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TourManagementWizard_FormClosing);
            this.Load += new System.EventHandler(this.TourManagementWizard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TourManagementWizard_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.BolgelercheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pazartesiCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pazarCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saliCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cumartesiCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carsambaCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cumaCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.persembeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.CheckedComboBoxEdit BolgelercheckedComboBoxEdit;
        private DevExpress.XtraEditors.CheckEdit pazartesiCheckEdit;
        private DevExpress.XtraEditors.CheckEdit pazarCheckEdit;
        private DevExpress.XtraEditors.CheckEdit saliCheckEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.CheckEdit cumartesiCheckEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.CheckEdit carsambaCheckEdit;
        private DevExpress.XtraEditors.CheckEdit cumaCheckEdit;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckEdit persembeCheckEdit;
        private DevExpress.XtraEditors.DateEdit bitTarDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.DateEdit basTarDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
    }
}
