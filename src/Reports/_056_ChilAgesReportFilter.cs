/*
 * Builds the age-group count form from a check-in period, a hotel lookup and three age limits
 * whose defaults are 2, 12 and 65, with one count column per group plus a total. Check requires
 * the limits in rising order. LoadRows then sends them, truncated to whole years, with the period
 * and hotel id to the report service.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Çocuk Yaşlı Yetişkin Raporu: per hotel, the guests checking in in the period counted as
    /// babies, children, adults and elderly by their age on arrival.</summary>
    public class _056_ChilAgesReportFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit checkinBegin, checkinEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp;
        internal readonly DevExpress.XtraEditors.SpinEdit babyAgeEdit, childAgeEdit, elderlyAgeEdit;

        public _056_ChilAgesReportFilter() : base("Çocuk Yaşlı Yetişkin Raporu")
        {
            (checkinBegin, checkinEnd) = PeriodFilter("checkin", "Giriş");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            babyAgeEdit = NumberFilter("babyAgeEdit", "Bebek (yaş altı)", 2);
            childAgeEdit = NumberFilter("childAgeEdit", "Çocuk (yaş altı)", 12);
            elderlyAgeEdit = NumberFilter("elderlyAgeEdit", "Yaşlı (yaş ve üstü)", 65);
            Column("HotelName", "Otel");
            Column("Baby", "Bebek", true);
            Column("Child", "Çocuk", true);
            Column("Adult", "Yetişkin", true);
            Column("Elderly", "Yaşlı", true);
            Column("Total", "Toplam", true);
        }

        /// <summary>
        /// Equal limits pass, since only a strictly greater value is refused. For example, 2, 12,
        /// 65 passes, 14, 12, 65 fails, and 12, 12, 65 passes.
        /// </summary>
        protected override string Check()
            => babyAgeEdit.Value > childAgeEdit.Value || childAgeEdit.Value > elderlyAgeEdit.Value ? BelteTixMain.kelimeKontrol(Name, "Yaş sınırları sırasız", false) : base.Check();

        protected override IList LoadRows() => BelteTixMain.rClient.GetAgeGroupReport(Day(checkinBegin), Day(checkinEnd), Id(hotelLookUp), (int)babyAgeEdit.Value, (int)childAgeEdit.Value, (int)elderlyAgeEdit.Value);
    }
}
