/*
 * Builds a price-search analysis form from a check-in period, night and adult counts, and a hotel
 * lookup, then adds the grid columns. Check guards the counts before the base check runs, and
 * LoadRows sends the filter values to the service in one call.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Fiyat Arama Analizi: for each check-in day of the period, the cheapest sale price the hotels' contracts give a stay of the nights and adults asked.</summary>
    public class SearchAnalyseResultForm : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit checkinBegin, checkinEnd;
        internal readonly DevExpress.XtraEditors.SpinEdit nightsEdit, adultEdit;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp;

        public SearchAnalyseResultForm() : base("Fiyat Arama Analizi")
        {
            (checkinBegin, checkinEnd) = PeriodFilter("checkin", "Giriş");
            nightsEdit = NumberFilter("nightsEdit", "Gece", 7);
            adultEdit = NumberFilter("adultEdit", "Yetişkin", 2);
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            Column("CheckinDate", "Giriş");
            Column("HotelName", "Otel");
            Column("Nights", "Gece");
            Column("Adult", "Yetişkin");
            Column("Price", "Fiyat");
            Column("Currency", "Döviz");
            Column("Offers", "Teklif");
        }

        /// <summary>
        /// A night or adult count below 1 returns the translated message without running the base
        /// check; otherwise the base result is returned.
        /// </summary>
        protected override string Check() => nightsEdit.Value < 1 || adultEdit.Value < 1 ? BelteTixMain.kelimeKontrol(Name, "Gece ve yetişkin sayısı giriniz", false) : base.Check();

        /// <summary>
        /// The spin values are cast to int, so a fractional entry such as 2.5 is sent as 2.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetSearchAnalyse(Day(checkinBegin), Day(checkinEnd), (int)nightsEdit.Value, (int)adultEdit.Value, Id(hotelLookUp));
    }
}
