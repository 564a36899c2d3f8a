/*
 * Builds the filter form for the extra-service report. A check-in period, a hotel lookup and an
 * extra lookup feed one service call, and the returned list fills the seven columns declared in
 * the constructor.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Extra Servis Raporu: the priced extra services of the reservations checking in in the period.</summary>
    public class _060_ExtraPriceFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit checkinBegin, checkinEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp, extraLookUp;

        public _060_ExtraPriceFilter() : base("Extra Servis Raporu")
        {
            (checkinBegin, checkinEnd) = PeriodFilter("checkin", "Giriş");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            extraLookUp = LookupFilter("extraLookUp", "Extra", null, "Remark");
            Column("Voucher", "Voucher");
            Column("HotelName", "Otel");
            Column("CheckinDate", "Giriş");
            Column("Extra", "Extra");
            Column("Kind", "Alış/Satış");
            Column("Amount", "Tutar", true);
            Column("Currency", "Döviz");
            // The extra list comes from the service in the Load handler, not in the constructor.
            // The lookup is created with a null source and gets its data only when the form loads.
            Load += (s, e) => extraLookUp.Properties.DataSource = BelteTixMain.rClient.GetExtraPricelist();
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetExtraServiceReport(Day(checkinBegin), Day(checkinEnd), Id(hotelLookUp), Id(extraLookUp));
    }
}
