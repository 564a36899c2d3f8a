/*
 * Builds the arrival/departure flight list form from a date period, two direction check boxes, a
 * flight lookup and seven grid columns. Check refuses a request with neither direction ticked, and
 * LoadRows passes both flags and the flight id to the report service.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Geliş-Dönüş Uçak Listesi: the guests arriving or departing by flight on the days of the period.</summary>
    public class _051_FlightCustomerReportFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit dateBegin, dateEnd;
        internal readonly DevExpress.XtraEditors.CheckEdit arrivalCheck, departureCheck;
        internal readonly DevExpress.XtraEditors.LookUpEdit flightLookUp;

        public _051_FlightCustomerReportFilter() : base("Geliş-Dönüş Uçak Listesi")
        {
            (dateBegin, dateEnd) = PeriodFilter("date", "Tarih");
            arrivalCheck = CheckFilter("arrivalCheck", "Gelişler");
            departureCheck = CheckFilter("departureCheck", "Dönüşler");
            // Both directions start ticked, so the form opens in a state that passes Check. The
            // chained assignment sets departureCheck first and copies its value to arrivalCheck.
            arrivalCheck.Checked = departureCheck.Checked = true;
            flightLookUp = LookupFilter("flightLookUp", "Uçuş", BelteTixMain.FlightList, "FlightCode");
            Column("Direction", "Yön");
            Column("Date", "Tarih");
            Column("FlightCode", "Uçuş");
            Column("Guest", "Misafir");
            Column("HotelName", "Otel");
            Column("Voucher", "Voucher");
            Column("OperatorName", "Operatör");
        }

        /// <summary>
        /// Ticking either box alone is enough to pass.
        /// </summary>
        protected override string Check() => !arrivalCheck.Checked && !departureCheck.Checked ? BelteTixMain.kelimeKontrol(Name, "Geliş veya dönüş seçiniz", false) : base.Check();

        protected override IList LoadRows() => BelteTixMain.rClient.GetFlightCustomerList(Day(dateBegin), Day(dateEnd), arrivalCheck.Checked, departureCheck.Checked, Id(flightLookUp));
    }
}
