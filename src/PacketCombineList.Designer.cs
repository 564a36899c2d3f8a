// Designer part of PacketCombineList: its bar (save, close) and the grid of the packets offered.
namespace BelteTix
{
    partial class PacketCombineList
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colCheck;
        private DevExpress.XtraGrid.Columns.GridColumn colPacketName;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesDateBegin;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesDateEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDateBegin;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDateEnd;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPacketName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesDateBegin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesDateEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStayDateBegin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStayDateEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            this.barManager1.Bars.Add(this.bar1);
            this.barManager1.Form = this;
            this.barManager1.Items.Add(this.barButtonItem1);
            this.barManager1.Items.Add(this.barButtonItem2);
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.bar1.BarName = "Tools";
            this.bar1.AddItems(new DevExpress.XtraBars.BarItem[] { this.barButtonItem1, this.barButtonItem2 });
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Caption = "Kaydet";
            this.barButtonItem1.ItemClick += this.barButtonItem1_ItemClick;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.Caption = "Kapat";
            this.barButtonItem2.ItemClick += this.barButtonItem2_ItemClick;
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.Name = "gridView1";
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colCheck, this.colPacketName, this.colCode3, this.colSalesDateBegin, this.colSalesDateEnd, this.colStayDateBegin, this.colStayDateEnd });
            this.colCheck.Name = "colCheck";
            this.colCheck.FieldName = "Check";
            this.colCheck.Caption = "Seç";
            this.colCheck.Visible = true;
            this.colCheck.VisibleIndex = 0;
            this.colPacketName.Name = "colPacketName";
            this.colPacketName.FieldName = "PacketName";
            this.colPacketName.Caption = "Paket";
            this.colPacketName.Visible = true;
            this.colPacketName.VisibleIndex = 1;
            this.colPacketName.OptionsColumn.AllowEdit = false;
            this.colCode3.Name = "colCode3";
            this.colCode3.FieldName = "Code3";
            this.colCode3.Caption = "Kod";
            this.colCode3.Visible = true;
            this.colCode3.VisibleIndex = 2;
            this.colCode3.OptionsColumn.AllowEdit = false;
            this.colSalesDateBegin.Name = "colSalesDateBegin";
            this.colSalesDateBegin.FieldName = "SalesDateBegin";
            this.colSalesDateBegin.Caption = "Satış Başlangıç";
            this.colSalesDateBegin.Visible = true;
            this.colSalesDateBegin.VisibleIndex = 3;
            this.colSalesDateBegin.OptionsColumn.AllowEdit = false;
            this.colSalesDateEnd.Name = "colSalesDateEnd";
            this.colSalesDateEnd.FieldName = "SalesDateEnd";
            this.colSalesDateEnd.Caption = "Satış Bitiş";
            this.colSalesDateEnd.Visible = true;
            this.colSalesDateEnd.VisibleIndex = 4;
            this.colSalesDateEnd.OptionsColumn.AllowEdit = false;
            this.colStayDateBegin.Name = "colStayDateBegin";
            this.colStayDateBegin.FieldName = "StayDateBegin";
            this.colStayDateBegin.Caption = "Konaklama Başlangıç";
            this.colStayDateBegin.Visible = true;
            this.colStayDateBegin.VisibleIndex = 5;
            this.colStayDateBegin.OptionsColumn.AllowEdit = false;
            this.colStayDateEnd.Name = "colStayDateEnd";
            this.colStayDateEnd.FieldName = "StayDateEnd";
            this.colStayDateEnd.Caption = "Konaklama Bitiş";
            this.colStayDateEnd.Visible = true;
            this.colStayDateEnd.VisibleIndex = 6;
            this.colStayDateEnd.OptionsColumn.AllowEdit = false;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ClientSize = new System.Drawing.Size(820, 420);
            this.Name = "PacketCombineList";
            this.Text = "Kombine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
