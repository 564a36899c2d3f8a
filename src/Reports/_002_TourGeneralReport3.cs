/*
 * Lays out a report of tour dates with adult, child and baby counts, plus a five-column
 * cancellation block repeated in three bands. The Block array drives that block: for each entry i,
 * cell i gets its caption in the page-header and footer caption rows, a formatted binding in the
 * detail row and a report-wide sum in the footer totals row. BlockTable builds each of the four
 * one-row tables, placing a given leading cell ahead of five new cells returned through out
 * parameters.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    /// <summary>The grouped general tour report (_002_TourGnReportFilter with "Gruplu"): the tour dates asked
    /// (BelteTix.Data.TourDateReportGroup rows) with their head counts, and beside them the cancellation block: its
    /// captions (xrTable7), each date's cancellations, capacity and net amount (xrTable8), and at the end their
    /// captions (xrTable18) and totals (xrTable17). The filter hides the block with "Detayları Gizle".</summary>
    public class _002_TourGeneralReport3 : ListReport
    {
        /// <summary>
        /// These are public so the filter form can hide or show each table and cell one by one.
        /// </summary>
        public XRTable xrTable7, xrTable8, xrTable17, xrTable18;
        public XRTableCell xrTableCell185, xrTableCell9, xrTableCell11, xrTableCell12, xrTableCell15, xrTableCell18;
        public XRTableCell xrTableCell50, xrTableCell22, xrTableCell23, xrTableCell24, xrTableCell25, xrTableCell26;
        public XRTableCell xrTableCell165, xrTableCell168, xrTableCell169, xrTableCell174, xrTableCell175, xrTableCell176;
        public XRTableCell xrTableCell177, xrTableCell178, xrTableCell179, xrTableCell184;

        /// <summary>
        /// Entry order must match the order of the five out cells of BlockTable, because index i
        /// fills column i of every table.
        /// </summary>
        static readonly (string Field, string Caption)[] Block =
            { ("CancelAdult", "İptal Yet."), ("CancelChild", "İptal Çoc."), ("CancelBaby", "İptal Beb."), ("Capacity", "Kapasite"), ("TotalNetPrice", "Net Tutar") };

        public _002_TourGeneralReport3() : base("Genel Tur Raporu")
        {
            Column("TourDate1", "Tarih", "dd.MM.yyyy");
            Column("Adult", "Yetişkin", "n0", total: true);
            Column("Child", "Çocuk", "n0", total: true);
            Column("Baby", "Bebek", "n0", total: true);

            xrTableCell185 = new XRTableCell { Text = "İptaller" };
            xrTable7 = BlockTable("xrTable7", xrTableCell185, out xrTableCell9, out xrTableCell11, out xrTableCell12, out xrTableCell15, out xrTableCell18);
            xrTableCell50 = new XRTableCell();
            xrTable8 = BlockTable("xrTable8", xrTableCell50, out xrTableCell22, out xrTableCell23, out xrTableCell24, out xrTableCell25, out xrTableCell26);
            xrTableCell184 = new XRTableCell { Text = "Toplam" };
            xrTable18 = BlockTable("xrTable18", xrTableCell184, out xrTableCell176, out xrTableCell177, out xrTableCell178, out xrTableCell179, out xrTableCell165);
            // The last cell of the totals row is kept only as the local net, so it is reached
            // through the cells array.
            xrTable17 = BlockTable("xrTable17", new XRTableCell(), out xrTableCell168, out xrTableCell169, out xrTableCell174, out xrTableCell175, out var net);
            // The rows here are page-header captions, detail values, footer captions and footer
            // totals, in that order.
            var cells = new[] { new[] { xrTableCell9, xrTableCell11, xrTableCell12, xrTableCell15, xrTableCell18 }, new[] { xrTableCell22, xrTableCell23, xrTableCell24, xrTableCell25, xrTableCell26 },
                new[] { xrTableCell176, xrTableCell177, xrTableCell178, xrTableCell179, xrTableCell165 }, new[] { xrTableCell168, xrTableCell169, xrTableCell174, xrTableCell175, net } };
            for (int i = 0; i < Block.Length; i++)
            {
                cells[0][i].Text = cells[2][i].Text = Block[i].Caption;
                // The null data source leaves the binding on the report's own DataSource.
                cells[1][i].DataBindings.Add("Text", null, Block[i].Field, "{0:n0}");
                cells[3][i].DataBindings.Add("Text", null, Block[i].Field);
                // The sum runs over the whole report; for example, dates with 2 and 3 cancelled
                // adults give 5.
                cells[3][i].Summary = new XRSummary(SummaryRunning.Report, SummaryFunc.Sum, "{0:n0}");
            }
            PageHeader.Controls.Add(xrTable7);
            Detail.Controls.Add(xrTable8);
            ReportFooter.Controls.AddRange(new XRControl[] { xrTable18, xrTable17 });
            // Every block table except the totals sits 20 down in its band, and the totals at 40
            // sit under the footer captions.
            xrTable7.LocationFloat = xrTable8.LocationFloat = xrTable18.LocationFloat = new DevExpress.Utils.PointFloat(0f, 20f);
            xrTable17.LocationFloat = new DevExpress.Utils.PointFloat(0f, 40f);
            // A height of 40 fits a 20-high row placed at 20, and the footer's 60 fits the totals
            // row ending at 60.
            PageHeader.HeightF = Detail.HeightF = 40f;
            ReportFooter.HeightF = 60f;
        }

        static XRTable BlockTable(string name, XRTableCell first, out XRTableCell c1, out XRTableCell c2, out XRTableCell c3, out XRTableCell c4, out XRTableCell c5)
        {
            var row = new XRTableRow { Name = name + "Row" };
            c1 = new XRTableCell(); c2 = new XRTableCell(); c3 = new XRTableCell(); c4 = new XRTableCell(); c5 = new XRTableCell();
            row.Cells.AddRange(new[] { first, c1, c2, c3, c4, c5 });
            var table = new XRTable { Name = name, Font = new Font("Tahoma", 8f), SizeF = new SizeF(650f, 20f) };
            table.Rows.Add(row);
            return table;
        }
    }
}
