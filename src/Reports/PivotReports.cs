using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Pivot Rapor: the hotel reservations checking in in the period in a pivot of hotels by operator: rooms' people and nights.</summary>
    public class PivotReports : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit checkinBegin, checkinEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp, operatorLookUp;

        public PivotReports() : base("Pivot Rapor")
        {
            (checkinBegin, checkinEnd) = PeriodFilter("checkin", "Giriş");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            operatorLookUp = LookupFilter("operatorLookUp", "Operatör", BelteTixMain.operatorList, "OperatorName");
            PivotFields(new[] { "HotelName" }, new[] { "OperatorName" }, "Adult", "Child", "Nights");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetHotelVoucherList(0, 0, Id(hotelLookUp), Id(operatorLookUp), Day(checkinBegin), Day(checkinEnd), "");
    }
}
