/*
 * Builds the payment and collection plan filter. A due-date period, two checks for which sides to
 * include, and hotel and operator lookups all feed one client query. Check returns a message of
 * its own when both sides are cleared. Amount sits beside Currency and LocalAmount, so rows in
 * different currencies show both their own and the local value.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Ödeme Tahsilat Plan Listesi: the collections due from the operators and the payments due
    /// to the hotels of the reservations, by due date in the period.</summary>
    public class _031_PayColPlanReportFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit dueBegin, dueEnd;
        internal readonly DevExpress.XtraEditors.CheckEdit collectionCheck, paymentCheck;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp, operatorLookUp;

        public _031_PayColPlanReportFilter() : base("Ödeme Tahsilat Plan Listesi")
        {
            (dueBegin, dueEnd) = PeriodFilter("due", "Vade");
            collectionCheck = CheckFilter("collectionCheck", "Tahsilatlar");
            paymentCheck = CheckFilter("paymentCheck", "Ödemeler");
            // Both sides start ticked, so a new form passes Check until the user clears both.
            collectionCheck.Checked = paymentCheck.Checked = true;
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            operatorLookUp = LookupFilter("operatorLookUp", "Operatör", BelteTixMain.operatorList, "OperatorName");
            Column("DueDate", "Vade");
            Column("Kind", "Tür");
            Column("Party", "Cari");
            Column("Voucher", "Voucher");
            Column("Amount", "Tutar", true);
            Column("Currency", "Döviz");
            Column("LocalAmount", "Yerel Tutar", true);
        }

        /// <summary>
        /// With neither side ticked, the result is kelimeKontrol's text for the form's Name and
        /// this message, and base.Check is not reached. Otherwise base.Check decides.
        /// </summary>
        protected override string Check()
            => !collectionCheck.Checked && !paymentCheck.Checked ? BelteTixMain.kelimeKontrol(Name, "Tahsilat veya ödeme seçiniz", false) : base.Check();

        protected override IList LoadRows() => BelteTixMain.rClient.GetPayColPlan(Day(dueBegin), Day(dueEnd), collectionCheck.Checked, paymentCheck.Checked, Id(hotelLookUp), Id(operatorLookUp));
    }
}
