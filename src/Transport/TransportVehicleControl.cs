/*
 * Builds a read-only grid that totals transport jobs per day and vehicle for a chosen date range.
 * The constructor places the two date pickers and the list button above the grid and sets both
 * dates to today. Pressing the button calls List, which fetches the period's operations and the
 * vehicle list from the remote client, groups and totals them, binds the result to the grid and
 * returns it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix.Transport.TransportForms
{
    /// <summary>The transport operation control (Operasyon Kontrol): for each day and vehicle of the
    /// period, its jobs, the people they carry and the vehicle's seats, marked when a job carries more
    /// people than the vehicle seats; deleted jobs are left out.</summary>
    public class TransportVehicleControl : XtraForm
    {
        /// <summary>One vehicle on one day.</summary>
        public class Row
        {
            public DateTime TransportDate { get; set; }
            public string Plate { get; set; }
            public int Jobs { get; set; }
            public int Pax { get; set; }
            public int Capacity { get; set; }
            /// <summary>
            /// True when at least one single job in the group carries more people than the seats,
            /// not when the day's total does; for example, three jobs of 10 people on a 14-seat
            /// vehicle give Pax 30 but are not overloaded.
            /// </summary>
            public bool Overloaded { get; set; }
        }

        internal readonly DateEdit beginDateEdit = new DateEdit { Name = "beginDateEdit", Location = new Point(75, 10), Width = 110 };
        internal readonly DateEdit endDateEdit = new DateEdit { Name = "endDateEdit", Location = new Point(240, 10), Width = 110 };
        internal readonly SimpleButton listButton = new SimpleButton { Name = "listButton", Text = "Listele", Location = new Point(370, 10), Width = 90 };
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        internal readonly GridView gridView1 = new GridView();

        public TransportVehicleControl()
        {
            Name = "TransportVehicleControl";
            Text = "Operasyon Kontrol";
            Size = new Size(800, 500);
            var panel = new PanelControl { Dock = DockStyle.Top, Height = 45 };
            panel.Controls.AddRange(new Control[]
            {
                new LabelControl { Text = "Başlangıç", Location = new Point(10, 13) }, beginDateEdit,
                new LabelControl { Text = "Bitiş", Location = new Point(200, 13) }, endDateEdit, listButton,
            });
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            foreach (var (field, caption) in new[] { ("TransportDate", "Tarih"), ("Plate", "Araç"), ("Jobs", "İş"), ("Pax", "Kişi"), ("Capacity", "Kapasite"), ("Overloaded", "Kapasite Aşımı") })
                gridView1.Columns.AddVisible(field, caption);
            Controls.Add(gridControl1);
            Controls.Add(panel);

            beginDateEdit.DateTime = DateTime.Today;
            endDateEdit.DateTime = DateTime.Today;
            listButton.Click += (s, e) => List();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Adds up the period's jobs by day and vehicle; the rows it shows.</summary>
        public List<Row> List()
        {
            var vehicles = BelteTixMain.rClient.GetVehiclelist();
            // Only undeleted operations with a vehicle id above zero count, and the date is cut to
            // the day so jobs at different times on the same day fall in one group.
            var rows = BelteTixMain.rClient.GetTransportOperationList(beginDateEdit.DateTime, endDateEdit.DateTime, false)
                .Where(v => !v.Deleted && v.VehicleId > 0)
                .GroupBy(v => (v.TransportDate.Date, v.VehicleId))
                .Select(g =>
                {
                    // A vehicle id with no match in the list leaves Plate null and Capacity 0, so
                    // any of its jobs carrying at least one person is marked overloaded.
                    var vehicle = vehicles.FirstOrDefault(x => x.RecId == g.Key.VehicleId);
                    // Pax adds adults, children and babies over all the group's jobs, with babies
                    // counted like the others.
                    int pax = g.Sum(v => v.Adult + v.Child + v.Baby), capacity = vehicle?.Capacity ?? 0;
                    return new Row { TransportDate = g.Key.Date, Plate = vehicle?.Plate, Jobs = g.Count(), Pax = pax, Capacity = capacity, Overloaded = g.Any(v => v.Adult + v.Child + v.Baby > capacity) };
                })
                .OrderBy(r => r.TransportDate).ThenBy(r => r.Plate).ToList();
            // Each call binds a new list, replacing the previous result in the grid.
            gridControl1.DataSource = rows;
            gridView1.RefreshData();
            return rows;
        }
    }
}
