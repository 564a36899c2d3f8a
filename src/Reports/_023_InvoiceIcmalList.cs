using System.Drawing;
using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    /// <summary>The invoice summary list (_023_InvoiceIcmalFilter): the accommodation, packet, hotel extra,
    /// handling, transfer and tour packet amounts of the reservations with their totals; the filter
    /// names the side (buy or sale) in xrLabel2, sets the three notes and whether the rows are grouped.</summary>
    public class _023_InvoiceIcmalList : ListReport
    {
        public XRLabel xrLabel2 = new XRLabel { Name = "xrLabel2", SizeF = new SizeF(150f, 18f), LocationFloat = new DevExpress.Utils.PointFloat(500f, 0f) };
        public XRLabel ReportHeaderNote = new XRLabel { Name = "ReportHeaderNote", SizeF = new SizeF(650f, 18f), Text = "" };
        public XRLabel PageFooterNote = new XRLabel { Name = "PageFooterNote", SizeF = new SizeF(650f, 18f), Text = "" };
        public XRLabel ReportFooterNote = new XRLabel { Name = "ReportFooterNote", SizeF = new SizeF(650f, 18f), Text = "" };
        public bool group;

        public _023_InvoiceIcmalList() : base("Fatura İcmal Listesi")
        {
            ReportHeader.Controls.Add(xrLabel2);
            ReportHeaderNote.LocationFloat = new DevExpress.Utils.PointFloat(0f, ReportHeader.HeightF);
            ReportHeader.Controls.Add(ReportHeaderNote);
            ReportHeader.HeightF += 20f;
            ReportFooterNote.LocationFloat = new DevExpress.Utils.PointFloat(0f, 25f);
            ReportFooter.Controls.Add(ReportFooterNote);
            ReportFooter.HeightF = 45f;
            var pageFooter = new PageFooterBand { Name = "PageFooter", HeightF = 20f };
            pageFooter.Controls.Add(PageFooterNote);
            Bands.Add(pageFooter);
            Column("Konaklama", "Konaklama", "n2", total: true);
            Column("Paket", "Paket", "n2", total: true);
            Column("OtelExtra", "Otel Ekstra", "n2", total: true);
            Column("Handling", "Handling", "n2", total: true);
            Column("Transfer", "Transfer", "n2", total: true);
            Column("TourPacket", "Tur Paket", "n2", total: true);
            Column("TourPacketLocal", "Tur Paket (Yerel)", "n2", total: true);
        }
    }
}
