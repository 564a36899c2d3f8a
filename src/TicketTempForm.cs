/*
 * Lists the pending online tickets whose sale date falls in the chosen range and lets the user
 * take the focused one in or reject it; both toolbar items go through Apply, which calls the
 * matching server method and then reloads the rows.
 */
using System.Collections;
using BelteTix.Data;
using DevExpress.XtraBars;

namespace BelteTix
{
    /// <summary>The tickets sold online that wait to be taken in (Online Bilet Aktarımı), by sale
    /// date: "Aktar" takes the focused ticket in, "Reddet" deletes it.</summary>
    public class TicketTempForm : FilterGridForm
    {
        internal readonly BarButtonItem acceptItem = new BarButtonItem { Caption = "Aktar" };
        internal readonly BarButtonItem rejectItem = new BarButtonItem { Caption = "Reddet" };

        public TicketTempForm() : base("TicketTempForm", "Online Bilet Aktarımı", "Satış Tarihi")
        {
            // The range opens on the seven days before today, through today.
            beginDateEdit.DateTime = System.DateTime.Today.AddDays(-7);
            endDateEdit.DateTime = System.DateTime.Today;
            AddItem(acceptItem, () => Apply(true));
            AddItem(rejectItem, () => Apply(false));
        }

        protected override IList Query() => BelteTixMain.rClient.GetPendingTickets(BeginDate, EndDate);

        void Apply(bool accept)
        {
            var ticket = Focused<Ticket>();
            if (ticket == null) return;
            // Only a rejection asks for a yes. The rows are reloaded even when the server answers
            // with a nonzero ErrorType.
            if (!accept && !Ask("Bilet silinsin mi?")) return;
            var answer = accept ? BelteTixMain.rClient.AcceptPendingTicket(ticket.RecId) : BelteTixMain.rClient.RejectPendingTicket(ticket.RecId);
            if (answer.ErrorType != 0) Tell(answer.Message);
            RefreshRows();
        }
    }
}
