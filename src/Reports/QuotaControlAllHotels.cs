/*
 * Lists the days in a date range on which hotels sold past their contract quota. The constructor
 * sets up the period and hotel filters and the grid columns. LoadRows passes the two days and the
 * chosen hotel's id to the quota overrun call.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Kontenjan Aşım: the days of the period on which a hotel sold more rooms than its contract quota.</summary>
    public class QuotaControlAllHotels : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit dateBegin, dateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp;

        public QuotaControlAllHotels() : base("Kontenjan Aşım")
        {
            (dateBegin, dateEnd) = PeriodFilter("date", "Tarih");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            Column("HotelName", "Otel");
            Column("RoomTypes", "Oda Tipleri");
            Column("Date", "Tarih");
            Column("Quota", "Kontenjan");
            Column("Sold", "Satılan");
            Column("Remaining", "Kalan");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetQuotaOverrun(Day(dateBegin), Day(dateEnd), Id(hotelLookUp));
    }
}
