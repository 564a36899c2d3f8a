/*
 * Builds the guest-by-age report form. The constructor creates the stay period, hotel,
 * arrivals-only and two age editors through the base helpers and declares the grid columns. Check
 * refuses an inverted age range, and LoadRows sends the editor values to the report service in a
 * single call.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Yaş Bazlı Müşteri Listesi: the guests staying in (or arriving in) the period whose age lies
    /// in the range asked.</summary>
    public class _049_ArrivalInhouseCustomersFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit stayBegin, stayEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp;
        internal readonly DevExpress.XtraEditors.SpinEdit minAgeEdit, maxAgeEdit;
        internal readonly DevExpress.XtraEditors.CheckEdit arrivalsCheck;

        public _049_ArrivalInhouseCustomersFilter() : base("Yaş Bazlı Müşteri Listesi")
        {
            (stayBegin, stayEnd) = PeriodFilter("stay", "Konaklama");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            arrivalsCheck = CheckFilter("arrivalsCheck", "Yalnız Girişler");
            minAgeEdit = NumberFilter("minAgeEdit", "Yaş (en az)", 0);
            maxAgeEdit = NumberFilter("maxAgeEdit", "Yaş (en çok)", 0);
            Column("Guest", "Misafir");
            Column("Age", "Yaş");
            Column("BirthDate", "Doğum Tarihi");
            Column("HotelName", "Otel");
            Column("Voucher", "Voucher");
            Column("OperatorName", "Operatör");
            Column("CheckinDate", "Giriş");
            Column("CheckOutDate", "Çıkış");
        }

        /// <summary>
        /// The comparison runs only when the maximum is above 0. Min 18 with max 10 is refused,
        /// while min 18 with max 0 skips the comparison and falls through to base.Check.
        /// </summary>
        protected override string Check()
            => maxAgeEdit.Value > 0 && maxAgeEdit.Value < minAgeEdit.Value ? BelteTixMain.kelimeKontrol(Name, "En büyük yaş en küçük yaştan küçük olamaz", false) : base.Check();

        /// <summary>
        /// The (int) casts drop any fraction of the spin values, so 12.7 is sent as 12.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetGuestsByAge(Day(stayBegin), Day(stayEnd), Id(hotelLookUp), (int)minAgeEdit.Value, (int)maxAgeEdit.Value, arrivalsCheck.Checked);
    }
}
