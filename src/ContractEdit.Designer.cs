// Designer part of ContractEdit: creates the controls its other pieces declare, joins grids, views,
// columns, bars and tabs, and wires the handlers those pieces hold.
namespace BelteTix
{
    partial class ContractEdit
    {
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
            this.hotelLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.seasonLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.currencyLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.stayBeginDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.stayEndDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.remarkMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHotelRoomTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaxAdult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaxChildren = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPacketName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPacketType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seasonLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stayBeginDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stayEndDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remarkMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem2.Name = "barButtonItem2";
            this.barDockControlTop.Name = "barDockControlTop";
            this.barDockControlBottom.Name = "barDockControlBottom";
            this.barDockControlLeft.Name = "barDockControlLeft";
            this.barDockControlRight.Name = "barDockControlRight";
            this.hotelLookUpEdit.Name = "hotelLookUpEdit";
            this.seasonLookUpEdit.Name = "seasonLookUpEdit";
            this.currencyLookUpEdit.Name = "currencyLookUpEdit";
            this.stayBeginDateEdit.Name = "stayBeginDateEdit";
            this.stayEndDateEdit.Name = "stayEndDateEdit";
            this.remarkMemoEdit.Name = "remarkMemoEdit";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.colRecId.Name = "colRecId";
            this.colHotelRoomTypeId.Name = "colHotelRoomTypeId";
            this.colMaxAdult.Name = "colMaxAdult";
            this.colMaxChildren.Name = "colMaxChildren";
            this.gridControl2.Name = "gridControl2";
            this.gridView2.Name = "gridView2";
            this.colPacketName.Name = "colPacketName";
            this.colPacketType.Name = "colPacketType";
            this.colRemark.Name = "colRemark";
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridControl2.MainView = this.gridView2;
            this.gridView2.GridControl = this.gridControl2;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colRecId, this.colHotelRoomTypeId, this.colMaxAdult, this.colMaxChildren });
            this.colRecId.FieldName = "RecId";
            this.colRecId.Caption = "RecId";
            this.colRecId.Visible = true;
            this.colRecId.VisibleIndex = 0;
            this.colHotelRoomTypeId.FieldName = "HotelRoomTypeId";
            this.colHotelRoomTypeId.Caption = "HotelRoomTypeId";
            this.colHotelRoomTypeId.Visible = true;
            this.colHotelRoomTypeId.VisibleIndex = 1;
            this.colMaxAdult.FieldName = "MaxAdult";
            this.colMaxAdult.Caption = "MaxAdult";
            this.colMaxAdult.Visible = true;
            this.colMaxAdult.VisibleIndex = 2;
            this.colMaxChildren.FieldName = "MaxChildren";
            this.colMaxChildren.Caption = "MaxChildren";
            this.colMaxChildren.Visible = true;
            this.colMaxChildren.VisibleIndex = 3;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colPacketName, this.colPacketType, this.colRemark });
            this.colPacketName.FieldName = "PacketName";
            this.colPacketName.Caption = "PacketName";
            this.colPacketName.Visible = true;
            this.colPacketName.VisibleIndex = 0;
            this.colPacketType.FieldName = "PacketType";
            this.colPacketType.Caption = "PacketType";
            this.colPacketType.Visible = true;
            this.colPacketType.VisibleIndex = 1;
            this.colRemark.FieldName = "Remark";
            this.colRemark.Caption = "Remark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 2;
            this.barManager1.Bars.Add(this.bar3);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Items.Add(this.barButtonItem1);
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barManager1.Items.Add(this.barButtonItem2);
            this.barButtonItem2.Caption = "barButtonItem2";
            this.bar3.AddItems(new DevExpress.XtraBars.BarItem[] { this.barButtonItem1, this.barButtonItem2 });
            this.hotelLookUpEdit.Location = new System.Drawing.Point(8, 40);
            this.hotelLookUpEdit.Size = new System.Drawing.Size(160, 24);
            this.Controls.Add(this.hotelLookUpEdit);
            this.seasonLookUpEdit.Location = new System.Drawing.Point(176, 40);
            this.seasonLookUpEdit.Size = new System.Drawing.Size(160, 24);
            this.Controls.Add(this.seasonLookUpEdit);
            this.currencyLookUpEdit.Location = new System.Drawing.Point(344, 40);
            this.currencyLookUpEdit.Size = new System.Drawing.Size(160, 24);
            this.Controls.Add(this.currencyLookUpEdit);
            this.stayBeginDateEdit.Location = new System.Drawing.Point(512, 40);
            this.stayBeginDateEdit.Size = new System.Drawing.Size(160, 24);
            this.Controls.Add(this.stayBeginDateEdit);
            this.stayEndDateEdit.Location = new System.Drawing.Point(680, 40);
            this.stayEndDateEdit.Size = new System.Drawing.Size(160, 24);
            this.Controls.Add(this.stayEndDateEdit);
            this.remarkMemoEdit.Location = new System.Drawing.Point(8, 68);
            this.remarkMemoEdit.Size = new System.Drawing.Size(860, 220);
            this.Controls.Add(this.remarkMemoEdit);
            this.gridControl1.Location = new System.Drawing.Point(8, 296);
            this.gridControl1.Size = new System.Drawing.Size(860, 220);
            this.Controls.Add(this.gridControl1);
            this.gridControl2.Location = new System.Drawing.Point(8, 524);
            this.gridControl2.Size = new System.Drawing.Size(860, 220);
            this.Controls.Add(this.gridControl2);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barButtonItem1.ItemClick += this.barButtonItem1_ItemClick;
            this.barButtonItem2.ItemClick += this.barButtonItem2_ItemClick;
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remarkMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stayEndDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stayBeginDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seasonLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Name = "ContractEdit";
            this.Text = "ContractEdit";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
