using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The packets of a reservation line's hotel that the operator may sell on the buy and sale
    /// side, the ones the line's daily prices already use marked, for the user to check the line's
    /// price against.</summary>
    public class ReservationSelectContract : XtraForm
    {
        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;

        /// <summary>The packets the line's daily prices use.</summary>
        public List<int> UsedPackets { get; set; } = new List<int>();
        /// <summary>The screen that opened this one.</summary>
        public Form AcanForm { get; set; }
        /// <summary>The reservation line.</summary>
        public ReservationDetail Detail { get; set; }

        /// <summary>A packet as listed: used by the line or not.</summary>
        public class Row
        {
            public bool Used { get; set; }
            public int RecId { get; set; }
            public string PacketName { get; set; }
            public string Side { get; set; }
        }

        public List<Row> Rows { get; private set; } = new List<Row>();

        public ReservationSelectContract()
        {
            Name = "ReservationSelectContract";
            Text = "Kontrat / Paket";
            Size = new Size(600, 400);
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("Used", "Kullanılan"), ("PacketName", "Paket"), ("Side", "Alış/Satış") });
            Controls.Add(gridControl1);
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Lists the packets of the line's hotel for the operator.</summary>
        public void Show(int operatorId)
        {
            int hotelId = Detail?.HotelId ?? 0;
            Rows = new[] { 0, 1 }.SelectMany(side => BelteTixMain.rClient.GetHotelPackets(hotelId, new List<int> { operatorId }, null, side)
                    .Select(p => new Row { RecId = p.RecId, PacketName = p.PacketName, Side = side == 0 ? "Alış" : "Satış", Used = UsedPackets.Contains(p.RecId) })).ToList();
            gridControl1.DataSource = Rows;
            Show();
        }
    }
}
