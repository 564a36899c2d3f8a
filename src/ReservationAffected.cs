using System.Collections.Generic;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>
    /// The reservations a packet's price change touches, which the packet list shows before the
    /// prices are calculated again: a list of the reservation lines, captioned with the side
    /// (CalcType 0 buy, 1 sale) whose prices are to be calculated when CalcReservation is set.
    /// </summary>
    public class ReservationAffected : XtraForm
    {
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        /// <summary>The lines' prices are to be calculated again.</summary>
        public bool CalcReservation { get; set; }
        /// <summary>The side whose prices change: 0 buy, 1 sale.</summary>
        public int CalcType { get; set; }

        public ReservationAffected()
        {
            gridControl1 = new DevExpress.XtraGrid.GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gridView1" };
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            Controls.Add(gridControl1);
            ClientSize = new System.Drawing.Size(800, 400);
            Name = "ReservationAffected";
        }

        /// <summary>Shows the reservation lines.</summary>
        public void Show(List<ReservationDetailInfo> lines)
        {
            Text = BelteTixMain.kelimeKontrol(Name, "Etkilenen Rezervasyonlar")
                + (CalcReservation ? " - " + BelteTixMain.kelimeKontrol(Name, CalcType == 1 ? "Satış fiyatları hesaplanacak" : "Alış fiyatları hesaplanacak") : "");
            gridControl1.DataSource = lines;
            gridView1.PopulateColumns();
            Show();
        }
    }
}
