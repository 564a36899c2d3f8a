namespace BelteTix.Reports
{
    /// <summary>The daily tour program (_005_TourReportDaily, category 5): the tour operations of the days asked
    /// (BelteTix.Data.ReportDailyTour rows) by day, with their start, meeting place, sign, guide, vehicle and head counts.</summary>
    public class _005_TourReportDailyReport : ListReport
    {
        public _005_TourReportDailyReport() : base("Günlük Tur Programı")
        {
            Group("OperationDate", "Tarih");
            Column("OperationCode", "Operasyon");
            Column("StartTime", "Saat", "HH:mm", weight: 0.7);
            Column("StartPlace", "Buluşma", weight: 1.5);
            Column("TabelaNo", "Tabela");
            Column("Guides", "Rehber", weight: 1.5);
            Column("Vehicles", "Araç", weight: 1.5);
            Column("Adult", "Yetişkin", "n0", total: true);
            Column("Child", "Çocuk", "n0", total: true);
            Column("Baby", "Bebek", "n0", total: true);
            Column("Remark", "Açıklama", weight: 2);
        }
    }
}
