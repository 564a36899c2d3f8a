/*
 * Drives the vehicle rent list's invoice-closing item from end to end. Rents are stored through
 * the service client, the list is shown with all its rows selected, and the item is clicked. The
 * invoice match it opens is handed to a callback that reads the match's grid and presses its save
 * item. Dialogs.Answer answers every message box with Yes and returns their texts, so each test
 * checks both what was shown and what the service then holds. Setup runs first: it starts the
 * session and seeds one company and one base currency into BelteTixMain's cached lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.VehicleOperation;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>InvoiceMatchEdit, the invoice match: the rents of hired vehicles closed against their
    /// invoice, opened from the vehicle rent list's "Fatura Kapat" as the list opens it.</summary>
    public class InvoiceMatchEditTests
    {
        /// <summary>
        /// Stores a rent of vehicle 1 with the given invoice number and amount, all rents sharing
        /// one invoice date.
        /// </summary>
        static VehicleRentControls Rent(string invoiceNo, double amount)
        {
            var rent = new VehicleRentControls { VehicleId = 1, InvoiceNo = invoiceNo, InvoiceDate = new DateTime(2025, 7, 31), Amount = amount };
            // The record id comes from the service's reply; the check after the save looks up each
            // rent's match by it.
            rent.RecId = BelteTixMain.rClient.UpdateVehicleRentControl(rent).RecId;
            return rent;
        }

        static void Setup()
        {
            TestSession.Start();
            BelteTixMain.rClient.UpdateCompany(new Company { Name = "BelteTix Travel" });
            // Each list is read back after its update so the cache holds the service-assigned ids;
            // the stored match's currency is compared with the single entry of currencyList.
            BelteTixMain.companyList = BelteTixMain.rClient.GetCompanylist();
            BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "TL", IsBase = true });
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
        }

        /// <summary>Selects all the rents in the list and clicks "Fatura Kapat"; the invoice match it
        /// opens is handed to <paramref name="onMatch"/>, then the messages shown are answered Yes.</summary>
        static List<string> CloseInvoice(VehicleRentControl list, Action<InvoiceMatchEdit> onMatch)
        {
            // Rows are selected by index from 0 to RowCount-1, so with two stored rents rows 0 and
            // 1 are selected before the click.
            for (int h = 0; h < list.gridView1.RowCount; h++) list.gridView1.SelectRow(h);
            Exception failed = null;
            // An exception in the callback is caught and kept instead of escaping inside the
            // dialog handling. It is rethrown, with the original as inner exception, once
            // Dialogs.Answer has returned.
            var shown = Dialogs.Answer(DialogResult.Yes, () => list.invoiceItem.PerformClick(), d =>
            {
                try { onMatch((InvoiceMatchEdit)d); }
                catch (Exception e) { failed = e; }
                // A match still open after the test's work (a save refused) is closed as a user would.
                finally { if (d.Visible) d.Close(); }
            });
            if (failed != null) throw new Exception(failed.Message, failed);
            return shown;
        }

        /// <summary>
        /// Reads the match's private grid by its field name and returns the rows in handle order 0
        /// to DataRowCount-1, each cast to InvoiceMatch.
        /// </summary>
        static List<InvoiceMatch> Lines(InvoiceMatchEdit match)
        {
            var grid = TestSession.Field<GridView>(match, "gridView1");
            return Enumerable.Range(0, grid.DataRowCount).Select(h => (InvoiceMatch)grid.GetRow(h)).ToList();
        }

        /// <summary>
        /// The save item is found by its private field name; the confirmation it asks for is
        /// answered by the surrounding Dialogs.Answer.
        /// </summary>
        static void Save(InvoiceMatchEdit match) => TestSession.Field<BarButtonItem>(match, "KaydetButtonItem1").PerformClick();

        [Fact]
        public void The_chosen_rents_are_closed_against_their_invoice_one_line_each_and_the_rent_list_is_read_again()
        {
            Setup();
            var first = Rent("A-1", 500);
            var second = Rent("A-1", 700);
            using (var list = new VehicleRentControl())
            {
                list.Show();
                List<InvoiceMatch> shown = null;
                var messages = CloseInvoice(list, match =>
                {
                    shown = Lines(match);
                    Save(match);
                });

                // Amounts are sorted before comparing because the order of the grid's rows is not
                // part of the check.
                Assert.Equal(new[] { 500.0, 700.0 }, shown.Select(l => l.CurrAmount.GetValueOrDefault()).OrderBy(a => a));
                // Only the confirmation: the save and the rent list's read after it went through.
                Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, messages);
            }

            // Each rent's match is fetched by the rent's RecId; Single fails if the save stored
            // none or more than one for a rent.
            var stored = new[] { first, second }.Select(r => BelteTixMain.rClient.GetInvoiceMatchtList(0, 0, 1, "", 0, 0, r.RecId, false).Single()).ToList();
            Assert.All(stored, m =>
            {
                Assert.Equal("A-1", m.InvoiceNo);
                Assert.Equal(new DateTime(2025, 7, 31), m.InvoiceDate);
                Assert.Equal(2, m.Type);
                // With TL as the base currency the local amount equals the currency amount, for
                // example 500 in both.
                Assert.Equal(m.CurrAmount, m.LocalAmount);
                Assert.Equal(BelteTixMain.currencyList.Single().RecId, m.CurrencyId);
            });
            Assert.Equal(new[] { 500.0, 700.0 }, stored.Select(m => m.CurrAmount.GetValueOrDefault()));
        }

        [Fact]
        public void A_line_without_an_invoice_number_is_not_saved()
        {
            Setup();
            // Both rents have an empty invoice number, so the match's lines carry none and the
            // save is refused.
            Rent("", 500);
            Rent("", 700);
            using (var list = new VehicleRentControl())
            {
                list.Show();
                var messages = CloseInvoice(list, match =>
                {
                    Save(match);
                    // Lets the screen process pending messages before the callback returns and the
                    // open match is closed.
                    Application.DoEvents();
                });
                Assert.Equal(new[] { "Fatura Numarası Giriniz" }, messages);
            }
            // The query with rent id 0 and true must return nothing, showing that the refused save
            // stored no match.
            Assert.Empty(BelteTixMain.rClient.GetInvoiceMatchtList(0, 0, 1, "", 0, 0, 0, true));
        }
    }
}
