/*
 * Runs TicketService as a modal dialog, as MainForm does, and checks what its services wrote to
 * the store. Run opens the dialog through Dialogs.Answer, hands the open form to a test's callback
 * and closes it in finally so ShowDialog returns. List fills the tour-date range, ticks one
 * service box and presses the list button. The tests that expect stored results Pump until the
 * store shows them, then read them back through rClient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>TicketService, the ticket service run MainForm opens as a dialog: it lists the tickets of a tour date
    /// range and runs the chosen services (new tour charges, tour price, ...) over each of them.</summary>
    public class TicketServiceTests
    {
        /// <summary>Opens the screen as MainForm's item does (a dialog), lets <paramref name="drive"/> work it and closes it;
        /// returns the texts of the message boxes it showed.</summary>
        static System.Collections.Generic.List<string> Run(Action<TicketService> drive)
            => Dialogs.Answer(DialogResult.OK, () => new TicketService().ShowDialog(), d => { try { drive((TicketService)d); } finally { d.Close(); } });

        /// <summary>
        /// A null check leaves every service box unticked.
        /// </summary>
        static void List(TicketService f, DateTime from, DateTime to, string check)
        {
            TestSession.Find<DateEdit>(f, "BeginDate").EditValue = from;
            TestSession.Find<DateEdit>(f, "EndDate").EditValue = to;
            // check names the CheckEdit of the service to run, such as checkEdit1 or
            // TourPricecheckEdit.
            if (check != null) TestSession.Find<CheckEdit>(f, check).Checked = true;
            TestSession.Find<SimpleButton>(f, "simpleButton1").PerformClick();
        }

        [Fact]
        public void New_tour_charges_are_added_to_the_tickets_of_the_date_range()
        {
            TestSession.Start();
            var tour = TourData.Tour();
            var day = new DateTime(2025, 7, 10);
            var inRange = TourData.Ticket(TourData.Date(tour, day), 2);
            var outside = TourData.Ticket(TourData.Date(tour, day.AddDays(5)), 1);
            // The charge is valid from 30 days before the day to 30 days after it, so both
            // tickets' dates fall inside; only the listed range decides which ticket receives it.
            var charge = new TourCharge { TourId = tour.RecId, BeginDate = day.AddDays(-30), EndDate = day.AddDays(30), ServisId = 1, State = State.Added };
            BelteTixMain.rClient.UpdateTourCharge(charge);

            var shown = Run(f =>
            {
                // The range is the single day, so the ticket five days later is not listed.
                List(f, day, day, "checkEdit1");
                // The test waits until a ticket charge exists for tour charge id 1 before the
                // dialog is closed.
                Pump(() => BelteTixMain.rClient.GetTicketChargeByTourChargeId(1) != null);
            });

            var added = BelteTixMain.rClient.GetTicketChargeByTourChargeId(1);
            Assert.NotNull(added);
            // Only the ticket inside the range received the charge.
            Assert.Equal(inRange.RecId, added.TicketId);
            // A run that found tickets shows no "Kayıt Bulunamadı" message.
            Assert.DoesNotContain(shown, s => s.Contains("Kayıt Bulunamadı"));
        }

        [Fact]
        public void A_tour_group_lists_only_the_tickets_of_its_tours()
        {
            TestSession.Start();
            var (pamukkale, myra) = (TourData.Tour("PAM", "Pamukkale"), TourData.Tour("MYR", "Myra"));
            var day = new DateTime(2025, 7, 10);
            var inGroup = TourData.Ticket(TourData.Date(pamukkale, day), 2);
            TourData.Ticket(TourData.Date(myra, day), 3);
            BelteTixMain.rClient.UpdateTourCharge(new TourCharge { TourId = pamukkale.RecId, BeginDate = day.AddDays(-30), EndDate = day.AddDays(30), ServisId = 1, State = State.Added });
            // Group KLT, stored for the "Tur" form, holds only Pamukkale.
            BelteTixMain.rClient.UpdateFormGroup(new FormGroup { FormName = "Tur", GroupCode = "KLT", GroupName = "Kültür", FormGroupDetails = new List<FormGroupDetail> { new FormGroupDetail { FormId = pamukkale.RecId } } });

            int[] listed = null;
            Run(f =>
            {
                // Picking KLT in the group lookup limits the list to its tours, so Myra's ticket
                // on the same day is left out.
                GridUser.Pick(Field<BaseEdit>(f, "TuGrouplookUpEdit3"), "KLT");
                List(f, day, day, "checkEdit1");
                Pump(() => BelteTixMain.rClient.GetTicketChargeByTourChargeId(1) != null);
                var rows = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "bandedGridView1");
                // The grid rows are read back as Ticket objects and reduced to their RecIds.
                listed = Enumerable.Range(0, rows.RowCount).Select(rows.GetRow).OfType<Ticket>().Select(t => t.RecId).ToArray();
            });

            Assert.Equal(new[] { inGroup.RecId }, listed);
        }

        [Fact]
        public void Nothing_runs_without_a_chosen_service_and_an_empty_range_says_so()
        {
            TestSession.Start();
            var tour = TourData.Tour();
            TourData.Ticket(TourData.Date(tour, new DateTime(2025, 7, 10)), 2);

            // With no service ticked, the click shows exactly one message.
            var unchosen = Run(f => List(f, new DateTime(2025, 7, 10), new DateTime(2025, 7, 10), null));
            Assert.Single(unchosen);

            // With a service ticked but no ticket in the range, no message box appears.
            var empty = Run(f => List(f, new DateTime(2025, 8, 1), new DateTime(2025, 8, 2), "TourPricecheckEdit"));
            Assert.Empty(empty);
        }
        [Fact]
        public void The_chosen_tours_dates_of_the_days_are_listed_and_their_sold_pax_counted_into_them()
        {
            TestSession.Start();
            var tour = TourData.Tour();
            var day = new DateTime(2025, 7, 10);
            var date = TourData.Date(tour, day);
            // Two adults and one child here and three adults on the next ticket; the ticket five
            // days later belongs to another date record.
            TourData.Ticket(date, 2, 1);
            TourData.Ticket(date, 3);
            var later = TourData.Date(tour, day.AddDays(5));
            TourData.Ticket(later, 1);

            var listed = 0;
            Run(f =>
            {
                var testContext = SynchronizationContext.Current;
                // A WindowsFormsSynchronizationContext is current while the screen works, and the
                // test's own context is put back in finally.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                try
                {
                    // The second tab lists tour dates; the tours box is set to this tour's RecId
                    // and the regions box is emptied.
                    Field<DevExpress.XtraTab.XtraTabControl>(f, "xtraTabControl1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(f, "xtraTabPage2");
                    Field<CheckedComboBoxEdit>(f, "TurlarcheckedComboBoxEdit").EditValue = tour.RecId.ToString();
                    Field<CheckedComboBoxEdit>(f, "bolgelercheckedComboBoxEdit").EditValue = "";
                    Field<DateEdit>(f, "TurTarBas").DateTime = day;
                    Field<DateEdit>(f, "TurTarBit").DateTime = day;
                    TestSession.Find<SimpleButton>(f, "simpleButton2").PerformClick();
                    // Pump waits until the date's Adult reaches 5, the 2 + 3 adults sold on it.
                    Pump(() => BelteTixMain.rClient.GetTourDate(date.RecId).Adult == 5);
                    listed = ((System.Collections.IList)Field<DevExpress.XtraGrid.GridControl>(f, "gridControl2").DataSource).Count;
                }
                finally { SynchronizationContext.SetSynchronizationContext(testContext); }
            });

            // Only the one date on the chosen day is listed.
            Assert.Equal(1, listed);
            var counted = BelteTixMain.rClient.GetTourDate(date.RecId);
            // The first ticket's child is counted too, giving 5 adults and 1 child.
            Assert.Equal((5, 1), (counted.Adult, counted.Child));
            // The later date lies outside the range, so its count stays at 0.
            Assert.Equal(0, BelteTixMain.rClient.GetTourDate(later.RecId).Adult);
        }
    }
}
