using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix.Reports
{
    /// <summary>The flight tickets of a reservation line to print: one row per passenger with the
    /// outbound and return legs; Print writes them to a PDF in the report folder.</summary>
    public class _052_FlightTicketFilter : XtraForm
    {
        protected internal readonly BarManager barManager1 = new BarManager();
        protected internal readonly Bar bar1 = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top };
        protected internal readonly BarButtonItem printItem = new BarButtonItem { Caption = "Yazdır" };
        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;

        /// <summary>The tickets to print.</summary>
        public List<FlightTicketPrint> prints { get; set; } = new List<FlightTicketPrint>();

        /// <summary>The file the last print wrote.</summary>
        public string PrintedFile { get; private set; }

        public _052_FlightTicketFilter()
        {
            Name = "_052_FlightTicketFilter";
            Text = "Uçak Bileti";
            Size = new Size(900, 450);
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("Guest", "Yolcu"), ("Operator", "Operatör"), ("Flight", "Uçuş"), ("From", "Nereden"), ("To", "Nereye"),
                ("TakeOffTime", "Kalkış"), ("LandingTime", "İniş"), ("LuggageCapacity", "Bagaj"), ("RFlight", "Dönüş Uçuşu"), ("RFrom", "Nereden"), ("RTo", "Nereye"), ("RTakeOffTime", "Kalkış") });
            barManager1.Form = this;
            barManager1.Bars.Add(bar1);
            barManager1.Items.Add(printItem);
            bar1.LinksPersistInfo.Add(new LinkPersistInfo(printItem));
            printItem.ItemClick += (s, e) => Print();
            Controls.Add(gridControl1);
            Load += (s, e) => { gridControl1.DataSource = prints; this.localize(false, Name); };
        }

        /// <summary>Writes the tickets shown to a PDF file in the report folder.</summary>
        public void Print()
        {
            PrintedFile = Path.Combine(BelteTixMain.reportPath ?? Path.GetTempPath(), "FlightTicket.pdf");
            gridControl1.ExportToPdf(PrintedFile);
        }
    }
}
