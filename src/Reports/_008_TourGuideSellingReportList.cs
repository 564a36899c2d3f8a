using System.Drawing;
using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    /// <summary>The guides' tour sales list (_008_GuideTourSellingReport): the sold tours per guide with
    /// head counts, cancellations, amounts, commission and collections; the filter writes the tour
    /// period into taribas and tarihbit.</summary>
    public class _008_TourGuideSellingReportList : ListReport
    {
        public XRLabel taribas = new XRLabel { Name = "taribas", SizeF = new SizeF(90f, 18f), LocationFloat = new DevExpress.Utils.PointFloat(0f, 28f) };
        public XRLabel tarihbit = new XRLabel { Name = "tarihbit", SizeF = new SizeF(90f, 18f), LocationFloat = new DevExpress.Utils.PointFloat(100f, 28f) };

        public _008_TourGuideSellingReportList() : base("Tur Rehber Satış Listesi")
        {
            ReportHeader.Controls.AddRange(new XRControl[] { taribas, tarihbit });
            Group("GuideName", "Rehber");
            Column("TourName", "Tur", weight: 2);
            Column("OperatorName", "Operatör", weight: 1.5);
            Column("Adult", "Yetişkin", "n0", total: true);
            Column("Child", "Çocuk", "n0", total: true);
            Column("Baby", "Bebek", "n0", total: true);
            Column("CancelAdult", "İptal Y.", "n0", total: true);
            Column("TourPrice", "Tutar", "n2", total: true);
            Column("Komisyon", "Komisyon", "n2", total: true);
            Column("Tahsilat", "Tahsilat", "n2", total: true);
            Column("CurrencyCode", "Döviz");
        }
    }
}
