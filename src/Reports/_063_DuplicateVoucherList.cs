/*
 * Builds the filter for the list of vouchers with several stays. A check-in period and an operator
 * lookup go to one service call, whose rows show voucher, operator, hotel, dates and stay count.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Çoklu Konaklama Listesi: the stays of the vouchers that have more than one stay checking in
    /// in the period.</summary>
    public class _063_DuplicateVoucherList : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit checkinBegin, checkinEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit operatorLookUp;

        public _063_DuplicateVoucherList() : base("Çoklu Konaklama Listesi")
        {
            (checkinBegin, checkinEnd) = PeriodFilter("checkin", "Giriş");
            operatorLookUp = LookupFilter("operatorLookUp", "Operatör", BelteTixMain.operatorList, "OperatorName");
            Column("Voucher", "Voucher");
            Column("OperatorName", "Operatör");
            Column("HotelName", "Otel");
            Column("CheckinDate", "Giriş");
            Column("CheckOutDate", "Çıkış");
            Column("Stays", "Konaklama");
        }

        /// <summary>
        /// No hotel filter is offered here. Only the period and the operator narrow the list.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetDuplicateVoucherList(Day(checkinBegin), Day(checkinEnd), Id(operatorLookUp));
    }
}
