// The designer part of SelectCollPayPackets: the hotel code range and its apply button.
namespace BelteTix
{
    partial class SelectCollPayPackets
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit HotelCodeBegintextEdit;
        private DevExpress.XtraEditors.TextEdit HotelCodeEndtextEdit;
        private DevExpress.XtraEditors.SimpleButton OkButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.HotelCodeBegintextEdit = new DevExpress.XtraEditors.TextEdit();
            this.HotelCodeEndtextEdit = new DevExpress.XtraEditors.TextEdit();
            this.OkButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(8, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Otel Kodu";
            this.HotelCodeBegintextEdit.Location = new System.Drawing.Point(90, 8);
            this.HotelCodeBegintextEdit.Name = "HotelCodeBegintextEdit";
            this.HotelCodeBegintextEdit.Size = new System.Drawing.Size(100, 22);
            this.HotelCodeEndtextEdit.Location = new System.Drawing.Point(196, 8);
            this.HotelCodeEndtextEdit.Name = "HotelCodeEndtextEdit";
            this.HotelCodeEndtextEdit.Size = new System.Drawing.Size(100, 22);
            this.OkButton.Location = new System.Drawing.Point(196, 40);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(100, 24);
            this.OkButton.Text = "Uygula";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.HotelCodeBegintextEdit);
            this.Controls.Add(this.HotelCodeEndtextEdit);
            this.Controls.Add(this.OkButton);
            this.ClientSize = new System.Drawing.Size(310, 74);
            this.KeyPreview = true;
            this.Name = "SelectCollPayPackets";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectCollPayPackets_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
