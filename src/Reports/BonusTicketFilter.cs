/*
 * Declares the bonus ticket report on the shared report filter form. It has a tour-date period,
 * tour and guide lookups filled from the program-wide lists, and ten grid columns. The chosen
 * values are passed to the service when the rows are loaded.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Bonus Bilet Raporu: the tickets given free (no price, or free people) for the tour days in the period.</summary>
    public class BonusTicketFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit tourDateBegin, tourDateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit tourLookUp, guideLookUp;

        public BonusTicketFilter() : base("Bonus Bilet Raporu")
        {
            (tourDateBegin, tourDateEnd) = PeriodFilter("tourDate", "Tur Tarihi");
            tourLookUp = LookupFilter("tourLookUp", "Tur", BelteTixMain.tourList, "TourName");
            // Neither lookup is passed to Required, so the report can run without choosing a tour
            // or a guide.
            guideLookUp = LookupFilter("guideLookUp", "Rehber", BelteTixMain.guideList, "GuideName");
            Column("TicketNo", "Bilet No");
            Column("Serial", "Seri");
            Column("TourName", "Tur");
            Column("TourDate", "Tur Tarihi");
            Column("GuideName", "Rehber");
            Column("HotelName", "Otel");
            Column("Adult", "Yetişkin", true);
            Column("Child", "Çocuk", true);
            Column("Free", "Ücretsiz", true);
            Column("Amount", "Tutar", true);
        }

        /// <summary>
        /// The period ends go through Day and the lookups through Id, in the order the service call
        /// expects: begin, end, tour, guide.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetBonusTickets(Day(tourDateBegin), Day(tourDateEnd), Id(tourLookUp), Id(guideLookUp));
    }
}
