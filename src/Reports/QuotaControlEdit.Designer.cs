// Designer part of QuotaControlEdit: the dates, the rooms asked, and the save and cancel buttons.
namespace BelteTix.Reports
{
    partial class QuotaControlEdit
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl hotelLabel;
        private DevExpress.XtraEditors.LabelControl kindLabel;
        private DevExpress.XtraEditors.LabelControl beginLabel;
        private DevExpress.XtraEditors.LabelControl endLabel;
        private DevExpress.XtraEditors.LabelControl roomLabel;
        private DevExpress.XtraEditors.SpinEdit roomSpinEdit;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.hotelLabel = new DevExpress.XtraEditors.LabelControl { Name = "hotelLabel", Location = new System.Drawing.Point(12, 12) };
            this.kindLabel = new DevExpress.XtraEditors.LabelControl { Name = "kindLabel", Location = new System.Drawing.Point(12, 34) };
            this.beginLabel = new DevExpress.XtraEditors.LabelControl { Name = "beginLabel", Text = "Başlangıç", Location = new System.Drawing.Point(12, 63) };
            this.BeginDateEditor = new DevExpress.XtraEditors.DateEdit { Name = "BeginDateEditor", Location = new System.Drawing.Point(110, 60), Size = new System.Drawing.Size(160, 20) };
            this.endLabel = new DevExpress.XtraEditors.LabelControl { Name = "endLabel", Text = "Bitiş", Location = new System.Drawing.Point(12, 91) };
            this.EndDateEditor = new DevExpress.XtraEditors.DateEdit { Name = "EndDateEditor", Location = new System.Drawing.Point(110, 88), Size = new System.Drawing.Size(160, 20) };
            this.roomLabel = new DevExpress.XtraEditors.LabelControl { Name = "roomLabel", Text = "Oda sayısı", Location = new System.Drawing.Point(12, 119) };
            this.roomSpinEdit = new DevExpress.XtraEditors.SpinEdit { Name = "roomSpinEdit", Location = new System.Drawing.Point(110, 116), Size = new System.Drawing.Size(80, 20) };
            this.saveButton = new DevExpress.XtraEditors.SimpleButton { Name = "saveButton", Text = "Kaydet", Location = new System.Drawing.Point(110, 150), Size = new System.Drawing.Size(75, 23) };
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton { Name = "cancelButton", Text = "Vazgeç", Location = new System.Drawing.Point(195, 150), Size = new System.Drawing.Size(75, 23) };
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.hotelLabel, this.kindLabel, this.beginLabel, this.BeginDateEditor, this.endLabel, this.EndDateEditor,
                this.roomLabel, this.roomSpinEdit, this.saveButton, this.cancelButton });
            this.Load += new System.EventHandler(this.QuotaControlEdit_Load);
            this.ClientSize = new System.Drawing.Size(290, 190);
            this.Name = "QuotaControlEdit";
            this.Text = "Kontenjan Talebi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }
    }
}
