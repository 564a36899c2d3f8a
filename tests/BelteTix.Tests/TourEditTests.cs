/*
 * Drives the tour card as a user would, through the tour price list. Each test starts a session,
 * grants the Tours rights and stores a euro. It then opens TourPriceList and reaches the card by
 * the list's new button or by invoking the grid's private double-click handler. Editors are filled
 * by control name and the card's save button is clicked. Dialogs.Answer answers each message box
 * with Yes and hands back the texts shown. Tests compare those texts, then read the service's
 * store to see what was or was not saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>TourEdit, the tour card TourPriceList opens (new, edit, view): a tour's code, name,
    /// authority, currency and age limits, saved through the service; its date wizard.</summary>
    public class TourEditTests
    {
        /// <summary>The tour card's rights with its Code1-3 captions and the euro; the rights' authority.</summary>
        static (int authority, Currency eur) Setup()
        {
            // Start runs before the two stores so they go into the started session. The value
            // Grant returns is the authority that Fill and StoredTour put on the tour.
            TestSession.Start();
            return (EarlyEditTests.Grant("Tours"), TourData.Euro());
        }

        /// <summary>
        /// Enters each value through its named editor. The age ranges follow from babyEnd: babyEnd
        /// 2 gives baby 0 to 2 and child 3 to 12, the same ages StoredTour stores.
        /// </summary>
        static void Fill(Form d, string code, string name, int? authority, int? currency, int babyEnd)
        {
            ContractsData.Enter(d, "textEdit1", code);
            ContractsData.Enter(d, "textEdit2", name);
            ContractsData.Enter(d, "yetkiKoduLookUpEdit", authority);
            ContractsData.Enter(d, "CurrencylookUpEdit", currency);
            ContractsData.Enter(d, "babyBeginSpinEdit", 0);
            ContractsData.Enter(d, "babyEndSpinEdit", babyEnd);
            // Child begin is one past baby end, so the two ranges never overlap.
            ContractsData.Enter(d, "childBeginSpinEdit", babyEnd + 1);
            ContractsData.Enter(d, "childEndSpinEdit", 12);
        }

        /// <summary>
        /// Field reads barButtonItem1 from the form given. On the card it is the save button, while
        /// the price list's own barButtonItem1 is its new-item button.
        /// </summary>
        static void Save(Form d) => Field<DevExpress.XtraBars.BarButtonItem>(d, "barButtonItem1").PerformClick();

        [Fact]
        public void A_new_tour_is_saved_from_the_price_lists_new_item_and_read_back_from_the_store()
        {
            var (authority, eur) = Setup();
            using (var list = new TourPriceList())
            {
                list.Show();
                // The new button is clicked inside Answer, so the card it opens is handed in as d.
                // Pump waits until the card hides after saving, so the store is read only after
                // the save is done.
                var shown = Dialogs.Answer(DialogResult.Yes, () => Field<DevExpress.XtraBars.BarButtonItem>(list, "barButtonItem1").PerformClick(), d =>
                {
                    Fill(d, "PAM", "Pamukkale", authority, eur.RecId, 2);
                    Save(d);
                    Pump(() => !d.Visible);
                });
                // Exactly one message was shown, the one Answer answered Yes. Any validation
                // message would make this list longer and fail the test.
                Assert.Equal(new[] { "Kaydı Onaylıyormusunuz?" }, shown);
                // Single also proves the save added one tour and no more.
                var tour = Assert.Single(BelteTixMain.rClient.GetTourlist());
                Assert.Equal("PAM", tour.TourCode);
                Assert.Equal("Pamukkale", tour.TourName);
                Assert.Equal(eur.RecId, tour.Currency);
                Assert.Equal(2, (int)tour.BabyEnd);
                Assert.Equal(12, (int)tour.ChildEnd);
            }
        }

        /// <summary>
        /// Calls a private instance handler by name, with the form as sender and empty event args,
        /// in place of the user's double-click. The grid's focused row decides which tour it opens.
        /// </summary>
        static void Handler(Form f, string name) => f.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });

        /// <summary>A tour stored as the card leaves it, with its authority and currency.</summary>
        static Tour StoredTour(int authority, Currency currency, string code = "PAM", string name = "Pamukkale")
        {
            // These are the ages Fill with babyEnd 2 enters. The date and packet lists are empty,
            // and State Added has the service insert the tour. The RecId it returns is written
            // back so tests can read the tour again.
            var tour = new Tour { TourCode = code, TourName = name, Authority = authority, Currency = currency.RecId, BabyBegin = 0, BabyEnd = 2, ChildBegin = 3, ChildEnd = 12, TourDates = new List<TourDate>(), TourPackets = new List<TourPacket>(), State = State.Added };
            tour.RecId = BelteTixMain.rClient.UpdateTour(tour).RecId;
            return tour;
        }

        /// <summary>Opens the price list as MainForm does and waits for its tour list.</summary>
        static TourPriceList OpenList()
        {
            var list = new TourPriceList();
            list.Show();
            // The list is ready once its binding source holds a List<Tour> and the splash form is
            // hidden. Reading the grid before that would find no rows.
            Pump(() => Field<BindingSource>(list, "tourBindingSource").DataSource is List<Tour> && !BelteTixMain.Splash.IsSplashFormVisible);
            return list;
        }

        [Fact]
        public void A_tour_double_clicked_in_the_price_list_is_edited_and_the_list_shows_the_change()
        {
            var (authority, eur) = Setup();
            var tour = StoredTour(authority, eur);
            using (var list = OpenList())
            {
                var tours = Field<GridView>(list, "gridView5");
                // Row 0 is the one stored tour, so the double-click opens it.
                tours.FocusedRowHandle = 0;
                var shown = Dialogs.Answer(DialogResult.Yes, () => Handler(list, "gridView5_DoubleClick_1"), d =>
                {
                    // The card shows the stored name before the edit, which proves it loaded the
                    // focused tour.
                    Assert.Equal("Pamukkale", TestSession.Find<TextEdit>(d, "textEdit2").EditValue);
                    ContractsData.Enter(d, "textEdit2", "Pamukkale Hierapolis");
                    Save(d);
                    Pump(() => !d.Visible);
                });
                Assert.Equal(new[] { "Kaydı Onaylıyormusunuz?" }, shown);
                Assert.Equal("Pamukkale Hierapolis", BelteTixMain.rClient.GetTour(tour.RecId).TourName);
                // Pump waits for the grid's row 0 to show the new name, since the list may refresh
                // only after the card has closed.
                Pump(() => ((Tour)tours.GetRow(0)).TourName == "Pamukkale Hierapolis");
                Assert.Equal("Pamukkale Hierapolis", ((Tour)tours.GetRow(0)).TourName);
            }
        }

        /// <summary>Opens a new tour card from the list, fills it and saves it, which the card refuses; then closes it.</summary>
        static List<string> NewCard(TourPriceList list, Action<Form> fill)
            => Dialogs.Answer(DialogResult.Yes, () => Field<DevExpress.XtraBars.BarItem>(list, "barButtonItem1").PerformClick(), d =>
            {
                // The save is expected to be refused, so the card stays open and is closed by
                // hand. The returned texts are the messages of that one card.
                fill(d);
                Save(d);
                d.Close();
            });

        [Fact]
        public void A_tour_without_a_code_a_currency_a_forced_code_or_child_ages_is_not_saved()
        {
            var (authority, eur) = Setup();
            // Marks the Tours table's Code1 caption as forced and reloads BelteTixMain's caption
            // list, so the cards opened next require Code1. Single throws if the session holds no
            // such caption or more than one.
            var code1 = BelteTixMain.codeCaptionList.Single(c => c.TableName == "Tours" && c.CodeName == "Code1");
            code1.Forced = 1;
            BelteTixMain.rClient.UpdateCodeCaption(new List<CodeCaption> { code1 });
            BelteTixMain.codeCaptionList = BelteTixMain.rClient.GetCodeCaptionlist();
            using (var list = OpenList())
            {
                // Each card leaves out one thing: the code, then the currency, then Code1. The
                // fourth card fills Code1 but sets child end to 0 and clears textEdit3, and must
                // bring up the child-end message.
                Assert.Contains("Kod Giriniz", NewCard(list, d => Fill(d, "", "Pamukkale", authority, eur.RecId, 2)));
                Assert.Contains("Döviz Cinsi Seçiniz", NewCard(list, d => Fill(d, "PAM", "Pamukkale", authority, null, 2)));
                Assert.Contains("Lütfen Code1 Seçiniz...", NewCard(list, d => Fill(d, "PAM", "Pamukkale", authority, eur.RecId, 2)));
                var ages = NewCard(list, d =>
                {
                    Fill(d, "PAM", "Pamukkale", authority, eur.RecId, 2);
                    ContractsData.Enter(d, "code1TextEdit", "A");
                    ContractsData.Enter(d, "childEndSpinEdit", 0);
                    ContractsData.Enter(d, "textEdit3", "");
                });
                Assert.Contains(ages, m => m.Contains("Çocuk Bitiş Giriniz"));
                // None of the four refused cards reached the store.
                Assert.Empty(BelteTixMain.rClient.GetTourlist());
            }
        }

        [Fact]
        public void The_dates_the_wizard_makes_for_a_new_tour_are_stored_with_it()
        {
            var (authority, eur) = Setup();
            var lara = TourData.SubRegion("LAR", "Lara");
            // The working period is 2 to 4 June 2031. Inside the card, barButtonItem3 opens the
            // wizard, the region combo gets Lara's id, and simpleButton1 makes the dates before
            // the tour is saved.
            BelteTixMain.RenlatorParamater.WorkingPeriodBegin = new DateTime(2031, 6, 2);
            BelteTixMain.RenlatorParamater.WorkingPeriodEnd = new DateTime(2031, 6, 4);
            using (var list = OpenList())
            {
                var shown = Dialogs.Answer(DialogResult.Yes, () => Field<DevExpress.XtraBars.BarButtonItem>(list, "barButtonItem1").PerformClick(), d =>
                {
                    Fill(d, "PAM", "Pamukkale", authority, eur.RecId, 2);
                    Field<DevExpress.XtraBars.BarButtonItem>(d, "barButtonItem3").PerformClick();
                    ContractsData.Enter(d, "BolgelercheckedComboBoxEdit", lara.RecId.ToString());
                    Field<SimpleButton>(d, "simpleButton1").PerformClick();
                    Save(d);
                    Pump(() => !d.Visible);
                });
                Assert.Equal(new[] { "Kaydı Onaylıyormusunuz?" }, shown);
                var tour = Assert.Single(BelteTixMain.rClient.GetTourlist());
                // The dates are looked up over all of June, yet only days 2, 3 and 4 exist and
                // each carries Lara's sub-region. Both ends of the working period are therefore
                // included.
                var dates = BelteTixMain.rClient.getTourDateList(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30), 0, 0, tour.RecId, 0);
                Assert.Equal(new[] { 2, 3, 4 }, dates.Select(x => x.TourDate1.Value.Day).OrderBy(x => x));
                Assert.All(dates, x => Assert.Equal(lara.RecId, x.SubRegionId));
            }
        }

        [Fact]
        public void The_code_of_a_tour_that_has_dates_is_not_changed()
        {
            var (authority, eur) = Setup();
            var tour = StoredTour(authority, eur);
            // A single stored date is enough for the card to refuse the new code.
            TourData.Date(tour, new DateTime(2031, 6, 2));
            using (var list = OpenList())
            {
                Field<GridView>(list, "gridView5").FocusedRowHandle = 0;
                var shown = Dialogs.Answer(DialogResult.Yes, () => Handler(list, "gridView5_DoubleClick_1"), d =>
                {
                    ContractsData.Enter(d, "textEdit1", "PMK");
                    Save(d);
                    d.Close();
                });
                // The refusal is found by a word in its text. The store still holds the code PAM.
                Assert.Contains(shown, m => m.Contains("kullanılıyor"));
                Assert.Equal("PAM", BelteTixMain.rClient.GetTour(tour.RecId).TourCode);
            }
        }
    }
}
