/*
 * Shows a tour's packets in a grid bound directly to the list the remote client returns, with
 * supplier and passive columns. Show(int) must run first: it sets tourId and binds the list, so
 * packets added by the new button carry that tour and appear in the grid. Saving commits any open
 * cell edit, sends every row to UpdateTourPacket one at a time, then closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The packets of a tour, which the tour card opens when the tour is marked as a packet tour: one row per
    /// packet with its supplier and whether it is passive; a save stores the rows.</summary>
    public class PacketTourEdit : XtraForm
    {
        int tourId;
        List<TourPacket> packets = new List<TourPacket>();
        readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        readonly GridView gridView1 = new GridView();
        readonly SimpleButton newButton = new SimpleButton { Name = "newButton", Text = "Yeni", Dock = DockStyle.Bottom };
        readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Dock = DockStyle.Bottom };

        public PacketTourEdit()
        {
            Name = "PacketTourEdit";
            Text = "Paket Tur";
            ClientSize = new System.Drawing.Size(450, 350);
            gridControl1.MainView = gridView1;
            gridView1.Columns.Add(new GridColumn { FieldName = "SupplierId", Caption = "Tedarikçi", Visible = true });
            gridView1.Columns.Add(new GridColumn { FieldName = "Passive", Caption = "Pasif", Visible = true });
            Controls.Add(gridControl1);
            Controls.Add(newButton);
            Controls.Add(saveButton);
            // New rows are marked State.Added and go straight into the bound list;
            // RefreshDataSource makes the grid show them.
            newButton.Click += (s, e) => { packets.Add(new TourPacket { TourId = tourId, State = State.Added }); gridControl1.RefreshDataSource(); };
            saveButton.Click += saveButton_Click;
        }

        /// <summary>Lists the tour's packets.</summary>
        public void Show(int iTourId)
        {
            tourId = iTourId;
            packets = BelteTixMain.rClient.getTourPacketList(tourId);
            gridControl1.DataSource = packets;
            Show();
        }

        void saveButton_Click(object sender, EventArgs e)
        {
            // Without this, a value still being typed in a cell would not reach its row before the
            // rows are sent.
            gridView1.PostEditor();
            foreach (var packet in packets)
                BelteTixMain.rClient.UpdateTourPacket(packet);
            Close();
        }
    }
}
