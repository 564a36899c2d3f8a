/*
 * Builds the seller performance filter: a sale-date period and an optional tour lookup go to the
 * shared tour statistics query, grouped by seller. Each row gives the seller's tickets, people,
 * cancelled people, amount and amount per person.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Tur Satış Performans Raporu: per seller (the user who recorded the tickets), the tickets sold in the period with their people and amounts.</summary>
    public class _046_TurStaticsReportsFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit saleBegin, saleEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit tourLookUp;

        public _046_TurStaticsReportsFilter() : base("Tur Satış Performans Raporu")
        {
            (saleBegin, saleEnd) = PeriodFilter("sale", "Satış Tarihi");
            tourLookUp = LookupFilter("tourLookUp", "Tur", BelteTixMain.tourList, "TourName");
            Column("Name", "Satıcı");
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
        /// _048_GuideTeamPerformanceFilter makes the same query with "Team" and false in place of
        /// "Seller" and true. This report passes the sale period as the range.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetTourStatistics("Seller", Day(saleBegin), Day(saleEnd), true, Id(tourLookUp), 0, 0);
    }
}
