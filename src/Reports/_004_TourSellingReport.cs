using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    /// <summary>The tour sales list (_004_TourSellingReportFilter, category 4): the sold tours by region,
    /// tour, guide and operator with their head counts, cancellations, amounts and collections; the
    /// guide column (xrTableCell25) is hidden when the list is summed per tour.</summary>
    public class _004_TourSellingReport : ListReport
    {
        public XRTableCell xrTableCell25;

        public _004_TourSellingReport() : base("Tur Satış Raporu")
        {
            Parameter("tur", "Tur Tarihi");
            Parameter("satis", "Satış Tarihi");
            Column("Bolge", "Bölge", weight: 1.5);
            Column("TourName", "Tur", weight: 2);
            xrTableCell25 = Column("GuideName", "Rehber", weight: 1.5);
            Column("OperatorName", "Operatör", weight: 1.5);
            Column("Adult", "Yetişkin", total: true, format: "n0");
            Column("Child", "Çocuk", total: true, format: "n0");
            Column("Baby", "Bebek", total: true, format: "n0");
            Column("CancelAdult", "İptal Y.", total: true, format: "n0");
            Column("TourPrice", "Tutar", total: true, format: "n2");
            Column("Komisyon", "Komisyon", total: true, format: "n2");
            Column("Netprice", "Net", total: true, format: "n2");
            Column("Tahsilat", "Tahsilat", total: true, format: "n2");
            Column("iade", "İade", total: true, format: "n2");
            Column("CurrencyCode", "Döviz");
        }
    }
}
