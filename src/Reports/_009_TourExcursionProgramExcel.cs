namespace BelteTix.Reports
{
    /// <summary>The excursion program (_002_TourGnReportFilter and _005_TourReportDaily, "Gezi Programı"): the tour
    /// operations of the days asked (BelteTix.Data.ReportExcursionProgram rows), numbered in SIRA, with their start,
    /// guides, vehicles and head counts.</summary>
    public class _009_TourExcursionProgramExcel : ListReport
    {
        public _009_TourExcursionProgramExcel() : base("Gezi Programı")
        {
            Column("SIRA", "Sıra", "n0", weight: 0.5);
            Column("OperationDate", "Tarih", "dd.MM.yyyy");
            Column("OperationCode", "Operasyon");
            Column("StartTime", "Saat", "HH:mm", weight: 0.7);
            Column("Guides", "Rehber", weight: 1.5);
            Column("Vehicles", "Araç", weight: 1.5);
            Column("Adult", "Yetişkin", "n0", total: true);
            Column("Child", "Çocuk", "n0", total: true);
            Column("Baby", "Bebek", "n0", total: true);
            Column("Remark", "Açıklama", weight: 2);
        }
    }
}
