/*
 * Tests the payments and collections screen. Store writes two EUR stays of one operator with one
 * invoice line each. WithScreen opens PayRecControlList filtered by side, booking kind and
 * operator, lists it and hands the grid to the test, which selects rows, clicks a bar item and
 * works the dialog it opens. The static eur and usd set by Store are read by Line and by the
 * currency checks, so Store must run first. Results are read back through Paid and through grid
 * rows. Workbook builds xlsx files for the Renlator and Prime imports, and Import reads the result
 * sheet an import writes to the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>Payments and collections (PayRecControlList), opened as MainForm's item opens it: the open
    /// invoice lines of a side listed and a collection on one line (CollectPaymentEdit) with its rules.</summary>
    public class PayRecControlListTests
    {
        /// <summary>
        /// Set by each Store call and read later by Line, the lookup edits and the CurrencyId
        /// checks; each holds the RecId the store returned.
        /// </summary>
        static Currency eur, usd;

        /// <summary>
        /// Stores a currency whose code and name are both code, and keeps the RecId the store
        /// returns, cast to int, so invoice lines can refer to it.
        /// </summary>
        static Currency Money(string code)
        {
            var c = new Currency { CurencyCode = code, CurrencyName = code };
            c.RecId = (int)BelteTixMain.rClient.UpdateCurrency(c).RecId;
            return c;
        }

        /// <summary>Two stays of one operator, each with a sale (collection) line in EUR at rate 30.</summary>
        static Operator Store(byte side = 1)
        {
            TestSession.Start();
            eur = Money("EUR");
            usd = Money("USD");
            // Reloaded after both currencies are stored, so BelteTixMain.currencyList contains EUR
            // and USD.
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            // The payment kinds MainForm_Load fills.
            foreach (var (id, remark) in new[] { (0, "Banka"), (1, "Çek"), (2, "Kredi Kartı"), (3, "Nakit") })
                BelteTixMain.PayTypeList.Add(new PayType { Id = (short)id, Remark = remark });
            var op = ReportData.Operator("Sun Tours");
            var hotel = ReportData.Hotel("Lara Palace");
            // V100 owes 700 and V200 owes 500 EUR; at rate 30 their local amounts are 21000 and
            // 15000. side is passed on as BuySale.
            foreach (var (voucher, amount) in new[] { ("V100", 700d), ("V200", 500d) })
                ReportData.Reservation(op, hotel, voucher, new DateTime(2025, 7, 1), 7, 2, more: d => d.InvoiceCalcControls = new List<InvoiceCalcControl>
                {
                    new InvoiceCalcControl { BuySale = side, ServiceType = 1, RoundTrip = 0, Amount = amount, CurrencyId = eur.RecId, CurrencyAmount = 30, LocalAmount = amount * 30 },
                });
            return op;
        }

        /// <summary>The screen listing the side's lines of the operator and the kind of booking (0 reservations, 1 transfer-only, 2 all).</summary>
        static void WithScreen(Operator op, Action<PayRecControlList, BandedGridView> work, int side = 1, int kind = 2)
        {
            using (var screen = new PayRecControlList())
            {
                screen.Show();
                Field<RadioGroup>(screen, "radioGroup1").EditValue = side;
                Field<ComboBoxEdit>(screen, "RezOrOnlyTrOrAll").SelectedIndex = kind;
                // A null operator leaves the filter empty; the two-operator test passes null and
                // still finds both operators' vouchers.
                Field<SearchLookUpEdit>(screen, "OperatorsearchLookUpEdit2").EditValue = op?.RecId;
                // simpleButton3 lists the lines; tests click it again to reload rows after a
                // change is stored.
                Field<SimpleButton>(screen, "simpleButton3").PerformClick();
                // gridView4 is the banded view holding the listed PayRecControl rows.
                work(screen, Field<BandedGridView>(screen, "gridView4"));
                screen.Close();
            }
        }

        /// <summary>Selects the rows of the vouchers, the first one focused, as a user's clicks do.</summary>
        static void Select(BandedGridView view, params string[] vouchers)
        {
            // Each voucher maps to the one row handle showing it; Single throws if a voucher is
            // missing or listed twice, which fails the test at once.
            var rows = vouchers.Select(v => Enumerable.Range(0, view.RowCount).Single(i => ((PayRecControl)view.GetRow(i)).Voucher == v)).ToList();
            view.FocusedRowHandle = rows[0];
            // Clearing first makes the selection hold exactly the given rows.
            view.ClearSelection();
            foreach (var r in rows) view.SelectRow(r);
        }

        /// <summary>
        /// Reads the row object by handle on each call, so calling it after a relisting sees
        /// refreshed values such as MAmount and Lock.
        /// </summary>
        static PayRecControl Row(BandedGridView view, string voucher) => Enumerable.Range(0, view.RowCount).Select(i => (PayRecControl)view.GetRow(i)).Single(r => r.Voucher == voucher);

        /// <summary>
        /// Paid always passes 1, the BuySale value of Store's default side; the hotel test, whose
        /// lines are stored with side 0, calls GetCollectPaymentList with 0 itself.
        /// </summary>
        static List<CollectPayment> Paid(int line) => BelteTixMain.rClient.GetCollectPaymentList(line, 1, "");

        static void Fill(Form dialog, string documentNo, double? amount = null)
        {
            Field<TextEdit>(dialog, "FatNotextEdit1").Text = documentNo;
            // Without an amount, the dialog keeps the amount it opened with.
            if (amount != null) Field<SpinEdit>(dialog, "DovizspinEdit1").EditValue = amount.Value;
        }

        [Fact]
        public void A_collection_on_one_open_invoice_line_is_saved_and_its_row_shows_it_paid()
        {
            var op = Store();
            WithScreen(op, (screen, view) =>
            {
                // Only V100 and V200 are this operator's sale lines, so there are two rows.
                Assert.Equal(2, view.RowCount);
                var line = Row(view, "V100");
                Assert.Equal(700, line.Amount);
                Select(view, line.Voucher);
                // barButtonItem10 opens CollectPaymentEdit for the selected line; Yes answers the
                // save confirmation, whose text is returned in shown with any other messages.
                var shown = Click(screen, "barButtonItem10", DialogResult.Yes, d =>
                {
                    Assert.IsType<CollectPaymentEdit>(d);
                    Fill(d, "MK-1", 300);
                    Field<BarItem>(d, "KaydetButtonItem1").PerformClick();
                });
                Assert.Contains("Kaydı Onaylıyor Musunuz?", shown);
                var paid = Assert.Single(Paid(line.RecId));
                Assert.Equal(300, paid.Amount);
                // 300 EUR at the line's rate of 30 gives 9000 local.
                Assert.Equal(9000, paid.LocalAmount);
                Assert.Equal(eur.RecId, paid.CurrencyId);
                Assert.Equal(1, paid.CollPayType);
                // The grid row's MAmount shows the 300 paid without a relisting.
                Assert.Equal(300, Row(view, "V100").MAmount);
            });
        }

        [Fact]
        public void A_collection_in_another_currency_or_above_the_open_balance_is_refused()
        {
            var op = Store();
            WithScreen(op, (screen, view) =>
            {
                var line = Row(view, "V200");
                Select(view, line.Voucher);
                // OK answers both refusal messages; the dialog stays open after each one, so the
                // second attempt runs in the same dialog and Close then ends it.
                var shown = Click(screen, "barButtonItem10", DialogResult.OK, d =>
                {
                    Fill(d, "MK-2", 100);
                    // USD differs from the line's EUR, which gives the first refusal.
                    Field<LookUpEdit>(d, "CurrlookUpEdit1").EditValue = usd.RecId;
                    Field<BarItem>(d, "KaydetButtonItem1").PerformClick();
                    Field<LookUpEdit>(d, "CurrlookUpEdit1").EditValue = eur.RecId;
                    // 501 is one more than V200's open 500, which gives the second refusal.
                    Fill(d, "MK-2", 501);
                    Field<BarItem>(d, "KaydetButtonItem1").PerformClick();
                    d.Close();
                });
                Assert.Equal(new[] { "Döviz Cinsi Fatura Dövizinden Farklı Olamaz", "Tutar Açık Bakiyeden Büyük Olamaz" }, shown);
                // Neither refused save stored a payment.
                Assert.Empty(Paid(line.RecId));
            });
        }
    
        /// <summary>Clicks the screen's item and hands the dialog it opens to <paramref name="work"/>;
        /// the dialog is closed even when the work fails, whose failure then fails the test.</summary>
        static List<string> ClickDialog(PayRecControlList screen, string item, DialogResult answer, Action<Form> work)
        {
            // Catching the exception lets the finally close the dialog before the failure
            // surfaces; the kept exception is rethrown as the inner exception once Click returns.
            Exception failed = null;
            var shown = Click(screen, item, answer, d =>
            {
                try { work(d); }
                catch (Exception e) { failed = e; }
                finally { if (!d.IsDisposed) d.Close(); }
            });
            if (failed != null) throw new Exception("on the dialog", failed);
            return shown;
        }

        /// <summary>The group dialog (or a distribution, which is one) filled with a document number and,
        /// when given, one total spread over its lines; saved.</summary>
        static void SaveGroup(Form d, string documentNo, double? total)
        {
            Assert.IsAssignableFrom<CollectPaymentEditGroup>(d);
            Field<TextEdit>(d, "FatNotextEdit1").Text = documentNo;
            if (total != null)
            {
                Field<CheckEdit>(d, "splitTotalCheck").Checked = true;
                Field<SpinEdit>(d, "DovizspinEdit1").EditValue = total.Value;
            }
            Field<BarItem>(d, "KaydetButtonItem1").PerformClick();
        }

        [Fact]
        public void A_group_collection_records_one_document_on_every_selected_line_or_splits_a_total_over_them()
        {
            var op = Store();
            WithScreen(op, (screen, view) =>
            {
                Select(view, "V100", "V200");
                // With no total, each selected line gets its whole open amount under TK-1: 700 on
                // V100 and 500 on V200.
                var shown = ClickDialog(screen, "barButtonItem21", DialogResult.Yes, d => SaveGroup(d, "TK-1", null));
                Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, shown);
                var v100 = Assert.Single(Paid(Row(view, "V100").RecId));
                var v200 = Assert.Single(Paid(Row(view, "V200").RecId));
                Assert.Equal((700d, 500d), (v100.Amount, v200.Amount));
                Assert.All(new[] { v100, v200 }, p => { Assert.Equal("TK-1", p.DocumentNo); Assert.Equal(1, p.CollPayType); });
            });
            // Store runs again before the split case, and the Single checks below then see only
            // TK-2 payments.
            op = Store();
            WithScreen(op, (screen, view) =>
            {
                Select(view, "V100", "V200");
                // 900 is spread over 700 and 500 in order: V100 takes its full 700 and V200 the
                // remaining 200, which at rate 30 is 6000 local.
                ClickDialog(screen, "barButtonItem21", DialogResult.Yes, d => SaveGroup(d, "TK-2", 900));
                Assert.Equal(700, Assert.Single(Paid(Row(view, "V100").RecId)).Amount);
                var v200 = Assert.Single(Paid(Row(view, "V200").RecId));
                Assert.Equal(200, v200.Amount);
                Assert.Equal(6000, v200.LocalAmount);
                Assert.Equal(200, Row(view, "V200").MAmount);
            });
        }

        [Fact]
        public void A_split_total_above_the_open_balance_or_without_a_document_number_is_refused()
        {
            var op = Store();
            WithScreen(op, (screen, view) =>
            {
                Select(view, "V100", "V200");
                var shown = ClickDialog(screen, "barButtonItem21", DialogResult.OK, d =>
                {
                    // A split total with no document number gives the first message; SaveGroup
                    // then tries 1201, one more than the 1200 open on both lines, which gives the
                    // second.
                    Field<CheckEdit>(d, "splitTotalCheck").Checked = true;
                    Field<SpinEdit>(d, "DovizspinEdit1").EditValue = 900;
                    Field<BarItem>(d, "KaydetButtonItem1").PerformClick();
                    SaveGroup(d, "TK-3", 1201);
                });
                Assert.Equal(new[] { "Fatura Numarası Giriniz", "Tutar Açık Bakiyeden Büyük Olamaz" }, shown);
                Assert.Empty(Paid(Row(view, "V100").RecId));
                Assert.Empty(Paid(Row(view, "V200").RecId));
            });
        }

        [Fact]
        public void An_operator_collection_is_distributed_over_the_open_lines_in_order()
        {
            var op = Store();
            WithScreen(op, (screen, view) =>
            {
                Select(view, "V100", "V200");
                // barButtonItem26 opens OperatorPaymentDistiribute; 1000 fills V100's 700 first
                // and leaves 300 for V200.
                var shown = ClickDialog(screen, "barButtonItem26", DialogResult.Yes, d =>
                {
                    Assert.IsType<OperatorPaymentDistiribute>(d);
                    SaveGroup(d, "OD-1", 1000);
                });
                Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, shown);
                Assert.Equal(700, Assert.Single(Paid(Row(view, "V100").RecId)).Amount);
                Assert.Equal(300, Assert.Single(Paid(Row(view, "V200").RecId)).Amount);
            });
        }

        /// <summary>
        /// Adds a stay on 2 July with one EUR sale line at the given rate, so a rate of 0 gives a
        /// local amount of 0; it reads eur, so Store must have run first.
        /// </summary>
        static void Line(Operator op, Hotel hotel, string voucher, double amount, double rate)
            => ReportData.Reservation(op, hotel, voucher, new DateTime(2025, 7, 2), 7, 2, more: d => d.InvoiceCalcControls = new List<InvoiceCalcControl>
            {
                new InvoiceCalcControl { BuySale = 1, ServiceType = 1, Amount = amount, CurrencyId = eur.RecId, CurrencyAmount = rate, LocalAmount = amount * rate },
            });

        [Fact]
        public void A_distribution_over_two_operators_or_over_an_uncalculated_line_is_refused()
        {
            var op = Store();
            var hotel = ReportData.Hotel("Side Star");
            // V300 belongs to another operator, and V400 carries rate 0, the line this test
            // expects to be refused as uncalculated.
            Line(ReportData.Operator("Moon Travel"), hotel, "V300", 400, 30);
            Line(op, hotel, "V400", 300, 0);
            // A null operator lists every operator's lines, so V300 can be selected together with
            // V100.
            WithScreen(null, (screen, view) =>
            {
                Select(view, "V100", "V300");
                // This Click passes no dialog work, and each press is expected to raise only a
                // refusal, answered with OK.
                var shown = Click(screen, "barButtonItem26", DialogResult.OK);
                Select(view, "V100", "V400");
                shown.AddRange(Click(screen, "barButtonItem26", DialogResult.OK));
                Assert.Equal(new[] { "Farklı Operatörler Seçtiniz", "Hesaplatılmamış Fatutalar Var" }, shown);
                Assert.All(new[] { "V100", "V300", "V400" }, v => Assert.Empty(Paid(Row(view, v).RecId)));
            });
        }

        [Fact]
        public void A_hotel_payment_is_distributed_over_the_open_buy_lines_in_order()
        {
            // side 0 stores V100 and V200 as buy lines, which the screen lists when WithScreen is
            // also given side 0.
            var op = Store(side: 0);
            WithScreen(op, (screen, view) =>
            {
                Select(view, "V100", "V200");
                // barButtonItem28 opens HotelPaymentDistiribute; 600 fits inside V100's 700, so
                // V100 takes all of it with CollPayType 0 and 18000 local (600 × 30), and V200
                // gets nothing.
                var shown = ClickDialog(screen, "barButtonItem28", DialogResult.Yes, d =>
                {
                    Assert.IsType<HotelPaymentDistiribute>(d);
                    SaveGroup(d, "HD-1", 600);
                });
                Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, shown);
                var v100 = Assert.Single(BelteTixMain.rClient.GetCollectPaymentList(Row(view, "V100").RecId, 0, ""));
                Assert.Equal((600d, 0), (v100.Amount, (int)v100.CollPayType));
                Assert.Equal(18000, v100.LocalAmount);
                Assert.Empty(BelteTixMain.rClient.GetCollectPaymentList(Row(view, "V200").RecId, 0, ""));
            }, side: 0);
        }
    
        /// <summary>A Renlator payment workbook as the import reads it: a heading in A1 (given or empty), then a
        /// row a payment: its number (A), stay (C), document no (P), pay type (Q), pay style (R), day (S, a serial
        /// number), currency (T) and amount (U).</summary>
        static string RenlatorWorkbook(string heading, params (int stay, string document, double amount)[] payments)
            => Workbook(heading, new[] { 1, 3, 16, 17, 18, 19, 20, 21 }, payments.Select((p, i) => new ClosedXML.Excel.XLCellValue[] { (i + 1).ToString(), p.stay, p.document, "NORMAL", "Banka", new DateTime(2025, 7, 3).ToOADate(), "EUR", p.amount }));

        /// <summary>A Prime payment workbook as its import reads it: a heading in A1, then a row a payment: its amount (Q),
        /// day (R, a serial number), document no (S), stay (T), pay type (U), currency (V) and pay style (W).</summary>
        static string PrimeWorkbook(params (int stay, string document, double amount)[] payments)
            => Workbook("Prime", new[] { 17, 18, 19, 20, 21, 22, 23 }, payments.Select(p => new ClosedXML.Excel.XLCellValue[] { p.amount, new DateTime(2025, 7, 3).ToOADate(), p.document, p.stay, "NORMAL", "EUR", "Banka" }));

        /// <summary>A workbook of one sheet: the heading in A1, then a row a payment, its values in the columns.</summary>
        static string Workbook(string heading, int[] columns, IEnumerable<ClosedXML.Excel.XLCellValue[]> rows)
        {
            // A new Guid in the name keeps each workbook in a separate file from those written
            // earlier in the session.
            var file = System.IO.Path.Combine(TestSession.Folder, "payments-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var book = new ClosedXML.Excel.XLWorkbook())
            {
                var sheet = book.Worksheets.Add("Sayfa1");
                // The import checks this heading cell; the Renlator test shows an empty heading
                // refused with a message naming Sayfa1 and A1.
                sheet.Cell("A1").Value = heading;
                // Payments start on row 2, and values[c] goes to column columns[c], so each values
                // array must follow the order of columns.
                int r = 2;
                foreach (var values in rows)
                {
                    for (int c = 0; c < columns.Length; c++)
                        sheet.Cell(r, columns[c]).Value = values[c];
                    r++;
                }
                book.SaveAs(file);
            }
            return file;
        }

        /// <summary>
        /// Returns the reservation detail's RecId, the stay number the workbooks carry; Single
        /// requires the voucher to have exactly one detail.
        /// </summary>
        static int Stay(Operator op, string voucher) => BelteTixMain.rClient.GetReservationByVoucher(voucher, op.RecId).ReservationDetails.Single().RecId;

        /// <summary>Imports the workbook through the screen's Renlator item (or the item named) and answers the first two rows of
        /// the sheet it exports (its first four cells each), the exported file removed.</summary>
        static string[][] Import(PayRecControlList screen, string file, string item = "bbi_RenlatorImport")
        {
            // Listing the temp folder's .xls files before the click means the one new file found
            // afterwards is the export; Single fails if no new file or more than one appears.
            var before = System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "*.xls").ToList();
            // PickFile hands the workbook path to the file dialog the click opens, and OK answers
            // any message box.
            Dialogs.Answer(DialogResult.OK, () => Field<BarItem>(screen, item).PerformClick(), d => Dialogs.PickFile(d, file));
            var exported = Assert.Single(System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "*.xls").Except(before));
            try
            {
                // Rows 2 and 3, cells 1 to 4, are read as strings; the export is deleted in
                // finally even when reading fails.
                using (var stream = System.IO.File.OpenRead(exported))
                using (var book = new ClosedXML.Excel.XLWorkbook(stream))
                    return new[] { 2, 3 }.Select(r => Enumerable.Range(1, 4).Select(c => book.Worksheet(1).Cell(r, c).GetString()).ToArray()).ToArray();
            }
            finally { System.IO.File.Delete(exported); }
        }

        [Fact]
        public void A_Renlator_workbook_with_a_faulty_row_exports_its_faults_and_stores_nothing_and_one_without_a_heading_says_so()
        {
            var op = Store();
            WithScreen(op, (screen, view) =>
            {
                int v100 = Stay(op, "V100"), v200 = Stay(op, "V200");
                // The middle payment has amount 0 and sits on sheet row 3, which the fault row
                // gives first, followed by its stay and amount.
                var file = RenlatorWorkbook("Renlator", (v100, "RN-1", 300), (v200, "RN-2", 0), (v200, "RN-3", 200));
                var faults = Import(screen, file);
                Assert.Equal(new[] { "3", v200.ToString(), "0", "Tutar sıfır" }, faults[0]);
                // An empty first cell on the second exported row shows that only one fault was
                // written.
                Assert.Equal("", faults[1][0]);
                // The valid payments of 300 and 200 are not stored either, so one faulty row keeps
                // the whole workbook out.
                Assert.All(new[] { "V100", "V200" }, v => Assert.Empty(Paid(Row(view, v).RecId)));

                file = RenlatorWorkbook("", (v100, "RN-4", 300));
                var shown = Dialogs.Answer(DialogResult.OK, () => Field<BarItem>(screen, "bbi_RenlatorImport").PerformClick(), d => Dialogs.PickFile(d, file));
                // With an empty A1 the import shows only this single message.
                Assert.Equal(new[] { "Excel Sayfa1 hücre A1 boş" }, shown);
            });
        }

        [Fact]
        public void A_clean_Renlator_workbook_stores_each_payment_once_on_its_stays_line_of_the_side_and_the_list_shows_them()
        {
            var op = Store();
            // A stay priced on both sides, its lines stored as the price dialog stores them (buy first).
            ReportData.Reservation(op, ReportData.Hotel("Side Star"), "V300", new DateTime(2025, 7, 2), 7, 2, more: d => d.InvoiceCalcControls = new List<InvoiceCalcControl>
            {
                new InvoiceCalcControl { BuySale = 0, ServiceType = 1, RoundTrip = 0, Amount = 400, CurrencyId = eur.RecId, CurrencyAmount = 29, LocalAmount = 400 * 29 },
                new InvoiceCalcControl { BuySale = 1, ServiceType = 1, RoundTrip = 0, Amount = 600, CurrencyId = eur.RecId, CurrencyAmount = 31, LocalAmount = 600 * 31 },
            });
            WithScreen(op, (screen, view) =>
            {
                int v300 = Stay(op, "V300");
                // Both payments land on V300's sale line at its rate of 31, so 300 gives 9300 and
                // 200 gives 6200, not the buy line's rate of 29.
                var saved = Import(screen, RenlatorWorkbook("Renlator", (v300, "RN-1", 300), (v300, "RN-2", 200)));
                // Each exported row has an empty first and fourth cell, with the document number
                // and stay between them.
                Assert.Equal(new[] { new[] { "", "RN-1", v300.ToString(), "" }, new[] { "", "RN-2", v300.ToString(), "" } }, saved);

                var paid = Paid(Row(view, "V300").RecId).OrderBy(p => p.DocumentNo).ToList();
                Assert.Equal(new[] { ("RN-1", 300d, 9300d), ("RN-2", 200d, 6200d) }, paid.Select(p => (p.DocumentNo, p.Amount, p.LocalAmount ?? 0)));
                // Every payment takes EUR, CollPayType 1 and 3 July 2025 from the serial number in
                // column S.
                Assert.All(paid, p => Assert.Equal((eur.RecId, 1, new DateTime(2025, 7, 3)), (p.CurrencyId, (int)p.CollPayType, p.DocumentDate)));
                // The buy line of the same stay gets nothing.
                Assert.Empty(Paid(BelteTixMain.rClient.GetInvoiceCalcControl(v300).Single(c => c.BuySale == 0).RecId));
                Field<SimpleButton>(screen, "simpleButton3").PerformClick();
                // After relisting, V300's MAmount is 300 + 200 = 500 and V100 stays at 0.
                Assert.Equal((500d, 0d), (Row(view, "V300").MAmount, Row(view, "V100").MAmount));
            });
        }

        [Fact]
        public void A_Renlator_workbook_numbering_its_rows_with_numbers_stores_its_payments()
        {
            var op = Store();
            WithScreen(op, (screen, view) =>
            {
                int v100 = Stay(op, "V100");
                // These are the same columns as RenlatorWorkbook, but column A holds the number 1
                // as a numeric cell instead of the text "1".
                var file = Workbook("Renlator", new[] { 1, 3, 16, 17, 18, 19, 20, 21 }, new[] { new ClosedXML.Excel.XLCellValue[] { 1, v100, "RN-1", "NORMAL", "Banka", new DateTime(2025, 7, 3).ToOADate(), "EUR", 300 } });
                Assert.Equal(new[] { "", "RN-1", v100.ToString(), "" }, Import(screen, file)[0]);
                Assert.Equal(new[] { ("RN-1", 300d) }, Paid(Row(view, "V100").RecId).Select(p => (p.DocumentNo, p.Amount)));
            });
        }

        [Fact]
        public void A_Prime_workbook_stores_one_payment_a_row_also_where_rows_share_a_line()
        {
            var op = Store();
            WithScreen(op, (screen, view) =>
            {
                int v100 = Stay(op, "V100"), v200 = Stay(op, "V200");
                // bbi_Import is the Prime import; two rows on the same stay give two separate
                // payments.
                Import(screen, PrimeWorkbook((v100, "PR-1", 100), (v100, "PR-2", 200)), "bbi_Import");
                Assert.Equal(new[] { "PR-1", "PR-2" }, Paid(Row(view, "V100").RecId).Select(p => p.DocumentNo).OrderBy(d => d));
                // The second import adds PR-3 to V100's earlier two and stores PR-4 and PR-5 on
                // V200 at rate 30: 60 gives 1800 and 70 gives 2100.
                Import(screen, PrimeWorkbook((v100, "PR-3", 50), (v200, "PR-4", 60), (v200, "PR-5", 70)), "bbi_Import");
                Assert.Equal(new[] { "PR-1", "PR-2", "PR-3" }, Paid(Row(view, "V100").RecId).Select(p => p.DocumentNo).OrderBy(d => d));
                Assert.Equal(new[] { ("PR-4", 1800d), ("PR-5", 2100d) }, Paid(Row(view, "V200").RecId).Select(p => (p.DocumentNo, p.LocalAmount ?? 0)).OrderBy(p => p));
            });
        }

        [Fact]
        public void A_file_that_is_no_workbook_is_refused_by_both_payment_imports_and_the_wait_form_closes()
        {
            var op = Store();
            var file = System.IO.Path.Combine(TestSession.Folder, "payments.txt");
            // A plain text file holding one word, which both imports must reject as a workbook.
            System.IO.File.WriteAllText(file, "Renlator");
            WithScreen(op, (screen, view) =>
            {
                foreach (var item in new[] { "bbi_Import", "bbi_RenlatorImport" })
                {
                    var shown = Dialogs.Answer(DialogResult.OK, () => Field<BarItem>(screen, item).PerformClick(), d => Dialogs.PickFile(d, file));
                    // Each import shows one message starting with the error text and leaves the
                    // splash wait form hidden.
                    Assert.StartsWith("Bir Hata Oluştu!", Assert.Single(shown));
                    Assert.False(BelteTixMain.Splash.IsSplashFormVisible);
                }
            });
        }

        [Fact]
        public void A_transfer_only_booking_is_listed_as_the_booking_kind_chosen_and_takes_a_collection()
        {
            var op = Store();
            // TR1 is a transfer-only booking of the same operator with one 80 EUR sale line that
            // has no rate, for one Mr and one Chd customer.
            BelteTixMain.rClient.UpdateOnlyTransfer(new OnlyTransfer
            {
                OperatorId = op.RecId, Voucher = "TR1", BeginDate = new DateTime(2025, 7, 1), EndDate = new DateTime(2025, 7, 8),
                OnlyTransferCustomers = new[] { "Mr", "Chd" }.Select(t => new OnlyTransferCustomer { Customer = new Customer { Titler = t, FirstName = "Ali", LastName = "Kaya" } }).ToList(),
                InvoiceCalcControls = new List<InvoiceCalcControl> { new InvoiceCalcControl { BuySale = 1, PrivatePrice = 1, Amount = 80, CurrencyId = eur.RecId } },
            });
            // The vouchers are sorted and joined, so the order of the grid rows does not matter.
            string Listed(BandedGridView view) => string.Join(" ", Enumerable.Range(0, view.RowCount).Select(i => ((PayRecControl)view.GetRow(i)).Voucher).OrderBy(v => v));
            // Kind 0 lists only the reservations, the default kind 2 adds TR1, and kind 1 below
            // lists TR1 alone.
            WithScreen(op, (screen, view) => Assert.Equal("V100 V200", Listed(view)), kind: 0);
            WithScreen(op, (screen, view) => Assert.Equal("TR1 V100 V200", Listed(view)));
            WithScreen(op, (screen, view) =>
            {
                var line = Row(view, "TR1");
                // The row takes 80, the 1 July begin date, and one adult and one child from the
                // titles Mr and Chd.
                Assert.Equal((80d, new DateTime(2025, 7, 1), 1, 1), (line.Amount.Value, line.CheckinDate, line.Adult.Value, line.Child.Value));
                Assert.True(line.OnlyTransferId > 0);
                Select(view, "TR1");
                ClickDialog(screen, "barButtonItem10", DialogResult.Yes, d =>
                {
                    Fill(d, "MK-T", 80);
                    // The transfer line stores no rate, so 30 is typed into the dialog: 80 × 30
                    // gives 2400 local.
                    Field<SpinEdit>(d, "kurspinEdit").EditValue = 30;
                    Field<BarItem>(d, "KaydetButtonItem1").PerformClick();
                });
                Assert.Equal((80d, 2400d), Paid(line.RecId).Select(p => (p.Amount, p.LocalAmount ?? 0)).Single());
                // Only TR1 is listed because this screen uses kind 1; its MAmount shows the 80
                // paid.
                Assert.Equal(("TR1", 80d), (Listed(view), Row(view, "TR1").MAmount));
            }, kind: 1);
        }

        /// <summary>Sunset Beach's contracts (SunsetContracts) in EUR, the sale contract with a 10 % early-booking packet on sale
        /// from yesterday to tomorrow; answers the operator the stays are booked for.</summary>
        static Operator SunsetWithEarlyBooking()
        {
            var sunset = ReservationDetailEditTests.SunsetContracts(new Currency { CurencyCode = "EUR", CurrencyName = "Euro" });
            var sale = BelteTixMain.rClient.GetContractsOfHotels(new List<int> { sunset.Hotel.RecId }).Single(c => c.BuySale == 1);
            // The packet's sales window runs from yesterday to tomorrow, so a booking made today
            // falls inside it; 10 is its percent on the sale side.
            BelteTixMain.rClient.UpdatePacket(new Packet { HotelId = sunset.Hotel.RecId, ContractId = sale.RecId, PacketName = "Erken", PacketType = 1, BuySale = 1, PacketPercent = 10,
                SalesDateBegin = DateTime.Today.AddDays(-1), SalesDateEnd = DateTime.Today.AddDays(1) });
            return ReportData.Operator("Sun Tours");
        }

        [Fact]
        public void A_stay_priced_on_the_card_with_an_early_booking_packet_shows_its_rate_and_a_collection_by_service_stores_its_share()
        {
            var op = SunsetWithEarlyBooking();
            using (var list = new ReservationList())
            {
                list.Show();
                // 580 less the packet's 10 %; the sale line's rate as its currency on the Fiyat dialog gives it
                ReservationDetailEditTests.BookSunset(list, op, "V1", "DBL", 2, card => Field<Reservation>(card, "oReservation").ReservationDetails.Single().InvoiceCalcControls.Single(l => l.BuySale == 1).CurrencyAmount = 30);
            }
            WithScreen(op, (screen, view) =>
            {
                var line = Row(view, "V1");
                // The row carries the reduced 522 as its amount and 10 as EBRate.
                Assert.Equal((522d, 10d), (line.Amount.Value, line.EBRate));
                Select(view, "V1");
                // bbi_ServiceCalc opens the by-service dialog; with accCheck and ebCheck ticked
                // and no amount given, it stores two payments on the line.
                ClickDialog(screen, "bbi_ServiceCalc", DialogResult.Yes, d =>
                {
                    Fill(d, "TS-1");
                    Field<CheckEdit>(d, "accCheck").Checked = Field<CheckEdit>(d, "ebCheck").Checked = true;
                    Field<BarItem>(d, "KaydetButtonItem1").PerformClick();
                });
                // 469.8 and 52.2 add up to the 522 line amount, with 52.2 being 10 % of it;
                // ProcessType 0 and 1 tell the two payments apart.
                Assert.Equal(new[] { (0, 469.8), (1, 52.2) }, Paid(line.RecId).Select(p => ((int)p.ProcessType, Math.Round(p.Amount, 2))).OrderBy(p => p));
            });
        }

        [Fact]
        public void A_stay_priced_on_the_card_takes_its_sale_sides_early_booking_packet_by_its_sale_date_not_the_buy_sides()
        {
            var op = SunsetWithEarlyBooking();
            using (var list = new ReservationList())
            {
                list.Show();
                // V1's Alış Satış Tarihi, V2's Satış Tarihi typed in before the packet's sale dates
                foreach (var (voucher, editor) in new[] { ("V1", "dtBuySaleDate"), ("V2", "dtSaleDate") })
                    ReservationDetailEditTests.BookSunset(list, op, voucher, "DBL", 2, onLine: line => ReservationDetailEditTests.Type(line, editor, DateTime.Today.AddDays(-5)));
            }
            // V1, dated through dtBuySaleDate, still gets 522 and rate 10; V2, whose dtSaleDate
            // falls before the window, stays at 580 with rate 0.
            WithScreen(op, (screen, view) => Assert.Equal(new[] { (522d, 10d), (580d, 0d) }, new[] { "V1", "V2" }.Select(v => (Row(view, v).Amount.Value, Row(view, v).EBRate))));
        }

        [Fact]
        public void Locking_an_invoice_line_is_stored_keeps_collections_off_it_and_a_second_click_unlocks_it()
        {
            var op = Store();
            WithScreen(op, (screen, view) =>
            {
                Select(view, "V100");
                // barButtonItem17 switches the lock on the selected line; relisting shows it
                // stored on V100 only.
                Click(screen, "barButtonItem17");
                Field<SimpleButton>(screen, "simpleButton3").PerformClick();
                Assert.True(Row(view, "V100").Lock);
                Assert.False(Row(view, "V200").Lock);

                Select(view, "V100");
                var shown = ClickDialog(screen, "barButtonItem10", DialogResult.OK, d =>
                {
                    Fill(d, "MK-3", 100);
                    // While V100 is locked the dialog's save item is disabled, and clicking it
                    // anyway raises no message and stores nothing.
                    Assert.False(Field<BarItem>(d, "KaydetButtonItem1").Enabled);
                    Field<BarItem>(d, "KaydetButtonItem1").PerformClick();
                });
                Assert.Empty(shown);
                Assert.Empty(Paid(Row(view, "V100").RecId));

                Select(view, "V100");
                // A second click of barButtonItem17 on V100 clears the lock, which the relisting
                // shows.
                Click(screen, "barButtonItem17");
                Field<SimpleButton>(screen, "simpleButton3").PerformClick();
                Assert.False(Row(view, "V100").Lock);
            });
        }
    }
}
