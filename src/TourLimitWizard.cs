/*
 * A dialog that bulk-edits existing tour limit records, which are keyed by date and subregion. On
 * load it binds the subregion picker, sets both dates to today and fetches the limit records for
 * TourRecID. The accept button walks each day of the inclusive date range for each checked
 * subregion. It changes only records already fetched and sends them in one async update. The
 * completion callback closes the wait form, then either shows an error or refreshes the opening
 * TourManagement form and closes this one.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelteTix
{
    public class TourLimitWizard : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.CheckedComboBoxEdit BolgelercheckedComboBoxEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.DateEdit bitTarDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.DateEdit basTarDateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// Limit records for TourRecID, loaded in Load. The accept handler edits these objects in
        /// place and sends the same instances.
        /// </summary>
        private System.Collections.Generic.List<BelteTix.Data.TourDateLimit> oLimit;
        /// <summary>
        /// Opener of this dialog. Callbacks refresh it only when its runtime type is exactly
        /// TourManagement.
        /// </summary>
        private object acanForm;
        /// <summary>
        /// Read by Load to fetch limits and by callbacks to refresh the opener, so it should be set
        /// before the form is shown.
        /// </summary>
        public int TourRecID;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private ProgressBarControl progressBarControl1;
        private LabelControl labelControl5;
        private TextEdit lmt2;
        private LabelControl labelControl4;
        private TextEdit lmt1;
        /// <summary>  
        /// Required designer variable.  
        /// </summary>  
        private System.ComponentModel.IContainer components = null;

        public TourLimitWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ignores e. It closes the wait form and, for a TourManagement opener, refreshes it and
        /// closes this dialog.
        /// </summary>
        private void oClient_TourDateMultiDelete2Completed(BelteTix.Framework.returnMessage e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();
            if (acanForm.GetType() == typeof(TourManagement))
            {
                ((TourManagement)acanForm).DataYenile(TourRecID);
                this.Close();
            }
        }

        public object AcanForm
        {
            get { return acanForm; }
            set { acanForm = value; }

        }
        private void oClient_TourDateMultiDeleteCompleted(BelteTix.Framework.returnMessage e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();
            if (acanForm.GetType() == typeof(TourManagement))
            {
                ((TourManagement)acanForm).DataYenile(TourRecID);
                this.Close();
            }
        }
        /// <summary>
        /// On a nonzero ErrorType it shows the localized message and leaves the dialog open, so the
        /// user can adjust and retry.
        /// </summary>
        private void oClient_UpdateTourDateAndLimitCompleted(BelteTix.Framework.returnMessage e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();
            if (e.ErrorType != 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.Message, false));
                return;
            }
            if (acanForm.GetType() == typeof(TourManagement))
            {
                ((TourManagement)acanForm).DataYenile(TourRecID);
                this.Close();
            }
        }
        private void TourManagementWizard_Load(object sender, System.EventArgs e)
        {
            this.localize(false, Name);
            BolgelercheckedComboBoxEdit.Properties.DisplayMember = "Remark";
            BolgelercheckedComboBoxEdit.Properties.ValueMember = "RecId";
            // Checked items yield their RecId values, which simpleButton1_Click reads back as a
            // comma-separated EditValue string.
            BolgelercheckedComboBoxEdit.Properties.DataSource = BelteTixMain.SubregionList;
            var oP = BelteTixMain.RenlatorParamater;
            basTarDateEdit.DateTime = System.DateTime.Today;
            bitTarDateEdit.DateTime = System.DateTime.Today;
            // Synchronous fetch; edits made later apply only to records present in this snapshot.
            oLimit = BelteTixMain.rClient.GetLimitList(TourRecID);
        }
        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            System.Collections.Generic.List<BelteTix.Data.TourDateLimit> oList = new System.Collections.Generic.List<BelteTix.Data.TourDateLimit>();
            // EditValue starts as "" from InitializeComponent, so with no checked subregion the
            // warning branch runs.
            if (BolgelercheckedComboBoxEdit.EditValue.ToString().Trim().Length > 0)
            {
                string[] bolgeler = BolgelercheckedComboBoxEdit.EditValue.ToString().Trim().Split(',');
                foreach (string bolge in bolgeler)
                {
                    int iBolge = System.Convert.ToInt32(bolge);
                    // Whole-day difference drives an inclusive loop. A start on the 1st and an end
                    // on the 3rd give 2.0, so i runs 0, 1 and 2. An end before the start gives a
                    // negative value and no iterations.
                    double sayi = (bitTarDateEdit.DateTime - basTarDateEdit.DateTime).TotalDays;
                    for (int i = 0; i <= sayi; i++)
                    {
                        // A match needs TourDate to equal the start date plus i days exactly,
                        // including the time part. Dates without a record are skipped, not
                        // created.
                        if (oLimit.Where(cl => cl.TourDate == basTarDateEdit.DateTime.AddDays(i) && cl.SubRegionId == iBolge).Count() > 0)
                        {
                            BelteTix.Data.TourDateLimit oLMT = oLimit.Where(cl => cl.TourDate == basTarDateEdit.DateTime.AddDays(i) && cl.SubRegionId == iBolge).FirstOrDefault();
                            oLMT.State = BelteTix.Data.State.modified;
                            // An empty Limit1 writes 0, while an empty Limit2 leaves the stored
                            // Limit2 unchanged.
                            oLMT.Limit = string.IsNullOrEmpty(lmt1.Text) ? 0 : System.Convert.ToInt32(lmt1.Text);
                            if (!string.IsNullOrEmpty(lmt2.Text))
                                oLMT.Limit2 = System.Convert.ToInt32(lmt2.Text);
                            oList.Add(oLMT);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bölge Seçiniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                BolgelercheckedComboBoxEdit.Focus();
                return;
            }
            // When nothing matched, no request is sent and the dialog stays open without a
            // message.
            if (oList.Count > 0)
            {
                BelteTixMain.rClient.UpdateTourDateLimitForWizardAsync(oList, oClient_UpdateTourDateAndLimitCompleted);
                // The wait form is shown after the call is started;
                // oClient_UpdateTourDateAndLimitCompleted closes it.
                if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
            }
        }

        private void TourManagementWizard_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Reaches the form because KeyPreview is set in InitializeComponent.
        /// </summary>
        private void TourManagementWizard_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void simpleButton2_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>  
        /// Clean up any resources being used.  
        /// </summary>  
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The numeric "d" masks on lmt1 and lmt2 keep input to whole numbers, which
        /// simpleButton1_Click converts with Convert.ToInt32.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BolgelercheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.bitTarDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.basTarDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.subRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lmt2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lmt1 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.BolgelercheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lmt2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lmt1.Properties)).BeginInit();
            this.SuspendLayout();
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
            // simpleButton2
            // 
            this.simpleButton2.Image = global::BelteTix.Properties.Resources.cancel;
            this.simpleButton2.Location = new System.Drawing.Point(195, 170);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(23, 23);
            this.simpleButton2.TabIndex = 23;
            this.simpleButton2.ToolTip = "Vazgeç";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Image = global::BelteTix.Properties.Resources.accept;
            this.simpleButton1.Location = new System.Drawing.Point(166, 170);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(23, 23);
            this.simpleButton1.TabIndex = 22;
            this.simpleButton1.ToolTip = "Kayıtları Yarat";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(103, 120);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(30, 13);
            this.labelControl10.TabIndex = 21;
            this.labelControl10.Text = "Bölge:";
            // 
            // bitTarDateEdit
            // 
            this.bitTarDateEdit.EditValue = null;
            this.bitTarDateEdit.Location = new System.Drawing.Point(144, 91);
            this.bitTarDateEdit.Name = "bitTarDateEdit";
            this.bitTarDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bitTarDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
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
            this.basTarDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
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
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(114, 146);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(27, 13);
            this.labelControl5.TabIndex = 37;
            this.labelControl5.Text = "Limit2";
            // 
            // lmt2
            // 
            this.lmt2.Location = new System.Drawing.Point(211, 143);
            this.lmt2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lmt2.Name = "lmt2";
            this.lmt2.Properties.Mask.EditMask = "d";
            this.lmt2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.lmt2.Size = new System.Drawing.Size(61, 20);
            this.lmt2.TabIndex = 36;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(77, 146);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(34, 13);
            this.labelControl4.TabIndex = 35;
            this.labelControl4.Text = "Limit1 /";
            // 
            // lmt1
            // 
            this.lmt1.Location = new System.Drawing.Point(144, 143);
            this.lmt1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lmt1.Name = "lmt1";
            this.lmt1.Properties.Mask.EditMask = "d";
            this.lmt1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.lmt1.Size = new System.Drawing.Size(61, 20);
            this.lmt1.TabIndex = 34;
            // 
            // TourLimitWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 321);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.lmt2);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lmt1);
            this.Controls.Add(this.progressBarControl1);
            this.Controls.Add(this.BolgelercheckedComboBoxEdit);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.bitTarDateEdit);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.basTarDateEdit);
            this.Controls.Add(this.labelControl8);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TourLimitWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tur Limit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TourManagementWizard_FormClosing);
            this.Load += new System.EventHandler(this.TourManagementWizard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TourManagementWizard_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.BolgelercheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lmt2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lmt1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
