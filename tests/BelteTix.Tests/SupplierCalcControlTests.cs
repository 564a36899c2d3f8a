/*
 * Drives the supplier account control as a user would, against a running service. Charges are
 * seeded through `rClient`: `Charge` saves one, and `Invoiced` saves it again carrying one invoice
 * for its full amount. `Open` stores the code captions first and then shows the control. `List`
 * picks a supplier and clicks the list button, then pumps messages until a new
 * `List<ChargeInvoice>` reaches the grid. The bar and grid handlers are called by name through
 * `Run`, and the dialogs they open are found by form name. Each check compares both the grid rows
 * and what the service returns from `GetChargeInvoice`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>SupplierCalcControl, the supplier account control: the ticket charges of a supplier with their supplier
    /// invoices and the open balance; an invoice entered for a charge or one for several charges of one supplier; a
    /// charge deleted unless invoiced.</summary>
    public class SupplierCalcControlTests
    {
        /// <summary>
        /// The supplier's title is its code plus " Ltd", so "BAL" becomes "BAL Ltd".
        /// </summary>
        static Supplier Supplier(string code) => TourData.Supplier(code, code + " Ltd");

        static TicketCharge Charge(Ticket ticket, Supplier supplier, decimal amount)
        {
            // Amount and LocalAmount are equal, with currency 1. So a 100 charge counts as 100 in
            // both amounts.
            var c = new TicketCharge { TicketId = ticket.RecId, SupplierId = supplier.RecId, Amount = amount, LocalAmount = amount, CurrencyId = 1, ServiceDate = DateTime.Today, State = State.Added };
            // The charge is stored as Added, and the record number the service returns is kept on
            // the object. `Invoiced` needs it to save the same record again.
            c.RecId = (int)BelteTixMain.rClient.UpdateTicketCharge(c, "test").RecId;
            return c;
        }

        /// <summary>A charge of the supplier carrying one supplier invoice for its whole amount.</summary>
        static TicketCharge Invoiced(Ticket ticket, Supplier supplier, decimal amount, string invoiceNo, int locked = 0)
        {
            // The charge is saved first so that it has a RecId. A second save with State.Modified
            // then adds the invoice, the invoice totals and the Lock value to that record.
            var c = Charge(ticket, supplier, amount);
            c.SupplierInvoices = new List<SupplierInvoice> { new SupplierInvoice { InvoiceNo = invoiceNo, InvoiceDate = DateTime.Today, Amount = amount, LocalAmount = amount, CurrencyId = 1, State = State.Added } };
            // InvoiceAmount and LocalInvoiceAmount equal the charge amount, so the charge counts
            // as fully invoiced.
            c.InvoiceAmount = amount;
            c.LocalInvoiceAmount = amount;
            c.Lock = locked;
            c.State = State.Modified;
            BelteTixMain.rClient.UpdateTicketCharge(c, "test");
            return c;
        }

        /// <summary>The code captions MainForm_Load makes for the supplier account control (Code1 to Code6).</summary>
        static void Captions()
        {
            // Six captions, Code1 to Code6, for table "SupplierCalcControl", are stored as new
            // rows. `codeCaptionList` is then reloaded from the service so the control finds them
            // when it is built.
            BelteTixMain.rClient.UpdateCodeCaption(Enumerable.Range(1, 6).Select(i => new CodeCaption { TableName = "SupplierCalcControl", CodeName = "Code" + i, Caption = "Kod " + i, State = State.New, CodeDefaults = new List<CodeDefault>() }).ToList());
            BelteTixMain.codeCaptionList = BelteTixMain.rClient.GetCodeCaptionlist();
        }

        static SupplierCalcControl Open()
        {
            Captions();
            var f = new SupplierCalcControl();
            f.Show();
            // Checks that showing the control did not dispose it.
            Assert.False(f.IsDisposed);
            return f;
        }

        /// <summary>
        /// The control's grid is found by its name, and its main view is cast to a banded view for
        /// row access.
        /// </summary>
        static BandedGridView View(Form f) => (BandedGridView)TestSession.Find<GridControl>(f, "gridControl99299").MainView;

        /// <summary>Clicks Listele and waits for the service's answer, which comes back on the window's message loop
        /// (the program's click runs under the loop's synchronization context).</summary>
        static void List(Form f, Supplier supplier)
        {
            // The current context is swapped for a WindowsForms one so the click's asynchronous
            // continuation posts to this thread's message loop. The finally block restores the old
            // context for later code.
            var testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                var grid = TestSession.Find<GridControl>(f, "gridControl99299");
                // The old DataSource is remembered so the wait needs a fresh list, not the one
                // from an earlier listing.
                var before = grid.DataSource;
                // A null supplier leaves the lookup empty. The second test lists the charges of
                // all suppliers this way (3 rows).
                TestSession.Find<SearchLookUpEdit>(f, "esnafLookUpEdit").EditValue = supplier?.RecId;
                TestSession.Find<SimpleButton>(f, "simpleButton1").PerformClick();
                // Application.DoEvents runs the posted continuation. The assertion fails if no new
                // list arrives within 10,000 ms.
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return grid.DataSource is List<ChargeInvoice> && grid.DataSource != before; }, 10000));
            }
            finally { SynchronizationContext.SetSynchronizationContext(testContext); }
        }

        /// <summary>
        /// Calls a non-public instance handler of the control with the control as sender and `e` as
        /// its arguments.
        /// </summary>
        static void Run(Form f, string handler, object e) => typeof(SupplierCalcControl).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new[] { f, e });

        /// <summary>
        /// Finds an open form by its Name. The result is null when no such form is open.
        /// </summary>
        static T OpenDialog<T>(string name) where T : Form => (T)Application.OpenForms[name];

        static Ticket Ticket(int adult)
        {
            // The ticket's tour date is two days ahead of today.
            var date = TourData.Date(TourData.Tour(), DateTime.Today.AddDays(2));
            return TourData.Ticket(date, adult);
        }

        [Fact]
        public void A_suppliers_charges_are_listed_with_their_balance_and_an_invoice_is_entered_for_one()
        {
            TestSession.Start();
            var balloon = Supplier("BAL");
            var boat = Supplier("BOT");
            var first = Charge(Ticket(2), balloon, 100);
            Charge(Ticket(3), balloon, 60);
            Charge(Ticket(1), boat, 40);

            using (var f = Open())
            {
                List(f, balloon);
                var view = View(f);
                Assert.Equal(2, view.RowCount);
                // The balance is 100 + 60 = 160 for the two BAL charges. The BOT charge of 40 is
                // not counted.
                Assert.Equal(160m, Convert.ToDecimal(TestSession.Find<SpinEdit>(f, "spinEdit10").EditValue));
                // The field holds 5, the sum of the two listed tickets' adult counts (2 + 3).
                Assert.Equal(5, Convert.ToInt32(TestSession.Find<SpinEdit>(f, "katilanYetspinEdit").EditValue));

                // The row is found by the charge's RecId, so nothing depends on the order in which
                // the grid lists rows.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => ((ChargeInvoice)view.GetRow(h)).TicketCharge.RecId == first.RecId);
                Run(f, "bandedGridView1_DoubleClick", EventArgs.Empty);
                using (var invoice = OpenDialog<SupplierInvoiceForm>("SupplierInvoiceForm"))
                {
                    // The invoice dialog opens with the focused charge's amount, 100.
                    Assert.Equal(100m, Convert.ToDecimal(invoice.amountCalcEdit.EditValue));
                    invoice.invoiceNoTextEdit.EditValue = "A-101";
                    // `Dialogs.Answer` returns the messages shown during the click. An empty
                    // result means the save went through without any message.
                    Assert.Empty(Dialogs.Answer(DialogResult.OK, () => invoice.saveButton.PerformClick()));
                }

                var stored = BelteTixMain.rClient.GetChargeInvoice(first.RecId).Single();
                Assert.Equal("A-101", stored.SupplierInvoice.InvoiceNo);
                Assert.Equal(100m, stored.TicketCharge.InvoiceAmount);
                // The grid row carries the new invoice without another listing.
                var row = Enumerable.Range(0, view.RowCount).Select(h => (ChargeInvoice)view.GetRow(h)).Single(r => r.TicketCharge.RecId == first.RecId);
                Assert.Equal("A-101", row.SupplierInvoice.InvoiceNo);
            }
        }

        [Fact]
        public void One_invoice_goes_on_several_charges_of_a_supplier_but_not_across_suppliers()
        {
            TestSession.Start();
            var balloon = Supplier("BAL");
            var boat = Supplier("BOT");
            var a = Charge(Ticket(2), balloon, 100);
            var b = Charge(Ticket(3), balloon, 60);
            Charge(Ticket(1), boat, 40);

            using (var f = Open())
            {
                // Listing with no supplier gives all three charges of two suppliers.
                List(f, null);
                var view = View(f);
                Assert.Equal(3, view.RowCount);
                view.SelectAll();
                // The selection handler is called directly before the bar command, so the control
                // sees every row as chosen.
                Run(f, "bandedGridView1_SelectionChanged", null);
                var shown = Dialogs.Answer(DialogResult.OK, () => Run(f, "barButtonItem7_ItemClick", null));
                // Across BAL and BOT the grouped invoice is refused with exactly one message, and
                // no group dialog opens.
                Assert.Equal(new[] { "Farklı esnaflara toplu fatura giremezsiniz..." }, shown);
                Assert.Null(Application.OpenForms["SupplierInvoiceGroup"]);

                // After listing BAL only, the same selection and command open the group dialog.
                List(f, balloon);
                view.SelectAll();
                Run(f, "bandedGridView1_SelectionChanged", null);
                Run(f, "barButtonItem7_ItemClick", null);
                using (var group = OpenDialog<SupplierInvoiceGroup>("SupplierInvoiceGroup"))
                {
                    group.invoiceNoTextEdit.EditValue = "G-7";
                    Assert.Empty(Dialogs.Answer(DialogResult.OK, () => group.saveButton.PerformClick()));
                }
            }
            // The group invoice gives each charge its own amount: 100 on `a` and 60 on `b`, both
            // under number "G-7".
            Assert.Equal(100m, BelteTixMain.rClient.GetChargeInvoice(a.RecId).Single().SupplierInvoice.Amount);
            Assert.Equal("G-7", BelteTixMain.rClient.GetChargeInvoice(b.RecId).Single().SupplierInvoice.InvoiceNo);
            Assert.Equal(60m, BelteTixMain.rClient.GetChargeInvoice(b.RecId).Single().TicketCharge.InvoiceAmount);
        }

        [Fact]
        public void An_invoiced_charge_is_not_deleted_and_one_without_an_invoice_is()
        {
            TestSession.Start();
            var balloon = Supplier("BAL");
            var invoiced = Charge(Ticket(2), balloon, 100);
            // The invoice is built by hand here, with no LocalAmount and no Lock, and saved onto
            // the charge as a modification.
            invoiced.SupplierInvoices = new List<SupplierInvoice> { new SupplierInvoice { InvoiceNo = "A-1", InvoiceDate = DateTime.Today, Amount = 100, CurrencyId = 1, State = State.Added } };
            invoiced.InvoiceAmount = 100;
            invoiced.State = State.Modified;
            BelteTixMain.rClient.UpdateTicketCharge(invoiced, "test");
            var open = Charge(Ticket(3), balloon, 60);

            using (var f = Open())
            {
                List(f, balloon);
                var view = View(f);
                // Finds a charge's grid row handle by its RecId.
                int Row(TicketCharge c) => Enumerable.Range(0, view.RowCount).First(h => ((ChargeInvoice)view.GetRow(h)).TicketCharge.RecId == c.RecId);

                view.ClearSelection();
                view.SelectRow(Row(invoiced));
                // Yes answers the delete confirmation. The invoiced charge still produces the
                // refusal message, and its record stays.
                var shown = Dialogs.Answer(DialogResult.Yes, () => Run(f, "barButtonItem1_ItemClick_1", null));
                Assert.Contains("Esnafın Faturası Mevcut Silinemez", shown);
                Assert.Single(BelteTixMain.rClient.GetChargeInvoice(invoiced.RecId));

                view.ClearSelection();
                view.SelectRow(Row(open));
                // A charge without an invoice is deleted from the service and dropped from the
                // list, leaving one row.
                Dialogs.Answer(DialogResult.Yes, () => Run(f, "barButtonItem1_ItemClick_1", null));
                Assert.Empty(BelteTixMain.rClient.GetChargeInvoice(open.RecId));
                Assert.Equal(1, view.RowCount);
            }
        }

        [Fact]
        public void A_delete_stopped_by_an_invoiced_charge_takes_the_charge_deleted_before_it_off_the_list()
        {
            TestSession.Start();
            var balloon = Supplier("BAL");
            var open = Charge(Ticket(3), balloon, 60);
            var invoiced = Invoiced(Ticket(2), balloon, 100, "A-1");

            using (var f = Open())
            {
                List(f, balloon);
                var view = View(f);
                view.SelectAll();
                // Both charges are selected for deletion. The open one is removed, while the
                // invoiced one triggers the refusal.
                var shown = Dialogs.Answer(DialogResult.Yes, () => Run(f, "barButtonItem1_ItemClick_1", null));
                Assert.Contains("Esnafın Faturası Mevcut Silinemez", shown);
                Assert.Empty(BelteTixMain.rClient.GetChargeInvoice(open.RecId));
                // The grid is left holding only the invoiced charge, so the deleted row does not
                // stay on screen after the refusal.
                Assert.Equal(new[] { invoiced.RecId }, Enumerable.Range(0, view.RowCount).Select(h => ((ChargeInvoice)view.GetRow(h)).TicketCharge.RecId));
            }
        }

        [Fact]
        public void The_invoices_of_chosen_charges_get_a_new_number_and_date_but_a_locked_charges_does_not()
        {
            TestSession.Start();
            var balloon = Supplier("BAL");
            var a = Invoiced(Ticket(2), balloon, 100, "A-1");
            var b = Invoiced(Ticket(3), balloon, 60, "A-2");
            // `locked: 1` stores Lock = 1 on this charge, which keeps its invoice number "A-3"
            // through the change.
            var locked = Invoiced(Ticket(1), balloon, 40, "A-3", locked: 1);

            using (var f = Open())
            {
                List(f, balloon);
                var view = View(f);
                view.SelectAll();
                Run(f, "bandedGridView1_SelectionChanged", null);
                Run(f, "barButtonItem20_ItemClick", null);
                using (var change = OpenDialog<SupplierInvoiceChange>("SupplierInvoiceChange"))
                {
                    change.invoiceNoTextEdit.EditValue = "B-9";
                    change.invoiceDateEdit.EditValue = DateTime.Today.AddDays(-3);
                    Assert.Empty(Dialogs.Answer(DialogResult.OK, () => change.saveButton.PerformClick()));
                }
                // The visible invoice number of each row, keyed by charge RecId.
                var shown = Enumerable.Range(0, view.RowCount).Select(h => (ChargeInvoice)view.GetRow(h)).ToDictionary(r => r.TicketCharge.RecId, r => r.SupplierInvoice.InvoiceNo);
                Assert.Equal("B-9", shown[a.RecId]);
                Assert.Equal("A-3", shown[locked.RecId]);
            }
            // The stored invoice of `b` carries the new number and the date three days back.
            var stored = BelteTixMain.rClient.GetChargeInvoice(b.RecId).Single().SupplierInvoice;
            Assert.Equal("B-9", stored.InvoiceNo);
            Assert.Equal(DateTime.Today.AddDays(-3), stored.InvoiceDate);
            Assert.Equal("A-3", BelteTixMain.rClient.GetChargeInvoice(locked.RecId).Single().SupplierInvoice.InvoiceNo);
        }

        [Fact]
        public void A_cancelled_invoice_leaves_its_charge_open_again()
        {
            TestSession.Start();
            var balloon = Supplier("BAL");
            var a = Invoiced(Ticket(2), balloon, 100, "A-1");
            var b = Invoiced(Ticket(3), balloon, 60, "A-2");

            using (var f = Open())
            {
                List(f, balloon);
                var view = View(f);
                view.ClearSelection();
                view.SelectRow(Enumerable.Range(0, view.RowCount).First(h => ((ChargeInvoice)view.GetRow(h)).TicketCharge.RecId == a.RecId));
                Run(f, "bandedGridView1_SelectionChanged", null);
                // Exactly one confirmation is shown, and Yes cancels the invoice of `a`.
                var shown = Dialogs.Answer(DialogResult.Yes, () => Run(f, "barButtonItem12_ItemClick", null));
                Assert.Equal(new[] { "Fatura İptalini Onaylıyor Musunuz?" }, shown);
                var row = Enumerable.Range(0, view.RowCount).Select(h => (ChargeInvoice)view.GetRow(h)).Single(r => r.TicketCharge.RecId == a.RecId);
                Assert.Null(row.SupplierInvoice);
            }
            var open = BelteTixMain.rClient.GetChargeInvoice(a.RecId).Single();
            Assert.Null(open.SupplierInvoice);
            // The charge's InvoiceAmount falls back to 0, while `b` keeps its invoice "A-2".
            Assert.Equal(0m, open.TicketCharge.InvoiceAmount);
            Assert.Equal("A-2", BelteTixMain.rClient.GetChargeInvoice(b.RecId).Single().SupplierInvoice.InvoiceNo);
        }

        [Fact]
        public void A_new_charge_on_the_focused_tickets_is_stored_and_listed_last_and_one_without_an_amount_is_refused()
        {
            TestSession.Start();
            var balloon = Supplier("BAL");
            var ticket = Ticket(2);
            var first = Charge(ticket, balloon, 100);

            using (var f = Open())
            {
                List(f, balloon);
                var view = View(f);
                // Focusing row 0 makes its ticket the one the new charge goes on.
                view.FocusedRowHandle = 0;
                Run(f, "barButtonItem5_ItemClick", null);
                using (var add = OpenDialog<AddTicketCharge>("AddTicketCharge"))
                {
                    // The add dialog comes prefilled with the listed supplier.
                    Assert.Equal(balloon.RecId, Convert.ToInt32(add.supplierLookUpEdit.EditValue));
                    // Saving without an amount gives one refusal message, and the grid keeps its
                    // single row.
                    var refused = Dialogs.Answer(DialogResult.OK, () => add.saveButton.PerformClick());
                    Assert.Equal(new[] { "Esnaf, döviz ve tutar giriniz" }, refused);
                    Assert.Equal(1, view.RowCount);

                    add.amountCalcEdit.EditValue = 35m;
                    Assert.Empty(Dialogs.Answer(DialogResult.OK, () => add.saveButton.PerformClick()));
                }
                // The new charge is appended as row 1 and focused. The balance becomes 100 + 35 =
                // 135.
                Assert.Equal(2, view.RowCount);
                Assert.Equal(1, view.FocusedRowHandle);
                var added = ((ChargeInvoice)view.GetRow(1)).TicketCharge;
                Assert.NotEqual(first.RecId, added.RecId);
                Assert.Equal(ticket.RecId, added.TicketId);
                Assert.Equal(35m, added.Amount);
                Assert.Equal(135m, Convert.ToDecimal(TestSession.Find<SpinEdit>(f, "spinEdit10").EditValue));
            }
        }
    }
}
