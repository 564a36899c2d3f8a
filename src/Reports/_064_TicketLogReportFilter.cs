/*
 * Sets up the ticket change-log report filter. An action-date period, free-text user and numeric
 * ticket number go to one service call, whose rows show each changed field with its old and new
 * values.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Bilet Log Raporu: the changes made to the tickets in the period, by a user, of a ticket number.</summary>
    public class _064_TicketLogReportFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit actionBegin, actionEnd;
        internal readonly DevExpress.XtraEditors.TextEdit userEdit;
        internal readonly DevExpress.XtraEditors.SpinEdit ticketNoEdit;

        public _064_TicketLogReportFilter() : base("Bilet Log Raporu")
        {
            (actionBegin, actionEnd) = PeriodFilter("action", "İşlem Tarihi");
            userEdit = TextFilter("userEdit", "Kullanıcı");
            ticketNoEdit = NumberFilter("ticketNoEdit", "Bilet No", 0);
            Column("ActionDate", "İşlem Tarihi");
            Column("UserCode", "Kullanıcı");
            Column("TicketNo", "Bilet No");
            Column("FieldName", "Alan");
            Column("OldValue", "Eski Değer");
            Column("NewValue", "Yeni Değer");
        }

        /// <summary>
        /// Casting the spin edit's decimal Value to int drops any fraction. A value outside the int
        /// range throws OverflowException.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetTicketLogReport(Day(actionBegin), Day(actionEnd), TextOf(userEdit), (int)ticketNoEdit.Value);
    }
}
