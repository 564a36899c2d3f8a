/*
 * Builds the guide performance form from a tour-date period, a tour lookup and nine grid columns
 * of per-guide counts and amounts. LoadRows sends these to GetTourStatistics together with fixed
 * arguments.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Rehber Performans Raporu: per guide, the tickets of the tour days in the period with their people and amounts.</summary>
    public class _057_TurStaticsReportsFilter2 : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit tourDateBegin, tourDateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit tourLookUp;

        public _057_TurStaticsReportsFilter2() : base("Rehber Performans Raporu")
        {
            (tourDateBegin, tourDateEnd) = PeriodFilter("tourDate", "Tur Tarihi");
            tourLookUp = LookupFilter("tourLookUp", "Tur", BelteTixMain.tourList, "TourName");
            Column("Name", "Rehber");
            Column("Tickets", "Bilet", true);
            Column("Adult", "Yetişkin", true);
            Column("Child", "Çocuk", true);
            Column("Baby", "Bebek", true);
            Column("Pax", "Kişi", true);
            Column("CancelledPax", "İptal Kişi", true);
            Column("Amount", "Tutar", true);
            Column("PerPax", "Kişi Başı");
        }

        /// <summary>
        /// Only the period and the tour id come from the form. "Guide", false and the two zeros are
        /// literals, so this form cannot change them.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetTourStatistics("Guide", Day(tourDateBegin), Day(tourDateEnd), false, Id(tourLookUp), 0, 0);
    }
}
