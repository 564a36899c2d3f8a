/*
 * Finds dated flights between two regions that have enough free seats for the adults and children
 * asked, and prices the party on each. Search first gathers the flights whose FlightType is 1 and
 * that match the regions. It then counts, per dated flight, the tickets the server lists for the
 * period. Next it asks the server for each flight's dates in the period and keeps those whose
 * capacity less sold tickets covers the party. Each match becomes a Row, shown in the read-only
 * grid, and the sorted rows are also returned.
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

namespace BelteTix.Tickets
{
    /// <summary>The seat search (Arama): the dated charter flights between two regions in a period that
    /// still have seats for the people asked, with their free seats and the price for those people.</summary>
    public class FlightTicketSearch : XtraForm
    {
        /// <summary>One dated flight found.</summary>
        public class Row
        {
            public string FlightCode { get; set; }
            public DateTime FlightDate { get; set; }
            public DateTime TakeOffTime { get; set; }
            public DateTime LandingTime { get; set; }
            /// <summary>
            /// Capacity less the tickets counted for that dated flight.
            /// </summary>
            public int FreeSeats { get; set; }
            public string Currency { get; set; }
            /// <summary>
            /// The price for the whole party in the date's currency, not per person.
            /// </summary>
            public double Price { get; set; }
        }

        internal readonly LookUpEdit fromLookUpEdit = new LookUpEdit { Name = "fromLookUpEdit", Location = new Point(70, 10), Width = 140 };
        internal readonly LookUpEdit toLookUpEdit = new LookUpEdit { Name = "toLookUpEdit", Location = new Point(70, 40), Width = 140 };
        internal readonly DateEdit beginDateEdit = new DateEdit { Name = "beginDateEdit", Location = new Point(300, 10), Width = 110 };
        internal readonly DateEdit endDateEdit = new DateEdit { Name = "endDateEdit", Location = new Point(300, 40), Width = 110 };
        internal readonly SpinEdit adultSpinEdit = new SpinEdit { Name = "adultSpinEdit", Location = new Point(490, 10), Width = 60 };
        internal readonly SpinEdit childSpinEdit = new SpinEdit { Name = "childSpinEdit", Location = new Point(490, 40), Width = 60 };
        internal readonly SimpleButton searchButton = new SimpleButton { Name = "searchButton", Text = "Ara", Location = new Point(570, 10), Width = 90 };
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        internal readonly GridView gridView1 = new GridView();

        public FlightTicketSearch()
        {
            Name = "FlightTicketSearch";
            Text = "Arama";
            Size = new Size(900, 500);
            var panel = new PanelControl { Dock = DockStyle.Top, Height = 75 };
            panel.Controls.AddRange(new Control[]
            {
                new LabelControl { Text = "Nereden", Location = new Point(10, 13) }, fromLookUpEdit,
                new LabelControl { Text = "Nereye", Location = new Point(10, 43) }, toLookUpEdit,
                new LabelControl { Text = "Başlangıç", Location = new Point(230, 13) }, beginDateEdit,
                new LabelControl { Text = "Bitiş", Location = new Point(230, 43) }, endDateEdit,
                new LabelControl { Text = "Yetişkin", Location = new Point(430, 13) }, adultSpinEdit,
                new LabelControl { Text = "Çocuk", Location = new Point(430, 43) }, childSpinEdit,
                searchButton,
            });
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            foreach (var (field, caption) in new[] { ("FlightCode", "Uçuş"), ("FlightDate", "Tarih"), ("TakeOffTime", "Kalkış"), ("LandingTime", "İniş"), ("FreeSeats", "Boş Koltuk"), ("Currency", "Döviz"), ("Price", "Fiyat") })
                gridView1.Columns.AddVisible(field, caption);
            Controls.Add(gridControl1);
            Controls.Add(panel);

            // Both lookups share the region list and store the region's RecId. Search reads no
            // choice as 0, which matches every region.
            foreach (var lookup in new[] { fromLookUpEdit, toLookUpEdit })
            {
                lookup.Properties.DataSource = BelteTixMain.regionList;
                lookup.Properties.ValueMember = "RecId";
                lookup.Properties.DisplayMember = "RegionName";
            }
            beginDateEdit.DateTime = DateTime.Today;
            endDateEdit.DateTime = DateTime.Today.AddDays(7);
            // The search starts with two adults and no children.
            adultSpinEdit.Value = 2;
            searchButton.Click += (s, e) => Search();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Finds the dated flights with room for the people asked; the rows it shows.</summary>
        public List<Row> Search()
        {
            // A 0 drops that side's region filter. For example, a chosen origin with an empty
            // destination lists every destination from that origin.
            int fromId = Convert.ToInt32(fromLookUpEdit.EditValue ?? 0), toId = Convert.ToInt32(toLookUpEdit.EditValue ?? 0);
            // Only adults and children count toward the seats needed and the price.
            int adult = (int)adultSpinEdit.Value, child = (int)childSpinEdit.Value;
            DateTime begin = beginDateEdit.DateTime, end = endDateEdit.DateTime;
            // The region and type filters run on the client over GetFlightList's result.
            var flights = BelteTixMain.rClient.GetFlightList("", 0).Where(f => f.FlightType == 1 && (fromId == 0 || f.FromId == fromId) && (toId == 0 || f.ToId == toId)).ToList();
            // Tickets are grouped by the RecId of each ticket's FlightDate, and each listed ticket
            // counts as one seat taken.
            var sold = BelteTixMain.rClient.GetFlightTicketList(new FlightTicketSearchRequest { FlightDate = begin, ReturnDate = end })
                .GroupBy(t => t.FlightDate.RecId).ToDictionary(g => g.Key, g => g.Count());
            var rows = new List<Row>();
            foreach (var flight in flights)
                foreach (var date in BelteTixMain.rClient.GetFlightDateList(new FlightManagementRequest { FlightId = flight.RecId, BeginDate = begin, EndDate = end, cabinIds = new List<int>() }))
                {
                    // A date with no tickets keeps its full capacity. For example, capacity 180
                    // with 175 sold leaves 5, which is too few for 4 adults and 2 children (6), so
                    // that date is skipped.
                    int free = date.Capacity - (sold.TryGetValue(date.RecId, out int n) ? n : 0);
                    if (free < adult + child) continue;
                    rows.Add(new Row
                    {
                        FlightCode = flight.FlightCode, FlightDate = date.FlightDate1, TakeOffTime = date.TakeOffTime, LandingTime = date.LandingTime, FreeSeats = free,
                        Currency = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == date.CurrencyId)?.CurencyCode, Price = adult * date.AdultPrice + child * date.ChildPrice,
                    });
                }
            // Rows are ordered by day, then by take-off time, across all flights.
            rows = rows.OrderBy(r => r.FlightDate).ThenBy(r => r.TakeOffTime).ToList();
            gridControl1.DataSource = rows;
            gridView1.RefreshData();
            return rows;
        }
    }
}
