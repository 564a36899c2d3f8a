// The designer part of CollectPaymentEditGroup: the document editors, the two total modes, the grid of
// the invoice lines taking part and the save/cancel bar.
namespace BelteTix
{
    partial class CollectPaymentEditGroup
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem KaydetButtonItem1;
        private DevExpress.XtraBars.BarButtonItem iptalButtonItem2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.BindingSource payTypeBindingSource;
        private System.Windows.Forms.BindingSource faturaBindingSource;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.DateEdit FatdateEdit1;
        private DevExpress.XtraEditors.TextEdit FatNotextEdit1;
        private DevExpress.XtraEditors.SpinEdit DovizspinEdit1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.TextEdit RemarktextEdit1;
        private DevExpress.XtraEditors.CheckEdit calculatedTotalCheck;
        protected DevExpress.XtraEditors.CheckEdit splitTotalCheck;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.KaydetButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.iptalButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.payTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.faturaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.FatdateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.FatNotextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.DovizspinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.RemarktextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.calculatedTotalCheck = new DevExpress.XtraEditors.CheckEdit();
            this.splitTotalCheck = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            this.barManager1.Bars.Add(this.bar3);
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.KaydetButtonItem1, this.iptalButtonItem2 });
            this.bar3.BarName = "Tools";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.KaydetButtonItem1), new DevExpress.XtraBars.LinkPersistInfo(this.iptalButtonItem2) });
            this.KaydetButtonItem1.Caption = "Kaydet";
            this.KaydetButtonItem1.Name = "KaydetButtonItem1";
            this.KaydetButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.KaydetButtonItem1_ItemClick);
            this.iptalButtonItem2.Caption = "İptal";
            this.iptalButtonItem2.Name = "iptalButtonItem2";
            this.iptalButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iptalButtonItem2_ItemClick);
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager1;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Size = new System.Drawing.Size(640, 90);
            this.panelControl1.Name = "panelControl1";
            System.Windows.Forms.Control[] editors = { this.FatdateEdit1, this.FatNotextEdit1, this.lookUpEdit1, this.DovizspinEdit1, this.calculatedTotalCheck, this.splitTotalCheck, this.RemarktextEdit1 };
            string[] names = { "FatdateEdit1", "FatNotextEdit1", "lookUpEdit1", "DovizspinEdit1", "calculatedTotalCheck", "splitTotalCheck", "RemarktextEdit1" };
            for (int i = 0; i < editors.Length; i++)
            {
                editors[i].Name = names[i];
                editors[i].Location = new System.Drawing.Point(8 + (i % 3) * 210, 8 + (i / 3) * 28);
                editors[i].Size = new System.Drawing.Size(200, 22);
                this.panelControl1.Controls.Add(editors[i]);
            }
            this.calculatedTotalCheck.Properties.Caption = "Hesaplanan Tutarlar";
            this.calculatedTotalCheck.CheckedChanged += new System.EventHandler(this.calculatedTotalCheck_CheckedChanged);
            this.splitTotalCheck.Properties.Caption = "Toplamı Dağıt";
            this.splitTotalCheck.CheckedChanged += new System.EventHandler(this.splitTotalCheck_CheckedChanged);
            this.lookUpEdit1.Properties.DataSource = this.payTypeBindingSource;
            this.lookUpEdit1.Properties.ValueMember = "Id";
            this.lookUpEdit1.Properties.DisplayMember = "Remark";
            this.gridControl1.DataSource = this.faturaBindingSource;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Name = "gridControl1";
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.OptionsBehavior.Editable = false;
            foreach (var f in new[] { "Voucher", "CheckinDate", "CheckOutDate", "Amount", "MAmount", "MAmountEB", "CurrencyId", "CurrencyAmount" })
                this.gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = f, Caption = f, Name = "col" + f, Visible = true });
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.KeyPreview = true;
            this.Name = "CollectPaymentEditGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.CollectPaymentEditGroup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CollectPaymentEditGroup_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
