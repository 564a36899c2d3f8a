/*
 * Tests that the cancel button of TicketOwnerEdit, opened for one owner's tickets in Duzeltme
 * mode, refuses both a locked ticket and a ticket whose tour date is locked. Each refusal gives
 * exactly one message, and both tickets stay stored and listed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>TicketOwnerEdit.TicketCancel, the quick ticket entry's cancel rules: a locked ticket or a ticket on a locked
    /// tour date is not cancelled from the entry.</summary>
    public class TicketOwnerEditCancelTests
    {
        [Fact]
        public void A_locked_ticket_or_a_ticket_on_a_locked_tour_date_is_not_cancelled()
        {
            TestSession.Start();
            var data = TicketData.Seed();
            var owner = TicketData.Owner();
            var locked = data.Ticket(2, 501, owner.RecId);
            locked.Lock = 1;
            locked.State = State.Modified;
            BelteTixMain.rClient.UpdateTicket(locked, false, false, false, false, false);
            var open = data.Ticket(1, 502, owner.RecId);
            // The seeded date is locked after both tickets exist, so ticket 502 is blocked only by
            // its date.
            data.Date.Lock = 1;
            data.Date.State = State.Modified;
            BelteTixMain.rClient.UpdateTourDate(data.Date);

            using (var f = TicketOwnerEditTests.Open(owner.RecId, islemTipi.Duzeltme))
            {
                var view = Field<BandedGridView>(f, "bandedGridView1");
                // Cancel focuses the TicketInfo row of the given ticket, presses simpleButton4
                // answering Yes, and returns the messages shown.
                System.Collections.Generic.List<string> Cancel(Ticket t)
                {
                    view.FocusedRowHandle = Enumerable.Range(0, view.DataRowCount).Single(h => ((TicketInfo)view.GetRow(h)).ticket.RecId == t.RecId);
                    return Dialogs.Answer(DialogResult.Yes, () => TestSession.Find<SimpleButton>(f, "simpleButton4").PerformClick());
                }

                // The locked ticket gives only "Bilet Kilitli", even though its tour date is
                // locked as well.
                Assert.Equal(new[] { "Bilet Kilitli" }, Cancel(locked));
                Assert.Equal(new[] { "Tur Kilitli" }, Cancel(open));
                Assert.Equal(2, BelteTixMain.rClient.GetTicketInfolist(owner.RecId).Count);
                Assert.Equal(2, view.DataRowCount);
            }
        }
    }
}
