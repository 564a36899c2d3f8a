/*
 * Defines a report filter form for the daily reservation prices. The constructor builds a stay
 * period filter, hotel and operator lookups, and the result grid's columns. LoadRows then passes
 * those filter values to the reservation client for the rows.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Rezervasyon Günlük Fiyat Listesi: the daily prices of the reservations for the stay days
    /// in the period.</summary>
    public class _067_ReservationDailyAmountFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit stayBegin, stayEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp, operatorLookUp;

        public _067_ReservationDailyAmountFilter() : base("Rezervasyon Günlük Fiyat Listesi")
        {
            (stayBegin, stayEnd) = PeriodFilter("stay", "Konaklama");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            operatorLookUp = LookupFilter("operatorLookUp", "Operatör", BelteTixMain.operatorList, "OperatorName");
            Column("Voucher", "Voucher");
            Column("HotelName", "Otel");
            Column("StayDate", "Tarih");
            Column("Kind", "Alış/Satış");
            Column("Amount", "Tutar", true);
            Column("Currency", "Döviz");
        }

        /// <summary>
        /// The period dates and both lookup selections are read each time LoadRows runs, so the
        /// rows follow whatever the filters hold at that moment.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetReservationDailyAmounts(Day(stayBegin), Day(stayEnd), Id(hotelLookUp), Id(operatorLookUp));
    }
}
