// Waits for the transfer screens to enter the build with MainForm: OnlyTransfersList's code names MainForm
// and CrossDefination (see ReservationListTests.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Transport.TransportForms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>The transfer-only bookings as MainForm opens them: a booking created on the list's card
    /// and listed by its operator, and those the Fenriro import takes in from a workbook; the refused ones.</summary>
    public class OnlyTransfersListTests
    {
        /// <summary>
        /// Grants the "OnlyTransferList" right before the list is built, then shows it so its load
        /// runs. Callers dispose it through using at the end of each test.
        /// </summary>
        internal static OnlyTransfersList Open()
        {
            EarlyEditTests.Grant("OnlyTransferList");
            var list = new OnlyTransfersList();
            list.Show();
            return list;
        }

        /// <summary>
        /// Clicks the list's new item and takes the newest OnlyTransferEdit in
        /// Application.OpenForms, so a card opened by an earlier step in the same test is not the
        /// one returned.
        /// </summary>
        internal static OnlyTransferEdit OpenNew(OnlyTransfersList list)
        {
            Field<BarButtonItem>(list, "barButtonItem1").PerformClick();
            return Application.OpenForms.OfType<OnlyTransferEdit>().Last();
        }

        /// <summary>A new booking's card with its stay dates entered.</summary>
        internal static OnlyTransferEdit NewCard(OnlyTransfersList list)
        {
            // These are the same dates (1 to 8 July 2031) that the tests later pass to Save, so
            // saving the card leaves the stay unchanged.
            var card = OpenNew(list);
            ReservationEditTests.Enter(card, "dtStyBeg", new DateTime(2031, 7, 1));
            ReservationEditTests.Enter(card, "dtStyEnd", new DateTime(2031, 7, 8));
            return card;
        }

        /// <summary>A new guest row, Mrs Ayse Kaya, begun in the card's guest grid (not yet ended).</summary>
        internal static DevExpress.XtraGrid.Views.BandedGrid.BandedGridView NewGuest(OnlyTransferEdit card)
        {
            // Reads the guest grid from the card passed in. The list has a field of the same name,
            // "gridView4", but there it is a plain GridView, so the card and not the list must be
            // given.
            var guests = Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(card, "gridView4");
            // AddNewRow leaves the new row open. Callers set its transfer fields and end it
            // themselves with UpdateCurrentRow, which is where the card checks the row.
            guests.AddNewRow();
            guests.SetFocusedRowCellValue("Customer.Titler", "Mrs");
            guests.SetFocusedRowCellValue("Customer.FirstName", "Ayse");
            guests.SetFocusedRowCellValue("Customer.LastName", "Kaya");
            return guests;
        }

        /// <summary>The operator's bookings listed and the first one focused.</summary>
        internal static void ListFirst(OnlyTransfersList list, Operator op)
        {
            // Sets the operator filter by RecId directly, without going through the drop-down.
            // Focusing handle 0 after listing makes the first listed booking the one the change
            // item in OpenFirst opens.
            Field<SearchLookUpEdit>(list, "searchLookUpEdit4").EditValue = op.RecId;
            Listed(list);
            Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView4").FocusedRowHandle = 0;
        }

        /// <summary>The operator's bookings listed and the first one opened on its card by the list's change item.</summary>
        static OnlyTransferEdit OpenFirst(OnlyTransfersList list, Operator op)
        {
            ListFirst(list, op);
            // The change item opens the focused booking. As in OpenNew, the newest open card is
            // taken.
            Field<BarButtonItem>(list, "barButtonItem3").PerformClick();
            return Application.OpenForms.OfType<OnlyTransferEdit>().Last();
        }

        /// <summary>The operator picked from its list, the voucher and stay dates typed in; then Kaydet, confirmed.</summary>
        internal static List<string> Save(OnlyTransferEdit card, Operator op, string voucher, DateTime begin, DateTime end)
        {
            // The operator is picked by its code through the drop-down, as a user would. The
            // voucher and dates are entered straight into their editors.
            GridUser.Pick(Field<SearchLookUpEdit>(card, "operatorSearchLookUpEdit"), op.OperatorCode);
            ReservationEditTests.Enter(card, "txtVoucher", voucher);
            ReservationEditTests.Enter(card, "dtStyBeg", begin);
            ReservationEditTests.Enter(card, "dtStyEnd", end);
            // Answering Yes to the save question lets the save go through. The returned list holds
            // every text shown, the question included, so a refusal appears as an extra text such
            // as "Voucher Yazınız".
            return Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
        }

        static List<OnlyTransferInfo> Listed(OnlyTransfersList list)
        {
            // If this click shows any message, the Assert.Empty fails here and not in a later
            // assert. The rows are read from the list's OnlyTransfers field rather than from the
            // grid.
            var shown = Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(list, "simpleButton1").PerformClick());
            Assert.Empty(shown);
            return Field<List<OnlyTransferInfo>>(list, "OnlyTransfers");
        }

        [Fact]
        public void A_booking_created_on_the_card_is_listed_by_its_operator()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            var fti = ReportData.Operator("FTI");
            using (var list = Open())
            {
                var card = OpenNew(list);
                // A successful save shows only the confirmation question. The card then closes
                // itself, which the next line checks through IsDisposed.
                Assert.Equal(new[] { "Yapılan değişiklikler kaydedilsin mi?" }, Save(card, tui, "TR1", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8)));
                Assert.True(card.IsDisposed);

                // This time the operator is picked by code in the drop-down, where ListFirst sets
                // its RecId directly. Both ways must filter the list.
                GridUser.Pick(Field<SearchLookUpEdit>(list, "searchLookUpEdit4"), "TUI");
                var listed = Listed(list);
                Assert.Equal(new[] { "TR1" }, listed.Select(r => r.Voucher).ToArray());
                // FTI has no bookings, so listing with it must return nothing. This shows that the
                // operator filter, and not only the dates, decides which rows are listed.
                Field<SearchLookUpEdit>(list, "searchLookUpEdit4").EditValue = fti.RecId;
                Assert.Empty(Listed(list));
            }
        }

        [Fact]
        public void The_fenriro_import_takes_the_operator_picked_by_its_code_and_its_workbooks_transfers_are_listed()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            // A second operator, JET, is created so the import's operator drop-down has more than
            // one entry to pick TUI from.
            ReportData.Operator("JET");
            var (sea, sun) = (ReportData.Hotel("Sea Hotel"), ReportData.Hotel("Sun Beach"));
            // The cross definition ties the workbook's operator text "TUI DE" to TUI, each hotel's
            // operator code ("X" plus its hotel code) to that hotel, and the transfer type "PRV"
            // to type 1. The import reads the workbook's rows through these ties.
            BelteTixMain.rClient.UpdateCrossDefList(new CrossDef
            {
                OperatorRecId = tui.RecId,
                CrossOperators = new List<CrossOperator> { new CrossOperator { OperatorText = "TUI DE", OperatorId = tui.RecId } },
                CrossHotelOperatorList = new[] { sea, sun }.Select(h => new CrossHotelOperator { OperatorHotelCode = "X" + h.HotelCode, HotelRecId = h.RecId }).ToList(),
                CrossTransferTypes = new List<CrossTransferType> { new CrossTransferType { OperatorTransferType = "PRV", TransferTypeId = 1 } },
            });
            // a header row, then two guests moved from hotel to hotel (S), each on a voucher of their own
            string file = System.IO.Path.Combine(TestSession.Folder, "fenriro.xlsx");
            using (var book = new ClosedXML.Excel.XLWorkbook())
            {
                var sheet = book.Worksheets.Add("Sayfa1");
                // Each data row has 14 cells. The first two are the operator text and the voucher,
                // the third to fifth the title and names, the tenth "S", the eleventh and twelfth
                // the hotel codes, the thirteenth the transfer type and the last a date.
                var rows = new[] { new object[] { "Operator" }, new object[] { "TUI DE", "FV1", "Mr", "Ali", "Kaya", null, null, "P1", "TR", "S", "XSEA", "XSUN", "PRV", new DateTime(2031, 7, 2) },
                    new object[] { "TUI DE", "FV2", "Mrs", "Ayse", "Kaya", null, null, "P2", "TR", "S", "XSUN", "XSEA", "PRV", new DateTime(2031, 7, 3) } };
                // ClosedXML cells are 1-based, so array element [r][c] is written to row r + 1,
                // column c + 1.
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        sheet.Cell(r + 1, c + 1).Value = ClosedXML.Excel.XLCellValue.FromObject(rows[r][c]);
                // The workbook is saved and disposed before the import opens it, so the file is
                // complete and no longer held open.
                book.SaveAs(file);
            }
            using (var list = Open())
            {
                // barButtonItem55 shows the import's panel. The operator picked in CsvOpId by its
                // code is the one the import takes.
                Field<BarButtonItem>(list, "barButtonItem55").PerformClick();
                GridUser.Pick(Field<LookUpEdit>(list, "CsvOpId"), "TUI");
                // CsvSelectDate opens a file dialog, and the handler picks the workbook in it. Any
                // messages shown are answered OK and not checked here.
                Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(list, "CsvSelectDate").PerformClick(), dialog => Dialogs.PickFile(dialog, file));
                Field<SearchLookUpEdit>(list, "searchLookUpEdit4").EditValue = tui.RecId;
                // Both vouchers, FV1 and FV2, are listed under TUI. They are sorted before
                // comparing, so the order the list returns them in does not matter.
                Assert.Equal(new[] { "FV1", "FV2" }, Listed(list).Select(r => r.Voucher).OrderBy(v => v).ToArray());
            }
        }

        [Fact]
        public void A_file_that_is_not_a_workbook_ends_the_fenriro_import_with_a_message_and_closes_its_wait_form()
        {
            TestSession.Start();
            ReportData.Operator("TUI");
            string file = System.IO.Path.Combine(TestSession.Folder, "not-a-workbook.xlsx");
            // A plain text file is given an .xlsx name, so reading it as a workbook fails.
            System.IO.File.WriteAllText(file, "Operator;Voucher");
            using (var list = Open())
            {
                Field<BarButtonItem>(list, "barButtonItem55").PerformClick();
                GridUser.Pick(Field<LookUpEdit>(list, "CsvOpId"), "TUI");
                var shown = Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(list, "CsvSelectDate").PerformClick(), dialog => Dialogs.PickFile(dialog, file));
                // Only the start of the error message is checked, using StartsWith.
                Assert.Contains(shown, t => t.StartsWith("Bir Hata Oluştu!"));
                // The splash has to be hidden after the failed import as well, not only after a
                // successful one.
                Assert.False(BelteTixMain.Splash.IsSplashFormVisible);
            }
        }

        [Fact]
        public void A_listed_booking_shows_its_voucher_operator_days_and_record_user()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            using (var list = Open())
            {
                Save(OpenNew(list), tui, "TR1", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                ListFirst(list, tui);
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView4");
                // Voucher and operator are read as display text, so the operator shows as "TUI"
                // and not as its RecId. The dates are read as values. The record user must be the
                // session's AdminCode, the user who saved the booking.
                Assert.Equal(("TR1", "TUI", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8), TestSession.AdminCode),
                    (view.GetRowCellDisplayText(0, "Voucher"), view.GetRowCellDisplayText(0, "OperatorId"), view.GetRowCellValue(0, "CheckinDate"), view.GetRowCellValue(0, "CheckOutDate"), view.GetRowCellValue(0, "RecordUser")));
            }
        }

        [Fact]
        public void A_booking_without_a_voucher_or_with_its_dates_reversed_and_a_list_without_any_filter_are_refused()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            using (var list = Open())
            {
                var card = OpenNew(list);
                // An empty voucher is refused with its message. The card stays open, so the same
                // card is used for the next attempt.
                Assert.Contains("Voucher Yazınız", Save(card, tui, "", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8)));
                // A start of 8 July with an end of 1 July is refused with the dates message, even
                // though the voucher is now filled in.
                Assert.Contains("Konaklama bitiş tarihi başlangıç tarihinden büyük olamaz...", Save(card, tui, "TR1", new DateTime(2031, 7, 8), new DateTime(2031, 7, 1)));
                // Neither save went through, so the card is still open and is disposed here.
                card.Dispose();

                // The list has no operator, voucher or dates set, so listing is refused. Listed is
                // not used here because it asserts that no message is shown.
                var shown = Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(list, "simpleButton1").PerformClick());
                Assert.Equal(new[] { "Tarih alanları yada operator,voucher alanlarından biri girilmelidir" }, shown);
            }
        }

        [Fact]
        public void The_focused_booking_is_cancelled_but_a_locked_one_is_not()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            using (var list = Open())
            {
                Save(OpenNew(list), tui, "TR1", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                Save(OpenNew(list), tui, "TR2", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                Field<SearchLookUpEdit>(list, "searchLookUpEdit4").EditValue = tui.RecId;
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView4");
                // Lists again before each cancel, so the rows are current. It then focuses the row
                // at the index of the matching voucher in OnlyTransfers and clicks the cancel
                // item, answering Yes.
                List<string> Cancel(string voucher)
                {
                    var listed = Listed(list);
                    view.FocusedRowHandle = listed.FindIndex(r => r.Voucher == voucher);
                    return Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "barButtonItem5").PerformClick());
                }
                Assert.Equal(new[] { "İptali Onaylıyor Musunuz?" }, Cancel("TR1"));
                // TR2 is locked directly through the service, not on the screen, before it is
                // cancelled.
                var tr2 = BelteTixMain.rClient.GetOnlyTransferByVoucherService1("TR2");
                tr2.Lock = true;
                BelteTixMain.rClient.UpdateOnlyTransfer(tr2);
                // A locked booking still asks for confirmation. It then shows the lock message
                // instead of being cancelled.
                Assert.Equal(new[] { "İptali Onaylıyor Musunuz?", "Rezervasyon kitli" }, Cancel("TR2"));
                // After its cancel TR1 is no longer listed, and TR2 remains as the only row.
                Assert.Equal(new[] { "TR2" }, Listed(list).Select(r => r.Voucher).ToArray());
            }
        }

        [Fact]
        public void The_focused_booking_opens_on_its_card_and_its_change_is_stored()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            using (var list = Open())
            {
                Save(OpenNew(list), tui, "TR1", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                var card = OpenFirst(list, tui);
                // The card opened from the list shows the stored voucher, TR1.
                Assert.Equal("TR1", Field<TextEdit>(card, "txtVoucher").Text);
                // The booking is saved again under the same voucher with the end moved to 10 July.
                // Only the question is shown, so an existing voucher does not conflict with
                // itself.
                Assert.Equal(new[] { "Yapılan değişiklikler kaydedilsin mi?" }, Save(card, tui, "TR1", new DateTime(2031, 7, 1), new DateTime(2031, 7, 10)));
                // The stored end date is now 10 July and the list still holds one booking, so the
                // save changed the record instead of adding a new one.
                Assert.Equal((new DateTime(2031, 7, 10), 1), (BelteTixMain.rClient.GetOnlyTransferByVoucherService1("TR1").EndDate.GetValueOrDefault(), Listed(list).Count));
            }
        }
        [Fact]
        public void Guests_typed_into_the_cards_grid_are_stored_with_the_booking_and_one_without_a_title_is_refused()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            // CountryList is set to a single country (RecId 49, code DE). The guest's country
            // drop-down then has it to pick, and the stored id is known for the assert below.
            BelteTixMain.CountryList = new List<Country> { new Country { RecId = 49, CountryCode = "DE" } };
            using (var list = Open())
            {
                var card = NewCard(list);
                var guests = Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(card, "gridView4");
                // The row is first ended without a title and refused with a message. The title and
                // country are then set and the row is ended again. Since refused must hold exactly
                // one text, the second end must pass without any message.
                var refused = Dialogs.Answer(DialogResult.OK, () =>
                {
                    guests.AddNewRow();
                    guests.SetFocusedRowCellValue("Customer.FirstName", "Ayse");
                    guests.SetFocusedRowCellValue("Customer.LastName", "Kaya");
                    guests.SetFocusedRowCellValue("ArrTransfer", 0);
                    guests.SetFocusedRowCellValue("DepTransfer", 0);
                    guests.UpdateCurrentRow();
                    guests.SetFocusedRowCellValue("Customer.Titler", "Mrs");
                    // The country is picked by its code "DE" in colCustomer5's drop-down, and the
                    // next assert shows it stored as RecId 49.
                    GridUser.Pick(guests, "colCustomer5", "DE");
                    guests.UpdateCurrentRow();
                });
                Assert.Equal(new[] { " Mr/s Seçmediniz " }, refused);

                Assert.Equal(new[] { "Yapılan değişiklikler kaydedilsin mi?" }, Save(card, tui, "TR3", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8)));
                var stored = BelteTixMain.rClient.GetOnlyTransferByVoucherService1("TR3").OnlyTransferCustomers;
                Assert.Equal(new[] { ("Mrs", "Ayse", "Kaya", (int?)49) }, stored.Select(g => (g.Customer.Titler, g.Customer.FirstName, g.Customer.LastName, g.Customer.Country)));
                // the booking opened again shows the guest with the country's code and the number of the customer it is stored as
                card = OpenFirst(list, tui);
                // Reads the displayed text of row 0 by column caption. The fifth value, the
                // customer number, stays in shown[4] for the check at the end of the test.
                var shown = GridUser.Shown(Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(card, "gridView4"), 0, "Ünvan", "Adı", "Soyadı", "Ülke", "Müşteri No");
                // On the reopened card the country shows as its code "DE", not as 49.
                Assert.Equal(new[] { "Mrs", "Ayse", "Kaya", "DE" }, shown.Take(4));
                card.Dispose();
                // a guest typed into another booking is a customer of its own
                card = NewCard(list);
                // A guest with the same name, Mrs Ayse Kaya, is typed into the new booking TR5.
                guests = NewGuest(card);
                guests.SetFocusedRowCellValue("ArrTransfer", 0);
                guests.SetFocusedRowCellValue("DepTransfer", 0);
                guests.UpdateCurrentRow();
                Save(card, tui, "TR5", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                int other = BelteTixMain.rClient.GetOnlyTransferByVoucherService1("TR5").OnlyTransferCustomers.Single().CustomerId.Value;
                // Both customer ids go through Distinct. Two different ids give two "Kaya"
                // entries, while one shared id would give a single entry and fail the assert, so
                // the second booking's guest is a customer of its own.
                Assert.Equal(new[] { "Kaya", "Kaya" }, new[] { int.Parse(shown[4]), other }.Distinct().Select(id => BelteTixMain.rClient.GetCustomer(id)?.LastName));
            }
        }
        [Fact]
        public void A_stored_guest_removed_on_the_card_is_gone_after_the_save()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            using (var list = Open())
            {
                Save(OpenNew(list), tui, "TR4", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                var booking = BelteTixMain.rClient.GetOnlyTransferByVoucherService1("TR4");
                // The guest is attached through the service, not on the card, so the card has to
                // load it from the stored booking.
                booking.OnlyTransferCustomers = new List<OnlyTransferCustomer> { new OnlyTransferCustomer { OnlyTransferId = booking.RecId, Customer = new Customer { Titler = "Mr", FirstName = "Ali", LastName = "Kaya" } } };
                BelteTixMain.rClient.UpdateOnlyTransfer(booking);
                var card = OpenFirst(list, tui);
                var guests = Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(card, "gridView4");
                Assert.Equal("Ali", guests.GetRowCellValue(0, "Customer.FirstName"));
                guests.FocusedRowHandle = 0;
                // The delete item asks for confirmation, and answering Yes removes the focused
                // guest row from the card's grid.
                Assert.Equal(new[] { "Seçili Kişi Silinecektir Onaylıyor Musunuz?" }, Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem6").PerformClick()));
                // The removal reaches the store only through this save. After it, the stored
                // booking has no guests.
                Save(card, tui, "TR4", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                Assert.Empty(BelteTixMain.rClient.GetOnlyTransferByVoucherService1("TR4").OnlyTransferCustomers);
            }
        }

        [Fact]
        public void Ctrl_enter_in_a_guest_cell_copies_the_value_of_the_guest_above()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            using (var list = Open())
            {
                Save(OpenNew(list), tui, "TR6", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                var booking = BelteTixMain.rClient.GetOnlyTransferByVoucherService1("TR6");
                // Three guests, all named Ali, with last names Kaya, Demir and Sahin in rows 0 to
                // 2.
                booking.OnlyTransferCustomers = new[] { "Kaya", "Demir", "Sahin" }.Select(n => new OnlyTransferCustomer { OnlyTransferId = booking.RecId, Customer = new Customer { Titler = "Mr", FirstName = "Ali", LastName = n } }).ToList();
                BelteTixMain.rClient.UpdateOnlyTransfer(booking);
                var card = OpenFirst(list, tui);
                var guests = Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(card, "gridView4");
                guests.FocusedRowHandle = 1;
                guests.FocusedColumn = guests.Columns["Customer.LastName"];
                // Ctrl+Enter is sent as keys to the grid control while row 1 and the last-name
                // column are focused.
                GridUser.Press(guests.GridControl, "^{ENTER}");
                // Row 1 takes "Kaya" from row 0, and rows 0 and 2 keep their values, so only the
                // focused cell changes.
                Assert.Equal(new object[] { "Kaya", "Kaya", "Sahin" }, Enumerable.Range(0, 3).Select(h => guests.GetRowCellValue(h, "Customer.LastName")));
                card.Dispose();
            }
        }

        [Fact]
        public void A_booking_whose_price_calculation_fails_is_named_in_the_error_list()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            using (var list = Open())
            {
                Save(OpenNew(list), tui, "TR7", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                // TR7 is listed and focused before it is deleted, so the list holds a booking the
                // service no longer has.
                ListFirst(list, tui);
                // removed by another user after it was listed
                BelteTixMain.rClient.DeleteOnlyTransfer(BelteTixMain.rClient.GetOnlyTransferByVoucherService1("TR7").RecId);
                // The calculation's answer comes back on the window's message loop (the click runs under its context).
                var testContext = System.Threading.SynchronizationContext.Current;
                // The click runs under a WindowsFormsSynchronizationContext. The InvokeRequired
                // check below holds only if the errors form was created on this test's thread.
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                try
                {
                    Field<BarButtonItem>(list, "barButtonItem48").PerformClick();
                    // Pumps window messages until the splash is hidden, which marks the end of the
                    // calculation.
                    Pump(() => !BelteTixMain.Splash.IsSplashFormVisible);
                }
                finally { System.Threading.SynchronizationContext.SetSynchronizationContext(testContext); }
                // Exactly one errors form must be open. It is disposed at the end of the block.
                using (var errors = Application.OpenForms.OfType<ResCalcErros>().Single())
                {
                    Assert.False(errors.InvokeRequired);
                    // The grid's data source holds ReservationPriceCalcError items. The deleted
                    // booking gives exactly one of them, described as "Kayıt bulunamadı".
                    Assert.Equal(new[] { "Kayıt bulunamadı" }, ((System.Collections.IEnumerable)Field<DevExpress.XtraGrid.GridControl>(errors, "gridControl1").DataSource).Cast<ReservationPriceCalcError>().Select(r => r.Description));
                }
            }
        }

        /// <summary>Opens the guest cell's drop-down, picks the kind (0 flight, 1 hotel, 2 region) and the
        /// point's row in its grid, and closes it as the user does.</summary>
        static void Pick(OnlyTransferEdit card, string column, string kinds, string points, int kind, int recId)
        {
            var guests = Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(card, "gridView4");
            // The column is the card's own designer field of that name, so focusing it targets the
            // exact column object the grid holds.
            guests.FocusedColumn = Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn>(card, column);
            guests.ShowEditor();
            // ShowEditor opens the cell's in-place editor. The cast fails if that column uses
            // something other than a PopupContainerEdit.
            var popup = (PopupContainerEdit)guests.ActiveEditor;
            popup.ShowPopup();
            // The kind is chosen first. Then the points grid's row whose RecId equals recId is
            // focused.
            Field<RadioGroup>(card, kinds).SelectedIndex = kind;
            var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, points);
            view.FocusedRowHandle = GridUser.Row(view.GridControl, "RecId", recId);
            // ClosePopup followed by CloseEditor takes the popup's choice into the cell, the way a
            // user closing it does.
            popup.ClosePopup();
            guests.CloseEditor();
        }

        [Fact]
        public void Transfer_points_picked_in_the_guest_grids_drop_downs_are_stored_with_the_guest_who_is_refused_without_them()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            int hotel = ReportData.Hotel("Sea Hotel").RecId, region = ReportData.Region("AYT", "Antalya").RecId;
            using (var list = Open())
            {
                var card = NewCard(list);
                var guests = NewGuest(card);
                // Transfer type 1 is set for both arrival and departure, and the next assert shows
                // that each then needs its points.
                guests.SetFocusedRowCellValue("ArrTransferType", 1);
                guests.SetFocusedRowCellValue("DepTransferType", 1);
                // arrival and departure, each without its from and to points
                Assert.Equal(new[] { string.Concat(Enumerable.Repeat("Otel,Uçak,Bölge den Birini Seçmelisiniz...\r\n", 4)) }, Dialogs.Answer(DialogResult.OK, () => guests.UpdateCurrentRow()));
                // Arrival goes from the region to the hotel and departure from the hotel to the
                // region, with kind 2 for a region and 1 for a hotel.
                Pick(card, "colSrc1ID", "radioGroup2", "gridView6", 2, region);
                Pick(card, "colArrToFlightId", "radioGroup3", "gridView9", 1, hotel);
                Pick(card, "colTrg1ID", "radioGroup1", "gridView8", 1, hotel);
                Pick(card, "colDepToFlightId", "radioGroup4", "gridView10", 2, region);
                // With all four points set, the row ends without any message.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => guests.UpdateCurrentRow()));

                Assert.Equal(new[] { "Yapılan değişiklikler kaydedilsin mi?" }, Save(card, tui, "TR5", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8)));
                var stored = BelteTixMain.rClient.GetOnlyTransferByVoucherService1("TR5").OnlyTransferCustomers.Single();
                // Each pick is stored in the field for its kind: region ids in ArrFromRegionId and
                // DepToRegionId, hotel ids in ArrToHotelId and DepFromHotelId.
                Assert.Equal((region, hotel, hotel, region), (stored.ArrFromRegionId.GetValueOrDefault(), stored.ArrToHotelId.GetValueOrDefault(), stored.DepFromHotelId.GetValueOrDefault(), stored.DepToRegionId.GetValueOrDefault()));
                // The flight fields for the same points read as 0 after GetValueOrDefault.
                Assert.Equal((0, 0), (stored.ArrFromFlightId.GetValueOrDefault(), stored.DepToFlightId.GetValueOrDefault()));
            }
        }

        [Fact]
        public void The_cards_voucher_button_gives_the_operators_next_voucher_number()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            using (var list = Open())
            {
                // A booking with voucher "100" is saved first, so the operator's next number is
                // 101.
                Save(OpenNew(list), tui, "100", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                var card = OpenNew(list);
                // The operator is set by RecId on the new card before the button is clicked.
                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                Field<SimpleButton>(card, "simpleButton1").PerformClick();
                // The button writes "101" into the voucher and "Voucher No :101" into the card's
                // title.
                Assert.Equal(("101", "Voucher No :101"), (Field<TextEdit>(card, "txtVoucher").Text, card.Text));
                card.Dispose();
            }
        }

        [Fact]
        public void An_extra_service_given_to_a_guest_on_the_card_is_stored_with_the_guest()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            // One service type, BEBE with SType 4, is stored and BelteTixMain.ServiceType is
            // reloaded. The Single on the next line fails if any other type exists.
            BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "BEBE", Remark = "Bebek koltuğu", SType = 4 });
            BelteTixMain.ServiceType = BelteTixMain.rClient.GetServiceTypeList();
            int seat = BelteTixMain.ServiceType.Single().RecId;
            using (var list = Open())
            {
                var card = NewCard(list);
                var guests = NewGuest(card);
                guests.SetFocusedRowCellValue("ArrTransfer", 0);
                guests.SetFocusedRowCellValue("DepTransfer", 0);
                guests.UpdateCurrentRow();

                // barButtonItem20 shows the extra service grid gridView11. simpleButton6 is
                // clicked once the service row has been ended.
                Field<BarButtonItem>(card, "barButtonItem20").PerformClick();
                var services = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView11");
                services.AddNewRow();
                services.SetFocusedRowCellValue("ServiceTypeId", seat);
                services.UpdateCurrentRow();
                Field<SimpleButton>(card, "simpleButton6").PerformClick();

                Save(card, tui, "TR6", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                var stored = BelteTixMain.rClient.GetOnlyTransferByVoucherService1("TR6").OnlyTransferCustomers.Single().OnlyTransferExtraServices;
                // The service is stored with the guest with ArrDep 0 and Deleted false.
                Assert.Equal(new[] { (seat, 0, false) }, stored.Select(x => (x.ServiceTypeId, x.ArrDep, x.Deleted)));
            }
        }

        [Fact]
        public void A_group_entered_in_the_cards_wizard_is_stored_as_one_guest_per_head()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            using (var list = Open())
            {
                var card = NewCard(list);
                // The wizard opened by barButtonItem18 is filled in the handler: name Grup
                // Schmidt, two adults and one child aged 7, arrival only. Its OK button ends it.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem18").PerformClick(), form =>
                {
                    var wizard = (GroupReservationCustomerWizard)form;
                    wizard.firstNameTextEdit.EditValue = "Grup";
                    wizard.lastNameTextEdit.EditValue = "Schmidt";
                    wizard.paxSpinEdit.EditValue = 2;
                    wizard.childSpinEdit.EditValue = 1;
                    wizard.childAgeSpinEdit.EditValue = 7;
                    wizard.arrivalCheckEdit.Checked = true;
                    wizard.okButton.PerformClick();
                });
                // 2 adults plus 1 child give 3 guest rows.
                Assert.Equal(3, Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(card, "gridView4").RowCount);

                Save(card, tui, "TR7", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                var stored = BelteTixMain.rClient.GetOnlyTransferByVoucherService1("TR7").OnlyTransferCustomers;
                // The two adults are titled "Mr" with no age, and the child is titled "Chd" with
                // age 7, in that order.
                Assert.Equal(new[] { ("Mr", (short?)null), ("Mr", null), ("Chd", (short?)7) }, stored.Select(g => (g.Customer.Titler, g.Customer.Age)));
                // Each guest gets the wizard's last name, the arrival (1) but not the departure
                // (0), and the stay's begin date as the arrival date.
                Assert.All(stored, g => Assert.Equal(("Schmidt", 1, 0, new DateTime(2031, 7, 1)), (g.Customer.LastName, g.ArrTransfer.GetValueOrDefault(), g.DepTransfer.GetValueOrDefault(), g.ArrTransferDate.GetValueOrDefault())));
            }
        }

        [Fact]
        public void Two_lines_added_on_the_cards_special_price_are_stored_and_are_the_bookings_prices_shared_by_its_transfer_rows_to_the_unit_and_once_in_the_operator_currency_summary()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "EUR" });
            // The currency list is reloaded so the special price and the summary can show EUR.
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            var (begin, end) = (new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
            int flight = BelteTixMain.rClient.UpdateFlight(new Flight { FlightCode = "XQ8" }).RecId;
            using (var list = Open())
            {
                Save(OpenNew(list), tui, "TR8", begin, end);
                var booking = BelteTixMain.rClient.GetOnlyTransferByVoucherService1("TR8");
                // The guest going to Side flies back without the departure transfer.
                booking.OnlyTransferCustomers = new[] { ("Lara", 1), ("Side", 0) }.Select(g => new OnlyTransferCustomer { OnlyTransferId = booking.RecId, Customer = new Customer { Titler = "Mr", FirstName = "Ali", LastName = "Kaya" }, ArrTransfer = 1, DepTransfer = g.Item2, DepToFlightId = flight, ArrToHotelId = ReportData.Hotel(g.Item1).RecId }).ToList();
                BelteTixMain.rClient.UpdateOnlyTransfer(booking);
                var card = OpenFirst(list, tui);
                // barButtonItem5 opens OnlySpecialPrice, and any message is answered OK.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem5").PerformClick());
                var price = Application.OpenForms.OfType<OnlySpecialPrice>().Single();
                // Two lines are added: RoundTrip 1 at 25 and RoundTrip 2 at 12.
                foreach (var (way, amount) in new[] { (1, 25), (2, 12) })
                {
                    price.newItem.PerformClick();
                    price.gridView1.SetFocusedRowCellValue("RoundTrip", way);
                    price.gridView1.SetFocusedRowCellValue("Amount", amount);
                }
                price.saveItem.PerformClick();
                Save(card, tui, "TR8", begin, end);
            }
            // Both lines are stored, in the order entered, as the booking's InvoiceCalcControls.
            Assert.Equal(new[] { (1, 25.0), (2, 12.0) }, BelteTixMain.rClient.GetOnlyTransferByVoucherService1("TR8").InvoiceCalcControls.Select(l => (l.RoundTrip ?? 0, l.Amount ?? 0)));
            using (var screen = TransferOperationListTests.Open())
            {
                // PricecheckEdit1 makes the operation list show prices.
                Field<CheckEdit>(screen, "PricecheckEdit1").Checked = true;
                Assert.Empty(TransferOperationListTests.ListArrivals(screen, begin));
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(screen, "gridView2");
                IEnumerable<TransferInfo> Rows() => Enumerable.Range(0, view.RowCount).Select(i => (TransferInfo)view.GetRow(i));
                // The arrival price of 25 is shared over the two arriving guests' rows in whole
                // units, as 12 and 13, which add up to 25.
                Assert.Equal(new[] { "12 EUR", "13 EUR" }, Rows().Select(t => $"{t.ArrTransfer} {t.ArrTransferCurr}").OrderBy(p => p));
                Field<RadioGroup>(screen, "radioGroup1").SelectedIndex = 1;
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 0;
                Assert.Empty(TransferOperationListTests.List(screen, end, end));
                // On departures only Lara's row has the transfer, and it takes the whole 12.
                // Side's row, of type 4, has no amount and no currency.
                Assert.Equal(new[] { "2: 12 EUR", "4:  " }, Rows().Select(t => $"{t.TransferType}: {t.DeppTransfer} {t.DeppTransferCurr}").OrderBy(p => p));
                // The operator currency summary of the booking's days (the begin date moves the end date, so it goes first).
                Field<DateEdit>(screen, "dtTransferBegin").EditValue = begin;
                Field<DateEdit>(screen, "dtTransferEnd").EditValue = end;
                // Chooses the service option, clicks the summary export and reads the workbook it
                // writes. Each data row's first eight cells are joined by "|", and the rows are
                // joined by " / ".
                string Summary(int service)
                {
                    Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = service;
                    var sheet = ReportScreen.Excel(() => Field<BarButtonItem>(screen, "barButtonItem34").PerformClick()).Worksheet(1);
                    return string.Join(" / ", sheet.RowsUsed().Skip(1).Select(r => string.Join("|", r.Cells(1, 8).Select(c => c.GetString()))));
                }
                // Service 1 gives one TUI line with 25 EUR and 12 EUR, counts 2 and 1 matching the
                // two arriving guests and the one departing guest, and a total of 37 = 25 + 12.
                Assert.Equal("TUI|25|EUR|12|EUR|2|1|37", Summary(1));
                // Service 0 gives the same line followed by a second TUI line whose amounts are 0
                // and whose seventh cell is 1.
                Assert.Equal("TUI|25|EUR|12|EUR|2|1|37 / TUI|0||0||0|1|0", Summary(0));
            }
        }
    }
}
