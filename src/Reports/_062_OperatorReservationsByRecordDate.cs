/*
 * Defines the operator-reservation report filter, keyed on the record date rather than on
 * check-in. The period and an operator lookup drive one service call whose rows fill seven
 * columns.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Operatör Rezervasyon Raporu: per operator, the reservations recorded in the period.</summary>
    public class _062_OperatorReservationsByRecordDate : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit recordBegin, recordEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit operatorLookUp;

        public _062_OperatorReservationsByRecordDate() : base("Operatör Rezervasyon Raporu")
        {
            (recordBegin, recordEnd) = PeriodFilter("record", "Kayıt");
            operatorLookUp = LookupFilter("operatorLookUp", "Operatör", BelteTixMain.operatorList, "OperatorName");
            Column("Code", "Kod");
            Column("Name", "Operatör");
            Column("Reservations", "Rezervasyon", true);
            Column("Rooms", "Oda", true);
            Column("Pax", "Kişi", true);
            Column("RoomNights", "Oda Gece", true);
            Column("Sale", "Satış", true);
        }

        /// <summary>
        /// Day is applied to each bound of the record-date period and Id to the operator lookup
        /// before the positional call. The other report filters use the same conversions.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetOperatorReservationsByRecordDate(Day(recordBegin), Day(recordEnd), Id(operatorLookUp));
    }
}
