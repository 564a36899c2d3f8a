using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Rehber Takım Performans: per team (its chief guide), the guides and the tickets of the tour days in the period with their people and amounts.</summary>
    public class _048_GuideTeamPerformanceFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit tourDateBegin, tourDateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit tourLookUp;

        public _048_GuideTeamPerformanceFilter() : base("Rehber Takım Performans")
        {
            (tourDateBegin, tourDateEnd) = PeriodFilter("tourDate", "Tur Tarihi");
            tourLookUp = LookupFilter("tourLookUp", "Tur", BelteTixMain.tourList, "TourName");
            Column("Name", "Takım");
            Column("Members", "Rehber", true);
            Column("Tickets", "Bilet", true);
            Column("Adult", "Yetişkin", true);
            Column("Child", "Çocuk", true);
            Column("Baby", "Bebek", true);
            Column("Pax", "Kişi", true);
            Column("CancelledPax", "İptal Kişi", true);
            Column("Amount", "Tutar", true);
            Column("PerPax", "Kişi Başı");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetTourStatistics("Team", Day(tourDateBegin), Day(tourDateEnd), false, Id(tourLookUp), 0, 0);
    }
}
