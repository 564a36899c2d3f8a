/*
 * Sets up the hotel-confirmation report filter. A check-in period, a hotel lookup and an operator
 * lookup go to a single service call, and the rows it returns fill five columns, from hotel name
 * to confirmed percentage.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Otel Konfirme Raporu: per hotel, the rooms checking in in the period that the hotel has
    /// confirmed and those it has not.</summary>
    public class _061_ReservationConfirmGroupFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit checkinBegin, checkinEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp, operatorLookUp;

        public _061_ReservationConfirmGroupFilter() : base("Otel Konfirme Raporu")
        {
            (checkinBegin, checkinEnd) = PeriodFilter("checkin", "Giriş");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            operatorLookUp = LookupFilter("operatorLookUp", "Operatör", BelteTixMain.operatorList, "OperatorName");
            Column("HotelName", "Otel");
            Column("Rooms", "Oda", true);
            Column("Confirmed", "Konfirme", true);
            Column("Unconfirmed", "Konfirme Olmayan", true);
            Column("ConfirmedPercent", "Konfirme %");
        }

        /// <summary>
        /// All four filter values are passed by position, so their order must match the parameters
        /// of GetHotelConfirmReport. Each lookup goes through the same Id helper.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetHotelConfirmReport(Day(checkinBegin), Day(checkinEnd), Id(hotelLookUp), Id(operatorLookUp));
    }
}
