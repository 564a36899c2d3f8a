using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    /// <summary>The guides' excursion performance (_007_CustomerPerformList, "EXCURSION &amp; SHOP &amp; FLIGHT PERFORMANCE"):
    /// per guide (BelteTix.Data.GuidePerform rows) the arrivals, the pax sold and its revenue; the header cells show the
    /// year, the check-in and sale periods, and the filter writes the sold share and revenue per arrival under the totals.</summary>
    public class _007_GuidePerfomReport : ListReport
    {
        public XRTableCell yearxrTableCell45, GirisxrTableCell44, TourxrTableCell46;
        public XRTableCell ort1xrTableCell41, ort2xrTableCell41, ort3xrTableCell45, ort4xrTableCell45;

        public _007_GuidePerfomReport() : base("Rehber Performans")
        {
            PerformHeader.Add(this, out yearxrTableCell45, out GirisxrTableCell44, out TourxrTableCell46, "Yıl", "Giriş", "Satış");
            Column("GuideName", "Rehber", weight: 2);
            Column("ATotal", "Gelen", "n0", total: true);
            Column("STotal", "Satılan", "n0", total: true);
            Column("SRevenue", "Satış Geliri", "n2", total: true);
            Column("GTotal", "Gezi", "n0", total: true);
            Column("GRevenue", "Gezi Geliri", "n2", total: true);
            PerformHeader.Shares(this, out ort1xrTableCell41, out ort2xrTableCell41, out ort3xrTableCell45, out ort4xrTableCell45);
        }
    }

    /// <summary>The hotels' excursion performance (_007_CustomerPerformList, "HOTEL EXCURSION &amp; SHOP &amp; FLIGHT
    /// PERFORMANCE"): per hotel (BelteTix.Data.GuidePerformHotel rows) the arrivals, the pax sold and its revenue.</summary>
    public class _007_GuidePerfomHotelReport : ListReport
    {
        public XRTableCell yearxrTableCell45, GirisxrTableCell44, TourxrTableCell46;
        public XRTableCell Ort1xrTableCell12, OrtPP1xrTableCell12, ort3xrTableCell12, pp2xrTableCell12;

        public _007_GuidePerfomHotelReport() : base("Rehber Performans Otel")
        {
            PerformHeader.Add(this, out yearxrTableCell45, out GirisxrTableCell44, out TourxrTableCell46, "Yıl", "Giriş", "Tur");
            Column("HotelName", "Otel", weight: 2);
            Column("ATotal", "Gelen", "n0", total: true);
            Column("STotal", "Satılan", "n0", total: true);
            Column("SRevenue", "Satış Geliri", "n2", total: true);
            Column("GTotal", "Gezi", "n0", total: true);
            Column("GRevenue", "Gezi Geliri", "n2", total: true);
            PerformHeader.Shares(this, out Ort1xrTableCell12, out OrtPP1xrTableCell12, out ort3xrTableCell12, out pp2xrTableCell12);
        }
    }

    /// <summary>The flight excursions performance (_007_CustomerPerformList, "FLIGHT EXCURSIONS PERFORMANCE"): per row
    /// (BelteTix.Data.GuideFlyRep) the arrivals and the pax of each flight excursion; the filter writes each one's share
    /// of the arrivals and the average under the totals.</summary>
    public class _007_GuideFlyPerReport : ListReport
    {
        public XRLabel YearxrLabel2;
        public XRTableCell cixrTableCell1, SellxrTableCell3;
        public XRTableCell ISRxrTableCell36, ISTxrTableCell36, CypxrTableCell36, AvxrTableCell36;

        public _007_GuideFlyPerReport() : base("Rehber Uçak Doluluk Performans")
        {
            PerformHeader.Add(this, out var year, out cixrTableCell1, out SellxrTableCell3, "Yıl", "Giriş", "Satış");
            YearxrLabel2 = new XRLabel { Name = "YearxrLabel2", SizeF = new System.Drawing.SizeF(100f, 18f), LocationFloat = new DevExpress.Utils.PointFloat(520f, 0f) };
            ReportHeader.Controls.Add(YearxrLabel2);
            year.Visible = false;
            Column("GuideName", "Rehber", weight: 2);
            Column("ATotal", "Gelen", "n0", total: true);
            Column("ISRPax", "İsrail", "n0", total: true);
            Column("ISTPax", "İstanbul", "n0", total: true);
            Column("CYPPax", "Kıbrıs", "n0", total: true);
            Column("TotalPax", "Toplam", "n0", total: true);
            PerformHeader.Shares(this, out ISRxrTableCell36, out ISTxrTableCell36, out CypxrTableCell36, out AvxrTableCell36, "% İsrail", "% İstanbul", "% Kıbrıs", "% Ortalama");
        }
    }

    /// <summary>The parts the performance reports share: the period cells under the title, and a line of the filter's
    /// computed shares under the totals.</summary>
    static class PerformHeader
    {
        public static void Add(ListReport report, out XRTableCell year, out XRTableCell first, out XRTableCell second, string yearCaption, string firstCaption, string secondCaption)
        {
            var table = new XRTable { Name = "periodTable", SizeF = new System.Drawing.SizeF(500f, 18f), LocationFloat = new DevExpress.Utils.PointFloat(0f, 28f), Font = new System.Drawing.Font("Tahoma", 8f) };
            var row = new XRTableRow();
            year = new XRTableCell(); first = new XRTableCell(); second = new XRTableCell();
            row.Cells.AddRange(new[] { new XRTableCell { Text = yearCaption }, year, new XRTableCell { Text = firstCaption }, first, new XRTableCell { Text = secondCaption }, second });
            table.Rows.Add(row);
            report.Bands["ReportHeader"].Controls.Add(table);
            report.Bands["ReportHeader"].HeightF = 50f;
        }

        public static void Shares(ListReport report, out XRTableCell a, out XRTableCell b, out XRTableCell c, out XRTableCell d,
            string ca = "% Satış", string cb = "Kişi Başı Satış", string cc = "% Gezi", string cd = "Kişi Başı Gezi")
        {
            var table = new XRTable { Name = "shareTable", SizeF = new System.Drawing.SizeF(650f, 18f), LocationFloat = new DevExpress.Utils.PointFloat(0f, 22f), Font = new System.Drawing.Font("Tahoma", 8f) };
            var row = new XRTableRow();
            a = new XRTableCell(); b = new XRTableCell(); c = new XRTableCell(); d = new XRTableCell();
            row.Cells.AddRange(new[] { new XRTableCell { Text = ca }, a, new XRTableCell { Text = cb }, b, new XRTableCell { Text = cc }, c, new XRTableCell { Text = cd }, d });
            table.Rows.Add(row);
            report.Bands["ReportFooter"].Controls.Add(table);
            report.Bands["ReportFooter"].HeightF = 44f;
        }
    }
}
