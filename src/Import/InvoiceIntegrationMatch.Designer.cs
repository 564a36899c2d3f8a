namespace BelteTix.Import
{
    partial class InvoiceIntegrationMatch
    {
        private DevExpress.XtraEditors.LabelControl lc_Invoice;
        private DevExpress.XtraGrid.GridControl gc_Stays;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Stays;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucher;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckinDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckOutDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colBuyAmount;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton sb_Match;
        private DevExpress.XtraEditors.SimpleButton sb_Cancel;

        private void InitializeComponent()
        {
            this.lc_Invoice = new DevExpress.XtraEditors.LabelControl();
            this.gc_Stays = new DevExpress.XtraGrid.GridControl();
            this.gv_Stays = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVoucher = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckinDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckOutDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBuyAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.sb_Match = new DevExpress.XtraEditors.SimpleButton();
            this.sb_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lc_Invoice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lc_Invoice.Name = "lc_Invoice";
            this.gc_Stays.MainView = this.gv_Stays;
            this.gc_Stays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Stays.Name = "gc_Stays";
            this.colVoucher.FieldName = "Voucher";
            this.colVoucher.Caption = "Voucher";
            this.colCheckinDate.FieldName = "CheckinDate";
            this.colCheckinDate.Caption = "Giriş";
            this.colCheckOutDate.FieldName = "CheckOutDate";
            this.colCheckOutDate.Caption = "Çıkış";
            this.colAdult.FieldName = "Adult";
            this.colAdult.Caption = "Yetişkin";
            this.colBuyAmount.FieldName = "BuyAmount";
            this.colBuyAmount.Caption = "Alış";
            this.gv_Stays.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colVoucher, this.colCheckinDate, this.colCheckOutDate, this.colAdult, this.colBuyAmount });
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in this.gv_Stays.Columns) c.Visible = true;
            this.sb_Match.Text = "Eşleştir";
            this.sb_Match.Name = "sb_Match";
            this.sb_Match.Click += new System.EventHandler(this.sb_Match_Click);
            this.sb_Cancel.Text = "Vazgeç";
            this.sb_Cancel.Name = "sb_Cancel";
            this.sb_Cancel.Left = 100;
            this.sb_Cancel.Click += new System.EventHandler(this.sb_Cancel_Click);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Height = 36;
            this.panelControl1.Controls.Add(this.sb_Match);
            this.panelControl1.Controls.Add(this.sb_Cancel);
            this.Controls.Add(this.gc_Stays);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.lc_Invoice);
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Name = "InvoiceIntegrationMatch";
            this.Text = "Fatura Eşleştirme";
            this.Load += new System.EventHandler(this.InvoiceIntegrationMatch_Load);
            this.ResumeLayout(false);
        }
    }
}
