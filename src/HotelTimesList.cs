using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The hotel pick-up times of a tour, which the tour price list opens: one row per hotel with the time
    /// stored for it; a save stores the times given.</summary>
    public class HotelTimesList : XtraForm
    {
        /// <summary>A hotel with its pick-up time on the tour (null when none is set).</summary>
        public class Row
        {
            public int HotelId { get; set; }
            public string HotelName { get; set; }
            public DateTime? Time { get; set; }
        }

        int tourId;
        List<Row> rows = new List<Row>();
        readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        readonly GridView gridView1 = new GridView();
        readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Dock = DockStyle.Bottom };

        public HotelTimesList()
        {
            Name = "HotelTimesList";
            Text = "Otel Saatleri";
            ClientSize = new System.Drawing.Size(500, 450);
            gridControl1.MainView = gridView1;
            gridView1.Columns.Add(new GridColumn { FieldName = "HotelName", Caption = "Otel", Visible = true });
            gridView1.Columns.Add(new GridColumn { FieldName = "Time", Caption = "Saat", Visible = true });
            Controls.Add(gridControl1);
            Controls.Add(saveButton);
            saveButton.Click += saveButton_Click;
        }

        /// <summary>Lists the hotels with the tour's stored times.</summary>
        public void Show(int iTourId)
        {
            tourId = iTourId;
            var stored = BelteTixMain.rClient.GetHotelTimeList(tourId);
            rows = BelteTixMain.hotelList.Select(h => new Row { HotelId = h.RecId, HotelName = h.HotelName, Time = stored.Where(t => t.HotelId == h.RecId).Select(t => (DateTime?)t.Time).FirstOrDefault() }).ToList();
            gridControl1.DataSource = rows;
            Show();
        }

        void saveButton_Click(object sender, EventArgs e)
        {
            gridView1.PostEditor();
            foreach (var row in rows.Where(r => r.Time.HasValue))
                BelteTixMain.rClient.UpdateHotelTime(new HotelTime { TourId = tourId, HotelId = row.HotelId, Time = row.Time.Value });
            Close();
        }
    }
}
