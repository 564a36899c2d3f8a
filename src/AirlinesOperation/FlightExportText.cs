/*
 * Builds a flight listing screen and a text export. List fetches every flight and every flight
 * company, keeps the flights whose period overlaps the chosen dates, and puts company names and
 * region codes on each one. It stores the result in the rows field that the grid shows. Export
 * writes whatever rows held after the last List, so exporting before any listing writes only the
 * heading line. The date edits start at today and one month ahead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix.AirlinesOperation
{
    /// <summary>The flight list (Uçuş Listesi): the active flights that fly in a period, with airline,
    /// route and dates, written to a text file one flight a line (tab separated, with a heading line).</summary>
    public class FlightExportText : XtraForm
    {
        /// <summary>One flight as it is listed and written.</summary>
        public class Row
        {
            public string FlightCode { get; set; }
            public string Company { get; set; }
            public string From { get; set; }
            public string To { get; set; }
            /// <summary>
            /// A null begin or end leaves the flight open on that side; List keeps such flights,
            /// and Export writes an empty field for them.
            /// </summary>
            public DateTime? BeginDate { get; set; }
            public DateTime? EndDate { get; set; }
        }

        internal readonly DateEdit beginDateEdit = new DateEdit { Name = "beginDateEdit", Location = new Point(75, 10), Width = 110 };
        internal readonly DateEdit endDateEdit = new DateEdit { Name = "endDateEdit", Location = new Point(240, 10), Width = 110 };
        internal readonly SimpleButton listButton = new SimpleButton { Name = "listButton", Text = "Listele", Location = new Point(370, 10), Width = 90 };
        internal readonly SimpleButton exportButton = new SimpleButton { Name = "exportButton", Text = "Dosyaya Yaz", Location = new Point(470, 10), Width = 100 };
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        internal readonly GridView gridView1 = new GridView();
        /// <summary>
        /// Each List call replaces this list, and Export reads it. It starts empty rather than
        /// null, so an early export still works.
        /// </summary>
        List<Row> rows = new List<Row>();

        public FlightExportText()
        {
            Name = "FlightExportText";
            Text = "Uçuş Listesi";
            Size = new Size(800, 450);
            var panel = new PanelControl { Dock = DockStyle.Top, Height = 45 };
            panel.Controls.AddRange(new Control[]
            {
                new LabelControl { Text = "Başlangıç", Location = new Point(10, 13) }, beginDateEdit,
                new LabelControl { Text = "Bitiş", Location = new Point(200, 13) }, endDateEdit, listButton, exportButton,
            });
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            foreach (var (field, caption) in new[] { ("FlightCode", "Uçuş Kodu"), ("Company", "Firma"), ("From", "Nereden"), ("To", "Nereye"), ("BeginDate", "Başlangıç"), ("EndDate", "Bitiş") })
                gridView1.Columns.AddVisible(field, caption);
            Controls.Add(gridControl1);
            // The panel is added last, so the top-docked panel takes its strip first and the
            // filling grid takes the rest.
            Controls.Add(panel);

            beginDateEdit.DateTime = DateTime.Today;
            endDateEdit.DateTime = DateTime.Today.AddMonths(1);
            listButton.Click += (s, e) => List();
            exportButton.Click += (s, e) =>
            {
                // Export runs only when the user confirms a file name; cancelling writes nothing.
                using (var dialog = new SaveFileDialog { Filter = "Text (*.txt)|*.txt", FileName = "Ucuslar.txt" })
                    if (dialog.ShowDialog(this) == DialogResult.OK) Export(dialog.FileName);
            };
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>
        /// Finds the region in BelteTixMain.regionList by RecId. A null id or an id with no match
        /// gives null, which shows as an empty cell and an empty export field.
        /// </summary>
        static string RegionCode(int? id) => BelteTixMain.regionList.FirstOrDefault(r => r.RecId == id)?.RegionCode;

        /// <summary>The active flights whose period meets the chosen one, by code.</summary>
        public List<Row> List()
        {
            // Only the date part counts, so any time of day in the edits is ignored.
            DateTime begin = beginDateEdit.DateTime.Date, end = endDateEdit.DateTime.Date;
            // The company list is fetched once per listing and then searched for each flight.
            var companies = BelteTixMain.rClient.GetFlightCompanyList("", "");
            // A flight is kept when its period overlaps the chosen one, with both ends inclusive.
            // For example, with days 10 to 20 chosen, a flight ending on day 10 is kept and one
            // ending on day 9 is dropped.
            rows = BelteTixMain.rClient.GetFlightList("", 0)
                .Where(f => (f.BeginDate == null || f.BeginDate.Value.Date <= end) && (f.EndDate == null || f.EndDate.Value.Date >= begin))
                .OrderBy(f => f.FlightCode)
                .Select(f => new Row { FlightCode = f.FlightCode, Company = companies.FirstOrDefault(c => c.RecId == f.FlightCompanyId)?.Name, From = RegionCode(f.FromId), To = RegionCode(f.ToId), BeginDate = f.BeginDate, EndDate = f.EndDate })
                .ToList();
            gridControl1.DataSource = rows;
            gridView1.RefreshData();
            return rows;
        }

        /// <summary>Writes the listed flights to the file.</summary>
        public void Export(string path)
        {
            var text = new StringBuilder();
            // The heading captions are fixed text, not read from the grid columns.
            text.AppendLine(string.Join("\t", "Uçuş Kodu", "Firma", "Nereden", "Nereye", "Başlangıç", "Bitiş"));
            foreach (var r in rows)
                text.AppendLine(string.Join("\t", r.FlightCode, r.Company, r.From, r.To, r.BeginDate?.ToString("dd.MM.yyyy"), r.EndDate?.ToString("dd.MM.yyyy")));
            // File.WriteAllText replaces any existing file, and Encoding.UTF8 writes a byte order
            // mark at its start.
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }
    }
}
