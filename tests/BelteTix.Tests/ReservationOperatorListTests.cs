/*
 * xUnit tests that drive the operator reservation list and its edit card through their own
 * controls, looked up by field name, and check the stored result through BelteTixMain.rClient.
 * Open shows a list, and OpenNew clicks the list's new button to get the card it opens. Save fills
 * a card and answers Yes to its save, and Listed runs the list's search and reads back the rows
 * bound to it. Each test first calls ReservationEditTests.Start, then seeds operators, hotels or
 * reservations through ReportData or the client, then opens the list. Guests and Painted read a
 * grid as the user would see it, and other test classes use them too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The operator reservations as MainForm opens them: a reservation created on the list's
    /// card, then listed by its operator; the refused saves.</summary>
    public class ReservationOperatorListTests
    {
        /// <summary>
        /// Shows the list and returns it, so its handlers have run before a test sets filters or
        /// clicks buttons; callers dispose it with using.
        /// </summary>
        static ReservationOperatorList Open()
        {
            var list = new ReservationOperatorList();
            list.Show();
            return list;
        }

        /// <summary>
        /// barButtonItem1 on the list opens a new operator card. The card is taken from
        /// Application.OpenForms, the last one open, so that earlier cards still open do not get
        /// picked.
        /// </summary>
        static ReservationOperatorEdit OpenNew(ReservationOperatorList list)
        {
            Field<BarButtonItem>(list, "barButtonItem1").PerformClick();
            return Application.OpenForms.OfType<ReservationOperatorEdit>().Last();
        }

        /// <summary>
        /// Sets operator, voucher and stay dates on the card in that order, then clicks the card's
        /// save button (barButtonItem1) with every dialog answered Yes. It returns the dialog texts
        /// Dialogs.Answer collects, so callers can see which messages the save raised.
        /// </summary>
        static List<string> Save(ReservationOperatorEdit card, Operator op, string voucher, DateTime begin, DateTime end)
        {
            ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", op.RecId);
            ReservationEditTests.Enter(card, "txtVoucher", voucher);
            ReservationEditTests.Enter(card, "dtStyBeg", begin);
            ReservationEditTests.Enter(card, "dtStyEnd", end);
            // A successful save closes the card, which the tests check through IsDisposed; a
            // refused save leaves it open.
            return Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
        }

        /// <summary>
        /// Runs the list's search button and returns what the list's binding source then holds. Any
        /// search that raises a dialog fails here, because the dialog texts must be empty.
        /// </summary>
        static List<ReservationInfo> Listed(ReservationOperatorList list)
        {
            var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick());
            Assert.Empty(shown);
            // The cast needs the DataSource to be an IEnumerable of ReservationInfo; ToList copies
            // it, so a later search does not change a list already returned.
            return ((IEnumerable<ReservationInfo>)Field<BindingSource>(list, "ReservationbindingSource").DataSource).ToList();
        }

        [Fact]
        public void A_reservation_created_on_the_card_is_listed_by_its_operator()
        {
            // Start resets the session before any data is seeded; the other tests follow the same
            // first step.
            ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var fti = ReportData.Operator("FTI");
            using (var list = Open())
            {
                var card = OpenNew(list);
                // Example: a TUI reservation with voucher OP1 for 1–8 July 2031, saved from the
                // card and then read back by voucher and operator id.
                Save(card, tui, "OP1", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                // The card closing is the sign that the save went through without a refusal.
                Assert.True(card.IsDisposed);
                var stored = BelteTixMain.rClient.GetReservationByVoucher("OP1", tui.RecId);
                Assert.Equal(new DateTime(2031, 7, 1), stored.BeginDate);

                // The operator filter alone decides the rows: TUI finds OP1 and FTI, which has no
                // reservation, finds none.
                Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit").EditValue = tui.RecId;
                Assert.Equal(new[] { "OP1" }, Listed(list).Select(r => r.Voucher).ToArray());
                Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit").EditValue = fti.RecId;
                Assert.Empty(Listed(list));
            }
        }
        [Fact]
        public void A_package_booked_in_the_period_is_listed_on_a_fresh_screen_and_after_clearing_the_filters()
        {
            ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            // Seeds a TUI package reservation of 10–13 June 2031 with one adult guest titled Mr
            // and a hotel service for the same nights, going straight through the client and not
            // through a card.
            BelteTixMain.rClient.InsertPacgkageReservation(new PackageReservationItem
            {
                OperatorId = tui.RecId, Adult = 2, BeginDate = new DateTime(2031, 6, 10), EndDate = new DateTime(2031, 6, 13),
                Customers = new List<WebCustomer> { new WebCustomer { Title = "Mr", FirstName = "Ayşe", LastName = "Yılmaz" } },
                Services = { ["Hotel"] = new HotelObject { HotelId = hotel.RecId, CheckinDate = new DateTime(2031, 6, 10), CheckOutDate = new DateTime(2031, 6, 13) } },
            });
            using (var list = Open())
            {
                // Sets the voucher check-in range to all of June 2031, which takes in the
                // package's 10 June check-in.
                void June()
                {
                    Field<DateEdit>(list, "dtVoucherChckinBgn").EditValue = new DateTime(2031, 6, 1);
                    Field<DateEdit>(list, "dtVoucherChckinEnd").EditValue = new DateTime(2031, 6, 30);
                }
                // The first search runs on a fresh screen with only the date range set.
                June();
                Assert.Single(Listed(list));
                // Clearing resets the screen's filters, so June is set again after it to search
                // the same period a second time.
                TestSession.Find<SimpleButton>(list, "simpleButton6").PerformClick(); // temizle
                June();
                // Single also asserts that clearing left no second row behind; the one row is the
                // TUI package.
                Assert.Equal(tui.RecId, Assert.Single(Listed(list)).OperatorId);
                var rows = Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView2");
                // gridColumn24 counts guests by title; the package's single Mr guest gives 1.
                Assert.Equal(1, rows.GetRowCellValue(0, rows.Columns.ColumnByName("gridColumn24"))); // the booked guest's title counts
            }
        }

        /// <summary>A card's guests as its guest grid (gridView4) shows them: title, first and last name, country and the further
        /// columns asked, each row's non-empty cells joined; no cell of the grid shows a record's type name.</summary>
        internal static string[] Guests(Form card, params string[] more)
        {
            // gridView4 is the card's guest grid; rows are taken by index from 0 to RowCount - 1.
            var guests = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView4");
            var rows = Enumerable.Range(0, guests.RowCount).ToList();
            // Fails if any visible cell's display text starts with "BelteTix.", which is what a
            // record shown without a display value would give.
            Assert.DoesNotContain(rows.SelectMany(i => guests.VisibleColumns.Select(c => guests.GetRowCellDisplayText(i, c))), text => text.StartsWith("BelteTix."));
            // Each row becomes title, first name, last name and country (colCustomer,
            // colCustomer1, colCustomer2, colCustomer5), then the extra columns asked for. Empty
            // cells are dropped before the join, so "Mr Jonas Berg" has no gaps for a missing
            // country.
            return rows.Select(i => string.Join(" ", new[] { "colCustomer", "colCustomer1", "colCustomer2", "colCustomer5" }.Concat(more)
                .Select(c => guests.GetRowCellDisplayText(i, guests.Columns.ColumnByName(c))).Where(t => t.Length > 0))).ToArray();
        }

        /// <summary>The texts a grid view paints in the column's cells (as the screen's CustomDrawCell leaves them), row by row,
        /// the column scrolled into view.</summary>
        internal static string[] Painted(DevExpress.XtraGrid.Views.Grid.GridView view, string column)
        {
            // Maps row handle to the text the last CustomDrawCell for that column left, so code on
            // the screen that rewrites DisplayText while painting is what gets returned.
            var painted = new Dictionary<int, string>();
            DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler paint = (o, e) => { if (e.Column.Name == column) painted[e.RowHandle] = e.DisplayText; };
            view.CustomDrawCell += paint;
            // Focusing the column scrolls it into view, so its cells are painted and the handler
            // sees them.
            view.FocusedColumn = view.Columns.ColumnByName(column);
            // The grid control hosts a single DataGridView, and drawing it into a bitmap triggers
            // the paint events. Math.Max keeps the bitmap at least 1×1 when the grid has no size
            // yet.
            var grid = view.GridControl.Controls.OfType<DataGridView>().Single();
            using (var bitmap = new System.Drawing.Bitmap(Math.Max(1, grid.Width), Math.Max(1, grid.Height)))
                grid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height));
            // The handler is detached once drawing is done, so later paints of the same view do
            // not write into this dictionary.
            view.CustomDrawCell -= paint;
            // Rows that were never painted come back as null, not as empty text, so an unpainted
            // row and an empty cell can be told apart.
            return Enumerable.Range(0, view.RowCount).Select(h => painted.TryGetValue(h, out var text) ? text : null).ToArray();
        }

        [Fact]
        public void A_listed_reservation_opened_from_the_list_is_changed_and_saved()
        {
            ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            ReportData.Hotel("Sun Beach");
            // GuestCodes seeds the guest code lists that GridUser.Pick later picks from (country,
            // source and target, transfer type).
            ReservationEditGuestsTests.GuestCodes();
            // The expected guest rows: the four wizard guests with no extra columns filled in,
            // then the typed guest with country DE and the SUN source and target codes that the
            // Guests call asks for.
            var family = new[] { "Mr Jonas Berg", "Mrs Ida Berg", "Chd Emil Berg", "Inf Saga Berg", "Mr Hans Müller DE SUN SUN" };
            using (var list = Open())
            {
                var card = OpenNew(list);
                ReservationEditTests.Enter(card, "dtStyBeg", new DateTime(2031, 7, 1));
                ReservationEditTests.Enter(card, "dtStyEnd", new DateTime(2031, 7, 8));
                // a family entered in the group guest wizard, a run for each title (the child 8, the infant 1) ...
                foreach (var (title, name, age) in new[] { ("Mr", "Jonas", 0), ("Mrs", "Ida", 0), ("Chd", "Emil", 8), ("Inf", "Saga", 1) })
                    Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem22").PerformClick(), form =>
                    {
                        var wizard = (GroupReservationCustomerWizard)form;
                        wizard.titleComboBoxEdit.EditValue = title;
                        wizard.firstNameTextEdit.EditValue = name;
                        wizard.lastNameTextEdit.EditValue = "Berg";
                        wizard.ageSpinEdit.EditValue = age;
                        wizard.okButton.PerformClick();
                    });
                // ... and a guest typed into a new row of the guest grid
                var guests = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView4");
                // AddNewRow focuses the new row, so FocusedRowHandle addresses it for the three
                // typed cells.
                guests.AddNewRow();
                foreach (var (column, text) in new[] { ("colCustomer", "Mr"), ("colCustomer1", "Hans"), ("colCustomer2", "Müller") })
                    guests.SetRowCellValue(guests.FocusedRowHandle, guests.Columns.ColumnByName(column), text);
                // These columns are picked from their lookups through GridUser.Pick, not set as
                // raw values, so the grid's lookup handling runs as it would for a user.
                foreach (var (column, text) in new[] { ("colCustomer5", "DE"), ("colSrc2ID", "SUN"), ("colTrg2ID", "SUN"), ("colSrcTransferType", "Shuttle"), ("colTrgTransferType", "Shuttle") })
                    GridUser.Pick(guests, column, text);
                // Committing the new row must raise no dialog; a validation message here would
                // fail the test.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => guests.UpdateCurrentRow()));
                guests.FocusedRowHandle = 1;
                // Row 1 is Mrs Ida, the second wizard guest, so her birth date is the only one
                // typed.
                guests.SetRowCellValue(1, guests.Columns.ColumnByName("colCustomer3"), new DateTime(1982, 9, 21)); // Mrs Ida's birth date typed in
                // the typed birth date shows; the guests of a typed age (the child, the infant) or none have none
                var birthDates = new[] { "", "21.09.1982", "", "", "" };
                // Checked through Painted because the shown date is what the screen's
                // CustomDrawCell leaves, which can differ from the cell value.
                Assert.Equal(birthDates, Painted(guests, "colCustomer3"));
                Assert.Equal(family, Guests(card, "colSrc2ID", "colTrg2ID"));
                Save(card, tui, "OP1", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit").EditValue = tui.RecId;
                // Focusing row 0 before barButtonItem3 makes that button open the one listed
                // reservation in a card.
                Assert.Single(Listed(list));
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView2").FocusedRowHandle = 0;

                Field<BarButtonItem>(list, "barButtonItem3").PerformClick();
                // Single also asserts that the earlier card closed on save and only the reopened
                // one is open.
                card = Application.OpenForms.OfType<ReservationOperatorEdit>().Single();
                Assert.Equal("OP1", Field<TextEdit>(card, "txtVoucher").Text);
                // The reopened card must show the same five guests and the same painted birth
                // dates, which proves they were stored and reloaded.
                Assert.Equal(family, Guests(card, "colSrc2ID", "colTrg2ID"));
                guests = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView4");
                Assert.Equal(birthDates, Painted(guests, "colCustomer3"));
                guests.FocusedRowHandle = 1;
                guests.SetRowCellValue(1, guests.Columns.ColumnByName("colCustomer1"), "Idun"); // Mrs Ida renamed in the grid
                // Saves the same reservation under a new voucher and new dates (2–10 July) after
                // renaming Ida to Idun.
                Save(card, tui, "OP1-B", new DateTime(2031, 7, 2), new DateTime(2031, 7, 10));
                Assert.True(card.IsDisposed);
            }
            // OP1 is no longer found because the same reservation now carries OP1-B, not because a
            // second one was made.
            Assert.Null(BelteTixMain.rClient.GetReservationByVoucher("OP1", tui.RecId));
            var stored = BelteTixMain.rClient.GetReservationByVoucher("OP1-B", tui.RecId);
            // The renamed first name is read back through the reservation's guest ids, so the grid
            // edit reached the stored guest record.
            Assert.Contains("Idun", BelteTixMain.rClient.GetReservationByCustomer(stored.ReservationCustomers.Select(g => g.CustomerId.Value).ToList()).Select(c => c.FirstName));
            Assert.Equal(new DateTime(2031, 7, 2), stored.BeginDate);
            Assert.Equal(new DateTime(2031, 7, 10), stored.EndDate);
        }
        [Fact]
        public void A_reservation_without_an_operator_or_a_voucher_with_a_voucher_taken_or_with_its_stay_dates_reversed_is_not_saved()
        {
            ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            // Seeds an existing TUI reservation with voucher OP0, so typing OP0 on the card trips
            // the check for a voucher that is already taken.
            ReportData.Reservation(tui, ReportData.Hotel("Sun Beach"), "OP0", new DateTime(2031, 6, 5), 7, 2);
            using (var list = Open())
            {
                var card = OpenNew(list);
                try
                {
                    // A refused save still shows the first dialog, which a successful save shows
                    // alone. Skip(1) drops it, so only the refusal messages remain.
                    List<string> Saved() => Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick()).Skip(1).ToList();
                    // Starts with three faults at once: no operator, the taken voucher OP0, and an
                    // end date of 1 July before a begin date of 8 July.
                    ReservationEditTests.Enter(card, "txtVoucher", "OP0");
                    ReservationEditTests.Enter(card, "dtStyBeg", new DateTime(2031, 7, 8));
                    ReservationEditTests.Enter(card, "dtStyEnd", new DateTime(2031, 7, 1));
                    // Without an operator the save stops with no message, so the voucher and date
                    // faults are not reported yet.
                    Assert.Empty(Saved()); // without an operator the voucher check stops the save unsaid
                    // Each step below fixes one fault and shows the next check in turn: taken
                    // voucher, then reversed dates, then a missing voucher.
                    ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                    Assert.Equal(new[] { "Voucher mevcut" }, Saved());
                    ReservationEditTests.Enter(card, "txtVoucher", "OP1");
                    Assert.Equal(new[] { "Konaklama bitiş tarihi başlangıç tarihinden büyük olamaz..." }, Saved());
                    // Moving the end to 15 July fixes the dates, and blanking the voucher leaves
                    // only the missing voucher to report.
                    ReservationEditTests.Enter(card, "dtStyEnd", new DateTime(2031, 7, 15));
                    ReservationEditTests.Enter(card, "txtVoucher", "");
                    Assert.Equal(new[] { "Voucher Yazınız" }, Saved());
                    Assert.False(card.IsDisposed);
                }
                finally { Dialogs.Answer(DialogResult.No, () => card.Close()); } // closing asks to save: no
            }
            // Confirms that none of the refused saves stored anything under OP1.
            Assert.Null(BelteTixMain.rClient.GetReservationByVoucher("OP1", tui.RecId));
        }

        [Fact]
        public void A_reservation_with_a_line_outside_its_stay_dates_is_not_saved_until_that_line_is_removed()
        {
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            // a stay of 5-12 June with a second line of 20-27 June
            var line = ReportData.Reservation(tui, hotel, "OP1", new DateTime(2031, 6, 5), 7, 2, more: d => d.ReservationType = 1);
            // Adds a second line of 20–27 June to the same reservation, outside the stay that the
            // next step sets.
            BelteTixMain.rClient.UpdateReservationDetail(new ReservationDetail { ReservationId = line.ReservationId, HotelId = hotel.RecId, ReservationType = 1, Adult = 2,
                CheckinDate = new DateTime(2031, 6, 20), CheckOutDate = new DateTime(2031, 6, 27), ReservationStatus = 1, SaleDate = line.SaleDate });
            var reservation = BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value);
            (reservation.Authority, reservation.BeginDate, reservation.EndDate, reservation.State) = (authority, line.CheckinDate, line.CheckOutDate, State.Modified);
            BelteTixMain.rClient.UpdateReservation(reservation);
            using (var list = Open())
            {
                Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit").EditValue = tui.RecId;
                Listed(list);
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView2").FocusedRowHandle = 0;
                Field<BarButtonItem>(list, "barButtonItem3").PerformClick();
                var card = Application.OpenForms.OfType<ReservationOperatorEdit>().Single();
                try
                {
                    // Opening and saving without changes is refused with the message for lines
                    // outside the stay dates.
                    Assert.Equal(new[] { "Konaklama tarihleri rezervasyon tarihleri arasında olmalı" },
                        Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick()).Skip(1));
                    // the line outside the stay removed on the card, the reservation saves
                    var lines = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView6");
                    // Finds the 20 June line by its check-in, not by position, because the grid's
                    // row order is not set here.
                    lines.FocusedRowHandle = Enumerable.Range(0, lines.RowCount).Single(i => ((ReservationDetail)lines.GetRow(i)).CheckinDate == new DateTime(2031, 6, 20));
                    // barButtonItem8 deletes the focused line once its dialogs are answered Yes.
                    Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem8").PerformClick());
                    // Exactly one dialog on save means nothing was refused.
                    Assert.Single(Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick()));
                    Assert.True(card.IsDisposed);
                }
                finally { if (!card.IsDisposed) Dialogs.Answer(DialogResult.No, () => card.Close()); }
            }
            // Only the 5 June line is left in the store.
            Assert.Equal(new[] { new DateTime(2031, 6, 5) }, BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value).ReservationDetails.Select(d => d.CheckinDate.Value));
        }

        [Fact]
        public void A_listed_reservation_shows_its_hotel_margin_and_guest_counts_and_a_line_sold_below_cost_is_marked_orange()
        {
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            // A single EUR currency is stored, so Single picks its id as the buy and sale currency
            // of both bookings.
            BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "EUR" });
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist(); // as MainForm's load leaves it
            int eur = BelteTixMain.currencyList.Single().RecId;
            // Books a 7-night TUI stay from 5 June with the given cost and sale in EUR, then
            // attaches one new guest per title. Each guest is saved first so its RecId can be
            // linked as an Added ReservationCustomer.
            void Book(string voucher, double cost, double sale, params string[] titles)
            {
                var line = ReportData.Reservation(tui, hotel, voucher, new DateTime(2031, 6, 5), 7, 2, sale: sale, cost: cost, more: d => { d.BuyCurrencyId = eur; d.SaleCurrencyId = eur; });
                var reservation = BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value);
                reservation.Authority = authority;
                reservation.BeginDate = line.CheckinDate;
                reservation.EndDate = line.CheckOutDate;
                reservation.ReservationCustomers = titles.Select(title =>
                {
                    var guest = ReportData.Guest("Ali", "Kaya");
                    guest.Titler = title;
                    guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
                    return new ReservationCustomer { CustomerId = guest.RecId, State = State.Added };
                }).ToList();
                reservation.State = State.Modified;
                BelteTixMain.rClient.UpdateReservation(reservation);
            }
            // OP1 costs 200 and sells at 240, with four guests; OP2 costs 300 and sells at 250,
            // with none.
            Book("OP1", 200, 240, "Mr", "Mrs", "Chd", "Inf");
            Book("OP2", 300, 250);
            using (var list = Open())
            {
                Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit").EditValue = tui.RecId;
                Assert.Equal(2, Listed(list).Count);
                var rows = Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView2");
                int Row(string voucher) => Enumerable.Range(0, rows.RowCount).Single(i => ((ReservationInfo)rows.GetRow(i)).Voucher == voucher);
                object Cell(string voucher, string column) => rows.GetRowCellValue(Row(voucher), rows.Columns.ColumnByName(column));
                // The margin is sale minus cost: 240 - 200 = 40 for OP1 and 250 - 300 = -50 for
                // OP2. The currency column shows the code EUR, not the id.
                Assert.Equal((200.0, 240.0, "EUR", 40.0, -50.0), (Convert.ToDouble(Cell("OP1", "colHotelBuy")), Convert.ToDouble(Cell("OP1", "colHotelSale")), rows.GetRowCellDisplayText(Row("OP1"), rows.Columns.ColumnByName("colHotelSaleCurrencyId")),
                    Convert.ToDouble(Cell("OP1", "colHotelFark")), Convert.ToDouble(Cell("OP2", "colHotelFark"))));
                // Mr counts Mrs too (the title contains Mr), the last column all guests
                Assert.Equal(new object[] { 2, 1, 1, 4 }, new[] { "gridColumn24", "gridColumn25", "gridColumn26", "gridColumn27" }.Select(c => Cell("OP1", c)).ToArray());

                // the rows as the grid draws them, the hotel margin in view: the loss is orange
                var painted = new Dictionary<string, System.Drawing.Color>();
                // Records each row's background colour for the margin column as the grid paints
                // it, keyed by voucher.
                rows.CustomDrawCell += (o, e) => { if (e.Column.Name == "colHotelFark") painted[((ReservationInfo)rows.GetRow(e.RowHandle)).Voucher] = e.Appearance.BackColor; };
                rows.FocusedRowHandle = Row("OP1");
                // Focusing the margin column scrolls it into view, so its cells are drawn by the
                // bitmap render below.
                rows.FocusedColumn = rows.Columns.ColumnByName("colHotelFark");
                var grid = Field<DevExpress.XtraGrid.GridControl>(list, "gridControl2").Controls.OfType<DataGridView>().Single();
                using (var bitmap = new System.Drawing.Bitmap(Math.Max(1, grid.Width), Math.Max(1, grid.Height)))
                    grid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height));
                // OP2, sold 50 below cost, is orange; OP1, with a margin of 40, is not.
                Assert.Equal(System.Drawing.Color.Orange, painted["OP2"]);
                Assert.NotEqual(System.Drawing.Color.Orange, painted["OP1"]);
                // Every visible column of the drawn grid must have a header caption.
                Assert.DoesNotContain(grid.Columns.Cast<DataGridViewColumn>(), c => c.Visible && c.HeaderText.Length == 0);
            }
        }

        [Fact]
        public void Reservations_booked_on_the_cards_show_their_lines_hotel_and_currencies_and_the_operator_once()
        {
            // Seeds Sunset Beach contracts in EUR, so the cards below can book that hotel.
            ReservationDetailEditTests.SunsetContracts(new Currency { CurencyCode = "EUR", CurrencyName = "Euro" });
            var tui = ReportData.Operator("TUI");
            // The bookings go through ReservationList's own card flow; the list is disposed before
            // the operator list opens.
            using (var booking = new ReservationList())
            {
                booking.Show();
                ReservationDetailEditTests.BookSunset(booking, tui, "NST-1001", "DBL", 2);
                ReservationDetailEditTests.BookSunset(booking, tui, "ALP-77", "SNG", 1);
            }
            using (var list = Open())
            {
                Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit").EditValue = tui.RecId;
                Listed(list);
                // the rows as the grid shows them to the user
                var grid = Field<DevExpress.XtraGrid.GridControl>(list, "gridControl2").Controls.OfType<DataGridView>().Single();
                string Shown(int row, string column) => grid.Rows[row].Cells[column].FormattedValue as string;
                // Both reservations show EUR as buy and sale currency and Sunset Beach as hotel,
                // as the formatted cell text rather than ids.
                Assert.Equal(new[] { ("EUR", "EUR", "Sunset Beach"), ("EUR", "EUR", "Sunset Beach") },
                    Enumerable.Range(0, grid.RowCount).Select(r => (Shown(r, "colHotelBuyCurrencyId"), Shown(r, "colHotelSaleCurrencyId"), Shown(r, "colHotelId"))).ToArray());
                // The operator column, found by its GridColumn's FieldName in each column's Tag,
                // is visible exactly once.
                Assert.Single(grid.Columns.Cast<DataGridViewColumn>(), c => c.Visible && ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == "OperatorId");
                // the operator, hotel and authority by name under their captions
                Assert.Equal(new[] { "TUI", "Sunset Beach", "Genel" }, GridUser.Shown(Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView2"), 0, "Operatör", "Otel", "Yetki Kodu"));
                // the focused reservation's lines pane: each line's kind, service and hotel
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView2").FocusedRowHandle = 1;
                var lines = Field<DevExpress.XtraGrid.GridControl>(list, "gridControl3").Controls.OfType<DataGridView>().Single();
                // A hotel line is named "Hotel", and its service text is the hotel name with the
                // stay as dd/MM/yy, here 14/07/31-18/07/31.
                Assert.Equal(("Hotel", "Sunset Beach 14/07/31-18/07/31", "Sunset Beach"), (lines.Rows[0].Cells["collServiceType"].FormattedValue, lines.Rows[0].Cells["colService"].FormattedValue, lines.Rows[0].Cells["colHotelCode1"].FormattedValue));
                // the guests pane has no hotel of its own to show
                Assert.DoesNotContain(Field<DevExpress.XtraGrid.GridControl>(list, "gridControl5").Controls.OfType<DataGridView>().Single().Columns.Cast<DataGridViewColumn>(), c => c.Visible && c.Name.StartsWith("colHotel"));
            }
        }

        [Fact]
        public void A_reservations_hotel_flight_insurance_and_transfer_lines_are_named_by_their_kind_in_its_lines_pane()
        {
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            // Service type 1 is the hotel line; the next loop adds types 2, 3 and 4.
            var line = ReportData.Reservation(tui, ReportData.Hotel("Sun Beach"), "OP1", new DateTime(2031, 6, 5), 7, 2, more: d => d.ServiceType = 1);
            // the Uçak card's Uçak, Sigorta and Transfer lines (ReservationOperatorServiceEdit's service types 2, 3, 4); the flight XQ810 AYT→OSL on 14.07.2031
            var (ayt, osl) = (ReportData.Region("AYT", "Antalya"), ReportData.Region("OSL", "Oslo"));
            int flight = BelteTixMain.rClient.UpdateFlight(new Flight { FlightCode = "XQ810", FlightType = 1, FromId = ayt.RecId, ToId = osl.RecId }).RecId;
            // Only the kind 2 line gets the XQ810 flight id; the insurance and transfer lines get
            // 0. All three use 14 July 2031 as their flight date.
            foreach (byte kind in new byte[] { 2, 3, 4 })
                BelteTixMain.rClient.UpdateReservationDetail(new ReservationDetail { ReservationId = line.ReservationId, ServiceType = kind, Adult = 2, CheckinDate = line.CheckinDate, CheckOutDate = line.CheckinDate,
                    FlightDate = new DateTime(2031, 7, 14), FlightId = kind == 2 ? flight : 0, ArrivalId = ayt.RecId, DepartureId = osl.RecId });
            // Reloads the reservation with its new lines and sets the stay to the hotel line's
            // dates before marking it Modified.
            var reservation = BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value);
            (reservation.Authority, reservation.BeginDate, reservation.EndDate, reservation.State) = (authority, line.CheckinDate, line.CheckOutDate, State.Modified);
            BelteTixMain.rClient.UpdateReservation(reservation);
            using (var list = Open())
            {
                Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit").EditValue = tui.RecId;
                Listed(list);
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView2").FocusedRowHandle = 0;
                var lines = Field<DevExpress.XtraGrid.GridControl>(list, "gridControl3").Controls.OfType<DataGridView>().Single();
                // Service types 1 to 4 are named Hotel, Flight, Insurance and Transfer, in the
                // order the lines were stored.
                Assert.Equal(new object[] { "Hotel", "Flight", "Insurance", "Transfer" }, lines.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["collServiceType"].FormattedValue).ToArray());
                // A flight line reads code, then (from->to) by region code, then the date as
                // dd/MM/yy.
                Assert.Equal("XQ810 (AYT->OSL) 14/07/31", lines.Rows[1].Cells["colService"].FormattedValue);
            }
        }

        [Fact]
        public void A_listed_reservation_cancelled_on_the_list_leaves_the_store_and_the_list()
        {
            ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            using (var list = Open())
            {
                // Two reservations are saved from new cards, so the list has two TUI rows to
                // cancel one from.
                Save(OpenNew(list), tui, "OP1", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                Save(OpenNew(list), tui, "OP2", new DateTime(2031, 7, 2), new DateTime(2031, 7, 9));
                Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit").EditValue = tui.RecId;
                Listed(list);
                var rows = Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView2");
                // The row is found by voucher, because the grid's row order is not relied on.
                rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).Single(i => ((ReservationInfo)rows.GetRow(i)).Voucher == "OP1");

                // barButtonItem5 cancels the focused reservation after a single confirmation,
                // answered Yes.
                Assert.Equal(new[] { "İptali Onaylıyor Musunuz?" }, Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "barButtonItem5").PerformClick()));
                Assert.Null(BelteTixMain.rClient.GetReservationByVoucher("OP1", tui.RecId));
                // Pump's result must be true, which needs the grid to reach one row after the
                // cancel.
                Assert.True(ContractsData.Pump(() => rows.RowCount == 1));
                Assert.Equal("OP2", ((ReservationInfo)rows.GetRow(0)).Voucher);
            }
        }

        [Fact]
        public void A_service_removed_on_the_operator_card_with_its_guest_is_gone_from_the_stored_reservation()
        {
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            // The guest is saved with a title and passport number before being attached, so the
            // guests tab has a value for each column it shows.
            var guest = ReportData.Guest("Ayşe", "Yılmaz", new DateTime(1985, 3, 4));
            guest.Titler = "Mrs"; // a guest added on the card has the title its wizard gives
            guest.PassNo = "NO8841207";
            guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
            // a stored service with its guest, who is the reservation's guest
            var line = ReportData.Reservation(tui, ReportData.Hotel("Sun Beach"), "OP1", new DateTime(2031, 6, 5), 7, 2, more: d =>
            {
                d.ReservationType = 1;
                // The same guest is linked to the service line and to the reservation, so removing
                // the line can take the guest with it.
                d.ReservationDetailCustomers = new List<ReservationDetailCustomer> { new ReservationDetailCustomer { CustomerId = guest.RecId } };
            });
            var reservation = BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value);
            reservation.Authority = authority;
            reservation.BeginDate = line.CheckinDate;
            reservation.EndDate = line.CheckOutDate;
            reservation.ReservationCustomers = new List<ReservationCustomer> { new ReservationCustomer { CustomerId = guest.RecId, State = State.Added } };
            reservation.State = State.Modified;
            BelteTixMain.rClient.UpdateReservation(reservation);
            using (var list = Open())
            {
                // the guests tab finds the service's guest, with a value in every column it shows
                var tabs = Field<DevExpress.XtraTab.XtraTabControl>(list, "xtraTabControl1");
                // The guests tab (xtraTabPage3) searches by check-in between 1 and 30 June, which
                // covers the 5 June line.
                tabs.SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(list, "xtraTabPage3");
                Field<DateEdit>(list, "dtCstChckinBgn").EditValue = new DateTime(2031, 6, 1);
                Field<DateEdit>(list, "dtCstChckinEnd").EditValue = new DateTime(2031, 6, 30);
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(list, "simpleButton5").PerformClick()));
                var found = Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView1");
                Assert.Equal(1, found.RowCount);
                // No visible column of the found row may be empty, and the passport column must
                // show the stored number.
                Assert.DoesNotContain(found.VisibleColumns, c => found.GetRowCellDisplayText(0, c).Length == 0);
                Assert.Equal("NO8841207", found.GetRowCellDisplayText(0, "PassNo"));
                // Returns to the reservations tab before filtering by operator.
                tabs.SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(list, "xtraTabPage1");

                Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit").EditValue = tui.RecId;
                Listed(list);
                var rows = Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView2");
                rows.FocusedRowHandle = 0;
                // the row shows its operator, voucher and record day, the guests grid the guest's name
                Assert.Equal(("TUI", "OP1", new DateTime(2031, 5, 6)), (rows.GetRowCellDisplayText(0, "OperatorId"), rows.GetRowCellDisplayText(0, "Voucher"), rows.GetRowCellValue(0, "RecordDate")));
                // gridView5 shows the guests of the focused reservation row through nested
                // Customer fields.
                var guests = Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView5");
                Assert.Equal(("Ayşe", "Yılmaz"), (guests.GetRowCellDisplayText(0, "Customer.FirstName"), guests.GetRowCellDisplayText(0, "Customer.LastName")));
                Field<BarButtonItem>(list, "barButtonItem3").PerformClick();
                var card = Application.OpenForms.OfType<ReservationOperatorEdit>().Single();
                // The reopened card has one service line and one guest.
                Assert.Equal((1, 1), (Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView6").RowCount, Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView4").RowCount));

                // Deleting the line asks two questions: whether to delete the selected line, then
                // whether the room's guests should go too. Answering Yes to both removes the guest
                // from the reservation.
                Assert.Equal(new[] { "Seçili Detay Silinecektir Onaylıyor Musunuz?", "Oda daki müşterilerde silinsin mi?" },
                    Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem8").PerformClick()));
                // The save then stores a reservation with no lines and no guests.
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                var stored = BelteTixMain.rClient.GetReservationService1(reservation.RecId);
                Assert.Empty(stored.ReservationDetails);
                Assert.Empty(stored.ReservationCustomers);
                // The card may already be disposed by a successful save, so it is only disposed
                // here if it is still open.
                if (!card.IsDisposed) card.Dispose();
            }
        }
    }
}
