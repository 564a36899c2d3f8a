namespace BelteTix.Reports
{
    /// <summary>The tour quotation report (_004_TourSellingReportFilter, category 40): the sold tickets
    /// with their serial and number, head counts and prices.</summary>
    public class _040_TourCotasyonReport : ListReport
    {
        public _040_TourCotasyonReport() : base("Tur Kotasyon Raporu")
        {
            Column("Serial", "Seri");
            Column("TicketNo", "Bilet No");
            Column("Adult", "Yetişkin", total: true, format: "n0");
            Column("Child", "Çocuk", total: true, format: "n0");
            Column("Baby", "Bebek", total: true, format: "n0");
            Column("TourPrice", "Tutar", total: true, format: "n2");
            Column("NetPrice", "Net", total: true, format: "n2");
        }
    }
}
