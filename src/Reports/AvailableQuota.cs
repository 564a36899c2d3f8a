/*
 * Declares a quota report screen on the shared report filter form. It has a date period and a
 * required hotel filter, six grid columns, and a row loader that passes the chosen period and
 * hotel to the service.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Otel Kalan Kontenjan Raporu: the rooms left of a hotel's contract quotas on each day of the period.</summary>
    public class AvailableQuota : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit dateBegin, dateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp;

        public AvailableQuota() : base("Otel Kalan Kontenjan Raporu")
        {
            (dateBegin, dateEnd) = PeriodFilter("date", "Tarih");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            Required(hotelLookUp, "Otel");
            Column("HotelName", "Otel");
            Column("RoomTypes", "Oda Tipleri");
            Column("Date", "Tarih");
            Column("Quota", "Kontenjan");
            Column("Sold", "Satılan");
            Column("Remaining", "Kalan");
        }

        /// <summary>
        /// Both period ends go through Day and the hotel through Id. The list the service returns
        /// becomes the grid's rows.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetAvailableQuota(Day(dateBegin), Day(dateEnd), Id(hotelLookUp));
    }
}
