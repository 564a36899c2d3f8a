/*
 * Shows every hotel with its HotelInformationId in an editable grid. On Load the rows are filled
 * from the remote hotel list. Save refuses duplicate positive numbers, writes back only the rows
 * whose number changed, then refreshes the shared hotel list and reloads the grid.
 */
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
    /// <summary>The hotels' numbers on the hotel information network (Information Network): each
    /// hotel with the number (HotelInformationId) the network's stop sales and prices are matched
    /// by; Save stores the numbers changed.</summary>
    public class HotelInformationMap : XtraForm
    {
        /// <summary>A hotel and its number on the network.</summary>
        public class Row
        {
            public int RecId { get; set; }
            public string HotelCode { get; set; }
            public string HotelName { get; set; }
            public int HotelInformationId { get; set; }
            /// <summary>
            /// The number as loaded. Save compares it with HotelInformationId to find edited rows.
            /// </summary>
            internal int Stored;
        }

        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;
        protected internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Dock = DockStyle.Bottom };
        protected internal List<Row> rows = new List<Row>();

        public HotelInformationMap()
        {
            Name = "HotelInformationMap";
            Text = "Information Network";
            Size = new Size(650, 500);
            StartPosition = FormStartPosition.CenterParent;
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("HotelCode", "Kod"), ("HotelName", "Otel"), ("HotelInformationId", "Network No") }, "HotelInformationId");
            Controls.Add(gridControl1);
            Controls.Add(saveButton);
            saveButton.Click += (s, e) => Save();
            Load += (s, e) => { LoadHotels(); this.localize(false, Name); };
        }

        void LoadHotels()
        {
            rows = BelteTixMain.rClient.GetHotellist().Select(h => new Row { RecId = h.RecId, HotelCode = h.HotelCode, HotelName = h.HotelName, HotelInformationId = h.HotelInformationId, Stored = h.HotelInformationId }).ToList();
            gridControl1.DataSource = rows;
            gridView1.RefreshData();
        }

        /// <summary>Stores the changed numbers and hands the hotels to the screens.</summary>
        public void Save()
        {
            // Commits the cell still being edited, so its value is in rows before the checks run.
            gridView1.PostEditor();
            // Only numbers above 0 must be unique, so several hotels may keep 0. If hotels A and B
            // both hold 12, the group for 12 has a count of 2, its key is reported and nothing is
            // saved.
            var used = rows.Where(r => r.HotelInformationId > 0).GroupBy(r => r.HotelInformationId).FirstOrDefault(g => g.Count() > 1);
            if (used != null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bu numara birden çok otelde") + ": " + used.Key, BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Each changed hotel is read again from the server by RecId, so only its number is
            // replaced before the update.
            foreach (var row in rows.Where(r => r.HotelInformationId != r.Stored))
            {
                var hotel = BelteTixMain.rClient.GetHotel(row.RecId);
                hotel.HotelInformationId = row.HotelInformationId;
                hotel.State = State.Modified;
                BelteTixMain.rClient.UpdateHotel(hotel);
            }
            // Reloading afterwards resets Stored to the saved numbers, so the next Save sends only
            // later edits.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            LoadHotels();
        }
    }
}
