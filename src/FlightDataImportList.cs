/*
 * Works in two steps that share the rows field. LoadFile parses each line, resolves its region
 * codes and existing flight, and writes a Status that decides what happens next. Import then saves
 * only the rows whose Status is "Yeni" or "Güncellenecek", writes each server answer back into
 * Status, and refreshes the global flight list. Import does nothing until a file has been loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The flight update (Uçuş Güncelleme): reads a text file of flights, one a line
    /// (code; from region code; to region code; begin date; end date, separated by ';' or tabs), shows
    /// what each line does, and stores them: a flight of that code is changed, else a new one is added.</summary>
    public class FlightDataImportList : XtraForm
    {
        /// <summary>One line of the file and what it does.</summary>
        public class Row
        {
            public string FlightCode { get; set; }
            public string From { get; set; }
            public string To { get; set; }
            public DateTime? BeginDate { get; set; }
            public DateTime? EndDate { get; set; }
            public string Status { get; set; }
            /// <summary>
            /// These are filled by LoadFile and used by Import. As fields rather than properties,
            /// they get no grid column. A region id of 0 means its code was not found.
            /// </summary>
            internal int FromId;
            internal int ToId;
            internal Flight Flight;
        }

        internal readonly SimpleButton fileButton = new SimpleButton { Name = "fileButton", Text = "Dosya Seç", Location = new Point(10, 10), Width = 100 };
        internal readonly SimpleButton importButton = new SimpleButton { Name = "importButton", Text = "Güncelle", Location = new Point(120, 10), Width = 100 };
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        internal readonly GridView gridView1 = new GridView();
        List<Row> rows = new List<Row>();

        public FlightDataImportList()
        {
            Name = "FlightDataImportList";
            Text = "Uçuş Güncelleme";
            Size = new Size(800, 450);
            StartPosition = FormStartPosition.CenterParent;
            var panel = new PanelControl { Dock = DockStyle.Top, Height = 45 };
            panel.Controls.AddRange(new Control[] { fileButton, importButton });
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            foreach (var (field, caption) in new[] { ("FlightCode", "Uçuş Kodu"), ("From", "Nereden"), ("To", "Nereye"), ("BeginDate", "Başlangıç"), ("EndDate", "Bitiş"), ("Status", "Durum") })
                gridView1.Columns.AddVisible(field, caption);
            Controls.Add(gridControl1);
            Controls.Add(panel);

            fileButton.Click += (s, e) =>
            {
                using (var dialog = new OpenFileDialog { Filter = "Text (*.txt;*.csv)|*.txt;*.csv|*.*|*.*" })
                    if (dialog.ShowDialog(this) == DialogResult.OK) LoadFile(dialog.FileName);
            };
            importButton.Click += (s, e) => Import();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>
        /// The exact formats are tried first under the invariant culture, so day-first text such as
        /// d.M.yyyy parses the same on every machine. Any other text falls back to the current
        /// culture, and the result is null when both attempts fail.
        /// </summary>
        static readonly string[] dateFormats = { "dd.MM.yyyy", "d.M.yyyy", "yyyy-MM-dd", "dd/MM/yyyy" };

        static DateTime? Date(string text) =>
            DateTime.TryParseExact(text.Trim(), dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d
            : DateTime.TryParse(text.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out d) ? d : (DateTime?)null;

        /// <summary>
        /// Region codes match after trimming, ignoring case. An unknown code gives 0, which
        /// LoadFile reports as a region error.
        /// </summary>
        static int RegionId(string code) => BelteTixMain.regionList.FirstOrDefault(r => string.Equals(r.RegionCode?.Trim(), code.Trim(), StringComparison.OrdinalIgnoreCase))?.RecId ?? 0;

        /// <summary>Reads the file's lines into the grid, each with what it will do or why it cannot.</summary>
        public List<Row> LoadFile(string path)
        {
            // Flights from both GetFlightList calls are kept only when their FlightType is 0. A
            // flight present in both lists is simply matched by the first copy.
            var flights = BelteTixMain.rClient.GetFlightList("", 0).Concat(BelteTixMain.rClient.GetFlightList("", 1)).Where(f => f.FlightType == 0).ToList();
            rows = new List<Row>();
            foreach (var line in File.ReadAllLines(path).Where(l => l.Trim().Length > 0))
            {
                // Cells are split on ';' and tab alike. A line with fewer than five cells is
                // skipped without a status, and cells past the fifth are ignored.
                var cells = line.Split(';', '\t');
                if (cells.Length < 5) continue;
                var row = new Row { FlightCode = cells[0].Trim(), From = cells[1].Trim(), To = cells[2].Trim(), BeginDate = Date(cells[3]), EndDate = Date(cells[4]) };
                // This skip applies only before the first kept row. A later line with two bad
                // dates stays in the grid with a date error.
                if (row.BeginDate == null && row.EndDate == null && rows.Count == 0) continue; // a heading line
                row.FromId = RegionId(row.From);
                row.ToId = RegionId(row.To);
                row.Flight = flights.FirstOrDefault(f => string.Equals(f.FlightCode?.Trim(), row.FlightCode, StringComparison.OrdinalIgnoreCase));
                // The first failing check sets the status. For example, a line with a bad date and
                // an unknown region shows only the date error. An end equal to the begin is
                // accepted.
                row.Status = row.FlightCode.Length == 0 ? "Uçuş kodu yok"
                    : row.BeginDate == null || row.EndDate == null || row.EndDate < row.BeginDate ? "Tarih hatalı"
                    : row.FromId == 0 || row.ToId == 0 ? "Bölge bulunamadı"
                    : row.Flight == null ? "Yeni" : "Güncellenecek";
                rows.Add(row);
            }
            gridControl1.DataSource = rows;
            gridView1.RefreshData();
            return rows;
        }

        /// <summary>Stores the flights of the valid lines and reads the active flights again.</summary>
        public void Import()
        {
            int done = 0;
            // After a save the status becomes "Kaydedildi" or the server message, so a second
            // click does not resend rows already processed.
            foreach (var row in rows.Where(r => r.Status == "Yeni" || r.Status == "Güncellenecek"))
            {
                // A matched flight is changed in place. A new one takes the first authority that
                // yetki returns for Flights, or null when there is none.
                var flight = row.Flight ?? new Flight { FlightCode = row.FlightCode, State = State.Added, Authority = BelteTixMain.yetki("Flights").Select(a => (int?)a.RecId).FirstOrDefault() };
                flight.FromId = row.FromId;
                flight.ToId = row.ToId;
                flight.BeginDate = row.BeginDate;
                flight.EndDate = row.EndDate;
                var answer = BelteTixMain.rClient.UpdateFlight(flight);
                // Success is tested as ErrorType 0, and the count shown at the end includes only
                // those rows.
                row.Status = answer.ErrorType == 0 ? "Kaydedildi" : answer.Message;
                if (answer.ErrorType == 0) done++;
            }
            // The shared list is rebuilt from the first GetFlightList call alone, keeping
            // non-passive flights.
            BelteTixMain.FlightList = BelteTixMain.rClient.GetFlightList("", 0).Where(s => s.Passive == 0).ToList();
            gridView1.RefreshData();
            XtraMessageBox.Show(done + " " + BelteTixMain.kelimeKontrol(Name, "uçuş güncellendi"), BelteTixMain.kelimeKontrol(Name, "Bilgi"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
