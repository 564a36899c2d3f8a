/*
 * Builds a tour statistics filter screen. The constructor registers a tour-date period and hotel
 * and operator lookups through the base form's helpers, then declares the result columns. LoadRows
 * passes the values of those editors to the report client's GetTourStatistics to fetch the rows.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Tur İstatistik Raporu: per tour, the tickets, people, cancelled people and amounts (local currency) of the tour days in the period.</summary>
    public class _019_statisticsReportsFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit tourDateBegin, tourDateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp, operatorLookUp;

        public _019_statisticsReportsFilter() : base("Tur İstatistik Raporu")
        {
            (tourDateBegin, tourDateEnd) = PeriodFilter("tourDate", "Tur Tarihi");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            operatorLookUp = LookupFilter("operatorLookUp", "Operatör", BelteTixMain.operatorList, "OperatorName");
            Column("Name", "Tur");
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
        /// The editors are read on every load, so filters changed after construction apply to the
        /// next fetch.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetTourStatistics("Tour", Day(tourDateBegin), Day(tourDateEnd), false, 0, Id(hotelLookUp), Id(operatorLookUp));
    }
}
