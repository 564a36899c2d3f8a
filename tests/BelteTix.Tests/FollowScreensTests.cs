/*
 * Checks the screens that show stored history and support data: the day's sign-ins, the change log
 * with its user and table filters, deleted records, the integration users' log, note picking, lock
 * clearing and daily exchange rates. Each test starts a TestSession and writes data through
 * BelteTixMain.rClient as the session user, or once as an integration user. It then opens the
 * screen and reads its grid data source through Shown, or reads the store. Dialogs.Answer replies
 * to message boxes and returns what was shown.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The screens that follow the stored data: logins, change log, deleted records, and the
    /// notes, maintenance and exchange rate screens.</summary>
    public class FollowScreensTests
    {
        /// <summary>
        /// The date-range screens keep their rows in gridControl1's data source; the cast gives a
        /// plain list to count or filter.
        /// </summary>
        static IList Shown(DateRangeList list) => (IList)list.gridControl1.DataSource;

        [Fact]
        public void The_sign_ins_of_the_day_are_listed()
        {
            TestSession.Start();
            using (var list = new LoginInfoList())
            {
                // Opening the list shows today's sign-ins, and the only one is the session's own
                // admin login.
                list.Show();
                var login = Shown(list).Cast<LoginInfo>().Single();
                Assert.Equal(TestSession.AdminCode, login.UserCode);
                // A range of tomorrow alone finds no sign-in.
                list.beginDateEdit.DateTime = DateTime.Today.AddDays(1);
                list.endDateEdit.DateTime = DateTime.Today.AddDays(1);
                list.listButton.PerformClick();
                Assert.Empty(Shown(list));
            }
        }

        [Fact]
        public void The_change_log_is_filtered_by_user_and_table_and_deleted_records_are_listed()
        {
            TestSession.Start();
            // One bank and one market change are written as the admin; the unfiltered log shows
            // the Market change among its lines.
            BelteTixMain.rClient.UpdateBank(new Bank { Code = "ZRT", Name = "Ziraat" });
            var bank = BelteTixMain.rClient.GetBanklist().Single();
            BelteTixMain.rClient.UpdateMarket(new Market { Code = "DE", Name = "Almanya" });
            using (var log = new LogFollow())
            {
                log.Show();
                Assert.Contains(Shown(log).Cast<AgencyLog>(), l => l.TableName == "Market");
                // The table filter leaves the single Bank entry; adding a user filter that matches
                // no one empties the list.
                log.tableTextEdit.Text = "Bank";
                log.listButton.PerformClick();
                Assert.Equal("Bank", Shown(log).Cast<AgencyLog>().Single().TableName);
                log.userTextEdit.Text = "someone";
                log.listButton.PerformClick();
                Assert.Empty(Shown(log));
            }
            // Deleting the bank leaves one deleted-record line. It holds the table, the bank's id
            // as MasterId, the old value as code and name joined by a space, and the user who
            // deleted it.
            BelteTixMain.rClient.DeleteBank(bank.RecId);
            using (var deleted = new AgencyDeleteInfoList())
            {
                deleted.Show();
                var line = Shown(deleted).Cast<AgencyLog>().Single();
                Assert.Equal("Bank", line.TableName);
                Assert.Equal(bank.RecId, line.MasterId);
                Assert.Equal("ZRT Ziraat", line.OldValue);
                Assert.Equal(TestSession.AdminCode, line.UserCode);
            }
        }

        [Fact]
        public void The_integration_log_shows_only_what_integration_users_wrote()
        {
            TestSession.Start();
            BelteTixMain.rClient.UpdateIntegrationUser(new IntegrationUser { Code = "WEB", Name = "Web" });
            BelteTixMain.rClient.UpdateBank(new Bank { Code = "ZRT", Name = "Ziraat" });
            // From here the client writes as the integration user WEB, so this log leaves out the
            // bank written before as the admin and shows only the Market change.
            BelteTixMain.rClient.UserName = "WEB";
            BelteTixMain.rClient.UpdateMarket(new Market { Code = "DE", Name = "Almanya" });
            using (var log = new ActionLogList())
            {
                log.Show();
                Assert.Equal("Market", Shown(log).Cast<AgencyLog>().Single().TableName);
            }
        }

        /// <summary>A report filter as the note screen's callers are: it takes the chosen note.</summary>
        class NoteTaker : Form
        {
            /// <summary>
            /// Receives the note passed through SetText.
            /// </summary>
            public string Note;
            public void SetText(string note) => Note = note;
        }

        [Fact]
        public void A_note_chosen_for_a_filter_goes_to_that_filter()
        {
            TestSession.Start();
            BelteTixMain.rClient.UpdateAgencyNote(new AgencyNote { Code = "N1", Note = "Transferler 10 dk önce hazır olmalı" });
            using (var filter = new NoteTaker())
            {
                filter.Show();
                // With select set, the select button closes the note list with OK, and the chosen
                // note reaches the open filter form.
                using (var notes = new AgencyNoteForm { select = true })
                {
                    notes.Show();
                    notes.selectItem.PerformClick();
                    Assert.Equal(DialogResult.OK, notes.DialogResult);
                }
                Assert.Equal("Transferler 10 dk önce hazır olmalı", filter.Note);
            }
        }

        [Fact]
        public void The_maintenance_menu_lifts_the_users_reservation_locks()
        {
            TestSession.Start();
            // One reservation is locked by the session user and one by another user; clearing
            // shows one message and lifts only the session user's lock.
            int mine = BelteTixMain.rClient.UpdateReservation(new Reservation { LockUser = TestSession.AdminCode }).RecId;
            int others = BelteTixMain.rClient.UpdateReservation(new Reservation { LockUser = "other" }).RecId;
            using (var menu = new RecoveryMenu())
            {
                menu.Show();
                Assert.Single(Dialogs.Answer(DialogResult.OK, () => menu.clearLocksButton.PerformClick()));
            }
            Assert.Null(BelteTixMain.rClient.GetReservationService1(mine).LockUser);
            Assert.Equal("other", BelteTixMain.rClient.GetReservationService1(others).LockUser);
        }

        /// <summary>A bank and the currencies TL (the base) and EUR, as the program holds them after its load; the bank's id.</summary>
        internal static int StoreBankAndEuro()
        {
            BelteTixMain.rClient.UpdateBank(new Bank { Code = "TCMB", Name = "Merkez" });
            BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "TL", IsBase = true });
            BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "EUR" });
            // The shared currencyList is reloaded so the screens see both currencies.
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            // Single requires this to be the only bank stored.
            return BelteTixMain.rClient.GetBanklist().Single().RecId;
        }

        [Fact]
        public void Exchange_rates_of_a_bank_and_day_are_stored_and_handed_to_the_screens()
        {
            TestSession.Start();
            int bank = StoreBankAndEuro();
            using (var form = new ExchangeRateEdit())
            {
                form.Show();
                // Choosing the bank fills rates with one row, EUR, since the base TL gets no rate.
                form.bankLookUpEdit.EditValue = bank;
                var eur = form.rates.Single();
                eur.Buying = 35.1;
                eur.Selling = 35.4;
                // Saving hands the rates to BelteTixMain.ExchangeRateList at once; the second
                // save, with 35.5, updates the same stored rate, dated today, rather than adding
                // one.
                form.saveButton.PerformClick();
                Assert.Equal(35.4, BelteTixMain.ExchangeRateList.Single().Selling);
                form.rates.Single().Selling = 35.5;
                form.saveButton.PerformClick();
            }
            var stored = BelteTixMain.rClient.GetExchangeRatelist().Single();
            Assert.Equal(35.5, stored.Selling);
            Assert.Equal(DateTime.Today, stored.ExchangeDate);
        }
    }
}
