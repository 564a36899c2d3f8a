/*
 * Drives the reservation list form through its controls and checks its grids, exported files and
 * the store behind rClient. Tests store reservations with Reserve or ReportData.Reservation, then
 * list either the reservations tab through Listed or the stays tab through
 * ResDailyDetailListTests.ListStays, and click bar items found by name. Dialogs.Answer answers
 * each dialog with the given result and returns the texts shown, so questions and refusals are
 * asserted as lists. Stay jobs run on the form's bgWorker, so tests pump until it is idle before
 * reading the store. Tests that swap BelteTixMain.bizimUser or change the list's filters set them
 * back, because both outlive the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The reservation list as MainForm opens it: reservations listed by their dates and
    /// operator; the refused filters.</summary>
    public class ReservationListTests
    {
        /// <summary>
        /// The form is shown before it is returned, so its load handling has run before any filter
        /// is set.
        /// </summary>
        static ReservationList Open()
        {
            var list = new ReservationList();
            list.Show();
            return list;
        }

        /// <summary>The reservations listed on their tab (Rezervasyonlar) by the filters set.</summary>
        internal static List<ReservationInfo> Listed(ReservationList list)
        {
            // simpleButton1 lists whichever tab is selected; the guests test lists its own tab
            // with the same button. So the reservations tab is selected first.
            Reservations(list);
            var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick());
            // No message may show here. Refused filters show one, as the refused-filter test
            // checks.
            Assert.Empty(shown);
            // The rows are read straight from ReservationbindingSource's data source, not from the
            // grid's rows.
            return ((IEnumerable<ReservationInfo>)Field<BindingSource>(list, "ReservationbindingSource").DataSource).ToList();
        }

        internal static void Reservations(ReservationList list) =>
            Field<DevExpress.XtraTab.XtraTabControl>(list, "xtraTabControl1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(list, "xtraTabPage1");

        /// <summary>The code captions of a coded form, as MainForm_Load makes them for every coded form.</summary>
        internal static void CodeCaptions(string form)
        {
            // Each caption is added only when that form and code are missing, so calling this
            // twice adds no duplicates. Each added caption gets an empty CodeDefaults list.
            foreach (var code in new[] { "Code1", "Code2", "Code3" })
                if (!BelteTixMain.codeCaptionList.Any(c => c.TableName == form && c.CodeName == code))
                    BelteTixMain.codeCaptionList.Add(new CodeCaption { TableName = form, CodeName = code, Caption = code, CodeDefaults = new List<CodeDefault>() });
        }

        /// <summary>A reservation of one room as the reservation card stores it: its stay dates on the
        /// reservation and on its line.</summary>
        internal static ReservationDetail Reserve(Operator op, Hotel hotel, string voucher, DateTime checkin, int nights, int adult = 2,
            double sale = 0, double cost = 0, Action<ReservationDetail> more = null)
        {
            // ReportData.Reservation stores the line. Its reservation is then fetched and given
            // the stay dates too, so filters on either record find it.
            var line = ReportData.Reservation(op, hotel, voucher, checkin, nights, adult, sale: sale, cost: cost, more: more);
            var reservation = BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value);
            reservation.BeginDate = checkin;
            // For example, a check-in on 5 June 2031 with 7 nights gives an EndDate of 12 June
            // 2031.
            reservation.EndDate = checkin.AddDays(nights);
            // Modified marks the fetched reservation to be written by UpdateReservation.
            reservation.State = State.Modified;
            BelteTixMain.rClient.UpdateReservation(reservation);
            return line;
        }

        [Fact]
        public void Reservations_are_listed_by_check_in_dates_and_operator()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            var fti = ReportData.Operator("FTI");
            // V1 and V2 check in during June and V3 in August. So the June filter lists two, and
            // picking TUI narrows them to V1.
            Reserve(tui, hotel, "V1", new DateTime(2031, 6, 5), 7);
            Reserve(fti, hotel, "V2", new DateTime(2031, 6, 6), 7);
            Reserve(tui, hotel, "V3", new DateTime(2031, 8, 1), 7);
            using (var list = Open())
            {
                Field<DateEdit>(list, "dtVoucherChckinBgn").EditValue = new DateTime(2031, 6, 1);
                Field<DateEdit>(list, "dtVoucherChckinEnd").EditValue = new DateTime(2031, 6, 30);
                // The vouchers are sorted because the listing order is not what is asserted.
                Assert.Equal(new[] { "V1", "V2" }, Listed(list).Select(r => r.Voucher).OrderBy(v => v).ToArray());

                GridUser.Pick(Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit"), "TUI");
                Assert.Equal(new[] { "V1" }, Listed(list).Select(r => r.Voucher).ToArray());
            }
        }

        [Fact]
        public void Reservations_are_listed_with_no_quota_type_ticked()
        {
            TestSession.Start();
            Reserve(ReportData.Operator("TUI"), ReportData.Hotel("Sun Beach"), "V1", new DateTime(2031, 6, 5), 7);
            using (var list = Open())
            {
                Field<DateEdit>(list, "dtVoucherChckinBgn").EditValue = new DateTime(2031, 6, 1);
                Field<DateEdit>(list, "dtVoucherChckinEnd").EditValue = new DateTime(2031, 6, 30);
                // With every quota type unticked, the reservation must still be listed.
                Field<CheckedComboBoxEdit>(list, "checkedComboBoxEdit8").UnCheckAll();
                Assert.Equal(new[] { "V1" }, Listed(list).Select(r => r.Voucher).ToArray());
            }
        }

        [Fact]
        public void A_reservation_booked_on_the_card_shows_its_hotel_amounts_and_guest_counts_and_its_stay_the_margin_its_currency_and_source()
        {
            // The EUR contract setup and the card booking come from ReservationDetailEditTests.
            // The booking's callback adds four guests through the card's group wizard, one per
            // title.
            ReservationDetailEditTests.SunsetContracts(new Currency { CurencyCode = "EUR", CurrencyName = "Euro" });
            var tui = ReportData.Operator("TUI");
            using (var booking = Open())
                // a Mr, a Mrs, a Chd and an Inf entered through the card's group guests wizard
                ReservationDetailEditTests.BookSunset(booking, tui, "V1", "DBL", 2, card =>
                {
                    foreach (var title in new[] { "Mr", "Mrs", "Chd", "Inf" })
                        Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem22").PerformClick(), form =>
                        {
                            var group = (GroupReservationCustomerWizard)form;
                            (group.firstNameTextEdit.Text, group.lastNameTextEdit.Text, group.titleComboBoxEdit.EditValue) = ("Ali", "Kaya", title);
                            group.okButton.PerformClick();
                        });
                });
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 7, 1), new DateTime(2031, 7, 31)))
            {
                GridUser.Pick(Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit"), "TUI");
                Listed(list);
                // The first reservation row shows 440 hotel buy and 580 hotel sale. Its Mr column
                // counts both the Mr and the Mrs, with one Chd, one Inf and 4 guests in all.
                Assert.Equal(new[] { "V1", "TUI", "440", "580", "2", "1", "1", "4" }, GridUser.Shown(Field<GridView>(list, "gridView2"), 0, "Voucher", "Operatör", "Otel Alış", "Otel Satış", "Mr", "Chd", "Inf", "Toplam"));
                // the stays tab: the margin in the sale currency, and the line made on the card with its hotel, board, room kind and operator by name or code
                Assert.Equal(new[] { "140,00", "EUR", "Normal" }, GridUser.Shown(Field<GridView>(list, "gridView4"), 0, "Fark", "Fark Doviz", "Aktarım Tipi"));
                // The stays row names the hotel, board, room kind and operator of the line booked
                // on the card.
                Assert.Equal(new[] { "Sunset Beach", "AI", "DBL", "TUI" }, GridUser.Shown(Field<GridView>(list, "gridView4"), 0, "Otel", "Pansiyon", "Oda", "Operatör"));
            }
        }

        [Fact]
        public void The_listed_reservations_are_exported_to_an_excel_file()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            Reserve(tui, hotel, "V1", new DateTime(2031, 6, 5), 7);
            // One second of slack before the export, so a write time rounded down still passes the
            // filter.
            var started = DateTime.Now.AddSeconds(-1);
            using (var list = Open())
            {
                GridUser.Pick(Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit"), "TUI");
                Listed(list);
                // No program opens .xlsx here: the export says so and the file stays.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem46").PerformClick());
            }
            // The export is taken to be the newest .xlsx in the temp folder written since then
            // whose name is 19 characters long. Its first sheet must contain V1.
            var written = new DirectoryInfo(Path.GetTempPath()).GetFiles("*.xlsx")
                .Where(f => f.Name.Length == 19 && f.LastWriteTime >= started).OrderByDescending(f => f.LastWriteTime).First();
            using (var book = new ClosedXML.Excel.XLWorkbook(written.FullName))
                Assert.Contains("V1", book.Worksheets.First().CellsUsed().Select(c => c.GetString()));
        }

        [Fact]
        public void The_stays_tab_shows_the_stays_order_number_and_notes_and_the_operations_workbook_their_guests_flights_transfer_days_and_notes()
        {
            TestSession.Start();
            // The flights are valid through all of 2031 and are put in BelteTixMain.FlightList,
            // where the workbook looks flight codes up.
            Flight Flight(string code) { var f = new Flight { FlightCode = code, BeginDate = new DateTime(2031, 1, 1), EndDate = new DateTime(2031, 12, 31) }; f.RecId = BelteTixMain.rClient.UpdateFlight(f).RecId; return f; }
            var (arrival, departure) = (Flight("XQ 140"), Flight("XQ 141"));
            BelteTixMain.FlightList = new List<Flight> { arrival, departure };
            // her 30th birthday is tomorrow: both guest workbooks give her age today as 29
            var guest = ReportData.Guest("Anna", "Huber", DateTime.Today.AddYears(-30).AddDays(1));
            guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
            var june5 = new DateTime(2031, 6, 5);
            // The line gets order number 2 and both notes. Its one guest flies in on the arrival
            // on 5 June and out on the departure seven days later, on 12 June.
            Reserve(ReportData.Operator("TUI"), ReportData.Hotel("Sun Beach"), "V1", june5, 7, more: d => { (d.OrderNumber, d.HotelRemark, d.TransferRemark) = (2, "Deniz manzarası", "Geç uçuş"); d.ReservationDetailCustomers = new List<ReservationDetailCustomer>
                { new ReservationDetailCustomer { CustomerId = guest.RecId, SrcFlightId = arrival.RecId, TrgFlightId = departure.RecId, SrcTransferDate = june5, TrgTransferDate = june5.AddDays(7) } }; });
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                // The first stays row must show the order number and both notes in their columns.
                Assert.Equal(new[] { "2", "Deniz manzarası", "Geç uçuş" }, new[] { "colOrderNumber", "colHotelRemark", "colTransferRemark" }
                    .Select(c => Field<GridView>(list, "gridView4").GetRowCellDisplayText(0, Field<DevExpress.XtraGrid.Columns.GridColumn>(list, c))).ToArray());
                // Row 2 is the first row under the headers. The listed column numbers carry
                // voucher, order number, guest as "LastName,FirstName", age, both flight codes,
                // both transfer dates and the transfer note, and the export must show no message.
                var row = ReportScreen.Excel(() => Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "btnExcelOperasyon").PerformClick()))).Worksheets.First().Row(2);
                Assert.Equal(new[] { "V1", "2", "Huber,Anna", "29", "XQ 140", "XQ 141", "05.06.2031", "12.06.2031", "Geç uçuş" }, new[] { 2, 3, 6, 7, 10, 12, 33, 34, 40 }.Select(c => row.Cell(c).GetString()).ToArray());
                // The guest workbook from barButtonItem65 gives the same age of 29 in its fifth
                // column.
                Assert.Equal("29", ReportScreen.Excel(() => Field<BarButtonItem>(list, "barButtonItem65").PerformClick()).Worksheets.First().Cell(2, 5).GetString());
            }
        }

        [Fact]
        public void The_operations_workbook_takes_a_guest_whose_flight_is_no_longer_in_the_active_flights_list()
        {
            TestSession.Start();
            var (muc, ayt) = (ReportData.Region("MUC", "München"), ReportData.Region("AYT", "Antalya"));
            // flightRegions takes the region list holding MUC and AYT, so airport codes can be
            // found for the flights' from and to regions.
            BelteTixMain.flightRegions = BelteTixMain.regionList;
            Flight Flight(string code, Region from, Region to, int passive) { var f = new Flight { FlightCode = code, FromId = from.RecId, ToId = to.RecId, Passive = passive, BeginDate = new DateTime(2031, 1, 1), EndDate = new DateTime(2031, 12, 31) }; f.RecId = BelteTixMain.rClient.UpdateFlight(f).RecId; return f; }
            // The departure is stored with Passive 1, so the active-only list below leaves it out.
            var (arrival, departure) = (Flight("XQ 140", muc, ayt, 0), Flight("XQ 141", ayt, muc, 1));
            // the departure flight was made passive after the guest was booked on it: the active flights list lacks it
            BelteTixMain.FlightList = BelteTixMain.rClient.GetFlightList("", 0).Where(s => s.Passive == 0).ToList();
            var guest = ReportData.Guest("Anna", "Huber");
            guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
            var june5 = new DateTime(2031, 6, 5);
            Reserve(ReportData.Operator("TUI"), ReportData.Hotel("Sun Beach"), "V1", june5, 7, more: d => d.ReservationDetailCustomers = new List<ReservationDetailCustomer>
                { new ReservationDetailCustomer { CustomerId = guest.RecId, SrcFlightId = arrival.RecId, TrgFlightId = departure.RecId, SrcTransferDate = june5, TrgTransferDate = june5.AddDays(7) } });
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                // The export must still finish without a message even though one flight is missing
                // from the list.
                var row = ReportScreen.Excel(() => Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "btnExcelOperasyon").PerformClick()))).Worksheets.First().Row(2);
                // the arrival's airports by their codes; the departure's, not in the list, left empty
                Assert.Equal(new[] { "V1", "Huber,Anna", "XQ 140", "XQ 141", "MUC", "AYT", "", "", "" }, new[] { 2, 6, 10, 12, 43, 44, 46, 47, 48 }.Select(c => row.Cell(c).GetString()).ToArray());
            }
        }

        [Fact]
        public void A_stay_whose_invoice_is_closed_keeps_its_handling_fee_and_the_wait_form_closes()
        {
            TestSession.Start();
            // its buy accommodation line is locked, as an invoice closing leaves it
            Reserve(ReportData.Operator("TUI"), ReportData.Hotel("Sun Beach"), "V1", new DateTime(2031, 6, 5), 7, more: d => d.InvoiceCalcControls = new List<InvoiceCalcControl> { new InvoiceCalcControl { ServiceType = 1, BuySale = 0, Lock = true } });
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                // The stay is selected, because the handling fee item works on the selected rows.
                Field<GridView>(list, "gridView4").SelectRow(0);
                // The question is answered Yes. A second message then names V1 because its invoice
                // is closed.
                var shown = Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "barButtonItem61").PerformClick());
                Assert.Equal(new[] { "Seçili Rezervasyonların Handing Fee kaldırılacaktır, devam edilsin mi?", "V1: Bu Rezervasyon için Fatura kapatma yapılmış!" }, shown);
                // The wait form must be hidden again even though the stay was refused.
                Assert.False(BelteTixMain.Splash.IsSplashFormVisible);
                // NotEqual(true) accepts both false and null: the stay was not marked to drop its
                // fee.
                Assert.NotEqual(true, ((ReservationDetailInfo)Field<GridView>(list, "gridView4").GetRow(0)).RemoveHandlingFee);
            }
        }

        [Fact]
        public void An_empty_tab_is_exported_to_a_pdf_of_its_column_headers()
        {
            TestSession.Start();
            var started = DateTime.Now.AddSeconds(-1);
            string caption;
            using (var list = Open())
            {
                // The caption of the first visible column of gridControlReservationDetail's main
                // view is taken while the form is still open.
                caption = ((GridView)Field<DevExpress.XtraGrid.GridControl>(list, "gridControlReservationDetail").MainView).VisibleColumns[0].GetCaption();
                // No program opens .pdf here: the export says so and the file stays.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem32").PerformClick());
            }
            // Spaces are removed from the caption before searching the PDF's extracted text, so
            // the check does not depend on how spaces come out of the extraction.
            Assert.Contains(caption.Replace(" ", ""), TransferOperationListExportsTests.PdfText(TransferOperationListExportsTests.Written("pdf", started)));
        }

        [Fact]
        public void A_reservation_opened_from_the_list_is_held_for_its_user_until_its_card_closes()
        {
            TestSession.Start();
            // Grant returns the authority that the reservation is then stored under, so this user
            // may open it.
            int authority = TestSession.Grant("Reservations");
            // The reservation card needs the code captions for "Reservations".
            CodeCaptions("Reservations");
            var tui = ReportData.Operator("TUI");
            var line = Reserve(tui, ReportData.Hotel("Sun Beach"), "V1", new DateTime(2031, 6, 5), 7);
            var reservation = BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value);
            reservation.Authority = authority;
            reservation.State = State.Modified;
            BelteTixMain.rClient.UpdateReservation(reservation);
            // Holder reads LockUser afresh from the store and turns null into "", so a released
            // reservation compares equal to "".
            string Holder() => BelteTixMain.rClient.GetReservationService1(reservation.RecId).LockUser ?? "";
            using (var list = Open())
            {
                GridUser.Pick(Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit"), "TUI");
                Listed(list);
                Field<GridView>(list, "gridView2").FocusedRowHandle = 0;

                // barButtonItem3 opens the focused reservation on its card, which records the
                // current user as its holder.
                Field<BarButtonItem>(list, "barButtonItem3").PerformClick();
                var card = Application.OpenForms.OfType<ReservationEdit>().Single();
                Assert.Equal("V1", card.VoucherNo);
                Assert.Equal(TestSession.AdminCode, Holder());

                // another user is told who works on it, and no second card opens
                var admin = BelteTixMain.bizimUser;
                // A second user with the next RecId, code "ayse" and the same rights and group, so
                // only the hold can stop them.
                BelteTixMain.bizimUser = new User { RecId = admin.RecId + 1, UserCode = "ayse", UserRights = admin.UserRights, UserGroup1 = admin.UserGroup1 };
                var shown = Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem3").PerformClick());
                // The user is restored right after the click, before any assert that could fail.
                BelteTixMain.bizimUser = admin;
                Assert.Equal(new[] { TestSession.AdminCode + " kullanıcısı bu rezervasyonda çalışıyor!" }, shown);
                // Still just the first card is open.
                Assert.Single(Application.OpenForms.OfType<ReservationEdit>());

                // closing the card releases it
                card.Close();
                Assert.Equal("", Holder());
            }
        }

        [Fact]
        public void The_guests_tab_lists_the_guests_its_filter_finds_and_a_guest_row_opens_the_guests_reservation()
        {
            // ReservationEditTests.Start returns the authority then given to V1's reservation, so
            // barButtonItem3 may open it.
            int authority = ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            ReservationDetail Guest(string voucher, string firstName, string lastName) => Reserve(tui, hotel, voucher, new DateTime(2031, 7, 5), 7,
                more: d => { ReservationDetailEditTests.AsCard(d); d.ReservationDetailCustomers = new List<ReservationDetailCustomer> { new ReservationDetailCustomer { Customer = new Customer { FirstName = firstName, LastName = lastName } } }; });
            var line = Guest("V1", "Anna", "Huber");
            Guest("V2", "Jan", "Bauer");
            var reservation = BelteTixMain.rClient.GetReservationService1(line.ReservationId.Value);
            reservation.Authority = authority;
            reservation.State = State.Modified;
            BelteTixMain.rClient.UpdateReservation(reservation);
            using (var list = Open())
            {
                Field<DevExpress.XtraTab.XtraTabControl>(list, "xtraTabControl1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(list, "xtraTabPage3");
                Field<DateEdit>(list, "dtCstChckinBgn").EditValue = new DateTime(2031, 7, 1);
                Field<DateEdit>(list, "dtCstChckinEnd").EditValue = new DateTime(2031, 7, 31);
                Field<TextEdit>(list, "SoyaditextEdit1").Text = "Huber";
                // With the guests tab selected, the same search button lists guests, and no
                // message may show.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick()));
                var guests = Field<GridView>(list, "gridView1");
                // The guests grid must sit directly on the guests tab.
                Assert.Same(Field<DevExpress.XtraTab.XtraTabPage>(list, "xtraTabPage3"), guests.GridControl.Parent);
                Assert.Equal(1, guests.RowCount);
                Assert.Equal(("Huber", "V1"), (((CustomerInfo)guests.GetRow(0)).LastName, ((CustomerInfo)guests.GetRow(0)).Voucher));
                Assert.Equal("Huber", guests.GetRowCellDisplayText(0, "LastName")); // the grid shows the found rows' fields

                // the reservation opens on the guest's line: its card shows the line's card
                guests.FocusedRowHandle = 0;
                string lineCard = null;
                // The line card opens over the list first. Its caption is read and the card
                // closed, and the reservation card stays open.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem3").PerformClick(), d => { lineCard = d.Text; d.Close(); });
                var card = Application.OpenForms.OfType<ReservationEdit>().Single();
                // The line card's caption names the voucher and the operator, with an empty room
                // number.
                Assert.Equal(("V1", "Voucher No: V1 , Operator: TUI ,Oda No:"), (card.VoucherNo, lineCard));
                card.Close();
            }
        }

        [Fact]
        public void Stays_are_listed_by_hotel_vouchers_and_reservation_type_and_a_voucher_not_found_is_named()
        {
            TestSession.Start();
            var sun = ReportData.Hotel("Sun Beach");
            var blue = ReportData.Hotel("Blue Bay");
            var tui = ReportData.Operator("TUI");
            var june5 = new DateTime(2031, 6, 5);
            // Reservation types 1, 2 and 3 are stored on V1, V2 and V3. Only V2 is at Blue Bay.
            ReportData.Reservation(tui, sun, "V1", june5, 7, 2, more: d => d.ReservationType = 1);
            ReportData.Reservation(tui, blue, "V2", june5, 7, 2, more: d => d.ReservationType = 2);
            ReportData.Reservation(tui, sun, "V3", june5, 7, 2, more: d => d.ReservationType = 3);
            using (var list = Open())
            {
                Field<DateEdit>(list, "dtHotelChckinBgn").EditValue = new DateTime(2031, 6, 1);
                Field<DateEdit>(list, "dtHotelChckinEnd").EditValue = new DateTime(2031, 6, 30);
                // Stays runs the search, checks that only answerShown (if given) was shown, and
                // returns the sorted vouchers from oReservationDetailList.
                string[] Stays(string answerShown = null)
                {
                    var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick());
                    Assert.Equal(answerShown == null ? new string[0] : new[] { answerShown }, shown);
                    return Field<List<ReservationDetailInfo>>(list, "oReservationDetailList").Select(d => d.Voucher).OrderBy(v => v).ToArray();
                }
                var hotel = Field<SearchLookUpEdit>(list, "searchLookUpEdit1");
                var types = Field<CheckedComboBoxEdit>(list, "checkedComboBoxEdit1");
                var vouchers = Field<TextEdit>(list, "VouchertextEdit1");
                try
                {
                    Assert.Equal(new[] { "V1", "V2" }, Stays()); // new and changed, as the list starts
                    GridUser.Pick(hotel, "Sun Beach");
                    Assert.Equal(new[] { "V1" }, Stays());
                    // With type 3 ticked as well, V3 joins V1 for Sun Beach.
                    types.EditValue = "1,2,3";
                    Assert.Equal(new[] { "V1", "V3" }, Stays());
                    // The space, tab and trailing comma are dropped. V9 matches no stay and is
                    // named in the message, and the box is rewritten as "V3,V9".
                    vouchers.Text = "V3, V9\t,";
                    Assert.Equal(new[] { "V3" }, Stays("V9"));
                    Assert.Equal("V3,V9", vouchers.Text);
                }
                finally
                {
                    // the list keeps its filters for the next opening: leave them as it starts
                    hotel.EditValue = 0;
                    types.EditValue = "1,2";
                    vouchers.Text = "";
                }
            }
        }

        [Fact]
        public void A_list_without_dates_operator_or_voucher_or_with_check_in_dates_reversed_is_refused()
        {
            TestSession.Start();
            using (var list = Open())
            {
                // The reservations tab is selected, with no dates, operator or voucher set.
                Reservations(list);
                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick());
                Assert.Equal(new[] { "Tarih alanları yada operator,voucher alanlarından biri girilmelidir" }, shown);

                // Check-in begin after check-in end gives its own refusal.
                Field<DateEdit>(list, "dtVoucherChckinBgn").EditValue = new DateTime(2031, 6, 30);
                Field<DateEdit>(list, "dtVoucherChckinEnd").EditValue = new DateTime(2031, 6, 1);
                shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick());
                Assert.Equal(new[] { "Giriş Bitiş Tarihi Giriş başlangıç Tarihinden küçük olamaz." }, shown);
            }
        }

        [Fact]
        public void A_reservation_cancelled_on_the_list_leaves_the_store_and_the_list_and_one_outside_the_users_authority_is_refused()
        {
            int authority = ReservationEditTests.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            // V1's reservation carries the user's authority. V2 is stored without it, so it is the
            // one the user may not cancel.
            var mine = Reserve(tui, hotel, "V1", new DateTime(2031, 6, 5), 7);
            var reservation = BelteTixMain.rClient.GetReservationService1(mine.ReservationId.Value);
            reservation.Authority = authority;
            reservation.State = State.Modified;
            BelteTixMain.rClient.UpdateReservation(reservation);
            var other = Reserve(tui, hotel, "V2", new DateTime(2031, 6, 6), 7);
            using (var list = Open())
            {
                GridUser.Pick(Field<SearchLookUpEdit>(list, "operatorSearchLookUpEdit"), "TUI");
                Listed(list);
                var rows = Field<GridView>(list, "gridView2");
                List<string> Cancel(string voucher)
                {
                    // The row is found by voucher, so the grid's order does not matter.
                    rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).Single(i => ((ReservationInfo)rows.GetRow(i)).Voucher == voucher);
                    return Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "barButtonItem5").PerformClick());
                }

                // V2 is refused and is still in the store.
                Assert.Equal(new[] { "Bu işlem için yetkiniz yok" }, Cancel("V2"));
                Assert.NotNull(BelteTixMain.rClient.GetReservationService1(other.ReservationId.Value));

                Assert.Equal(new[] { "İptali Onaylıyor Musunuz?" }, Cancel("V1"));
                // After Yes, V1 is gone from the store by voucher and operator, and only V2 is
                // left in the grid.
                Assert.Null(BelteTixMain.rClient.GetReservationByVoucher("V1", tui.RecId));
                Assert.Equal(new[] { "V2" }, Enumerable.Range(0, rows.RowCount).Select(i => ((ReservationInfo)rows.GetRow(i)).Voucher).ToArray());
            }
        }

        [Fact]
        public void A_stay_selected_on_the_stays_tab_and_cancelled_leaves_the_store_and_the_list()
        {
            int authority = ReservationEditTests.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            // Both stays carry the user's authority, so only the selection decides which one is
            // cancelled.
            var cancelled = ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 5), 7, 2, more: d => d.Authority = authority);
            var kept = ReportData.Reservation(tui, hotel, "V2", new DateTime(2031, 6, 6), 7, 2, more: d => d.Authority = authority);
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                var stays = Field<GridView>(list, "gridView4");
                int Row(int recId) => Enumerable.Range(0, stays.RowCount).Single(i => ((ReservationDetailInfo)stays.GetRow(i)).RecId == recId);
                // The row is both focused and selected before the cancel.
                stays.FocusedRowHandle = Row(cancelled.RecId);
                stays.SelectRow(Row(cancelled.RecId));

                Assert.Equal(new[] { "İptali Onaylıyor Musunuz?" }, Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "barButtonItem5").PerformClick()));
                // the cancel runs in the list's background worker, which lists the stays again when done
                TestSession.Pump(() => !Field<System.ComponentModel.BackgroundWorker>(list, "bgWorker").IsBusy && stays.RowCount == 1);
                // Only V1's stay is removed; V2's is kept and is the one row listed.
                Assert.Null(BelteTixMain.rClient.GetReservationDetail(cancelled.RecId));
                Assert.NotNull(BelteTixMain.rClient.GetReservationDetail(kept.RecId));
                Assert.Equal(kept.RecId, ((ReservationDetailInfo)stays.GetRow(0)).RecId);
            }
        }

        [Fact]
        public void A_user_whose_group_may_cancel_reservations_cancels_a_stay_from_the_stays_menu()
        {
            int authority = ReservationEditTests.Start();
            var stay = ReportData.Reservation(ReportData.Operator("TUI"), ReportData.Hotel("Sun Beach"), "V1", new DateTime(2031, 6, 5), 7, 2, more: d => d.Authority = authority);
            var admin = BelteTixMain.bizimUser;
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                // The single stay is selected before the user is swapped.
                Field<GridView>(list, "gridView4").SelectRow(0);
                // the user's rights come from a group whose only right is to cancel reservations
                BelteTixMain.bizimUser = new User { RecId = admin.RecId, UserCode = admin.UserCode, UserRights = admin.UserRights, UseGroupRight = 1,
                    UserGroup1 = new UserGroup { UserGroupRights = new List<UserGroupRight> { new UserGroupRight { FormName = "Reservations", ActionId = (int)islemTipi.Iptal, Authorized = 1 } } } };
                try
                {
                    // barButtonItem33's question is answered Yes, then the test waits for the
                    // background job to end.
                    Assert.Equal(new[] { "İptal işlemi yapılacak.Devam edilsin mi?" }, Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "barButtonItem33").PerformClick()));
                    TestSession.Pump(() => !Field<System.ComponentModel.BackgroundWorker>(list, "bgWorker").IsBusy);
                }
                finally { BelteTixMain.bizimUser = admin; }
                // 2: cancelled
                Assert.Equal(2, BelteTixMain.rClient.GetReservationDetail(stay.RecId).Status);
            }
        }

        [Fact]
        public void The_stays_selected_get_their_buy_price_again_from_their_hotels_contract_and_keep_their_sale_price_and_a_special_buy_price()
        {
            // Contract returns the authority and the hotel; its middle value is not used here.
            var (authority, _, hotel) = ReservationDetailEditTests.Contract();
            var tui = ReportData.Operator("TUI");
            // 2 adults, 14-17 June in the contract's room and board, stored at old prices; the second with a special buy price
            ReservationDetail Stay(string voucher, int privatePrice) => ReportData.Reservation(tui, hotel, voucher, new DateTime(2031, 6, 14), 3, 2, sale: 900, cost: 500, more: d =>
            {
                d.Authority = authority;
                d.RoomTypeId = StoredContract.Room;
                d.BoardId = StoredContract.Board;
                // The buy accommodation line is stored at 500 with PrivatePrice 0 or 1. A 1 marks
                // the special buy price that must survive repricing.
                d.InvoiceCalcControls = new List<InvoiceCalcControl> { new InvoiceCalcControl { ServiceType = 1, BuySale = 0, Amount = 500, PrivatePrice = (byte)privatePrice } };
            });
            var line = Stay("V1", 0);
            var special = Stay("V2", 1);
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                var stays = Field<GridView>(list, "gridView4");
                foreach (var stay in new[] { line, special })
                {
                    // The selection is cleared each time, so each run prices only that one stay.
                    stays.ClearSelection();
                    stays.SelectRow(Enumerable.Range(0, stays.RowCount).Single(i => ((ReservationDetailInfo)stays.GetRow(i)).RecId == stay.RecId));
                    Assert.Equal(new[] { "Seçili Rezervasyonların Fiyatı hesaplanacaktır devam edilsin mi?" },
                        Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "barButtonItem39").PerformClick()));
                    TestSession.Pump(() => !Field<System.ComponentModel.BackgroundWorker>(list, "bgWorker").IsBusy);
                }
                // the contract's buy price: 210 + 210 + 255; the special buy price kept
                var stored = BelteTixMain.rClient.GetReservationDetail(line.RecId);
                // The first stay's buy price becomes 675 from the contract, and its sale price
                // stays 900.
                Assert.Equal((675.0, 900.0), (stored.BuyAmount.Value, stored.Amount.Value));
                // The stay with the special buy price keeps 500.
                Assert.Equal(500.0, BelteTixMain.rClient.GetReservationDetail(special.RecId).BuyAmount.Value);
            }
        }

        [Fact]
        public void The_reservations_tabs_price_item_prices_again_the_stays_of_the_lists_last_background_job_not_the_reservation_selected()
        {
            var (authority, _, hotel) = ReservationDetailEditTests.Contract();
            var tui = ReportData.Operator("TUI");
            var line = Reserve(tui, hotel, "V1", new DateTime(2031, 6, 14), 3, 2, sale: 900, cost: 500, more: d =>
            {
                d.Authority = authority;
                d.RoomTypeId = StoredContract.Room;
                d.BoardId = StoredContract.Board;
            });
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                var worker = Field<System.ComponentModel.BackgroundWorker>(list, "bgWorker");
                void PriceItem()
                {
                    Assert.Equal(new[] { "Seçili Rezervasyonların Fiyatı hesaplanacaktır devam edilsin mi?" },
                        Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "barButtonItem34").PerformClick()));
                    TestSession.Pump(() => !worker.IsBusy);
                }
                (double, double) Stored() { var d = BelteTixMain.rClient.GetReservationDetail(line.RecId); return (d.BuyAmount.Value, d.Amount.Value); }

                // the reservation listed and selected on the reservations tab: no job has run yet, nothing is priced
                Field<DateEdit>(list, "dtVoucherChckinBgn").EditValue = new DateTime(2031, 6, 1);
                Field<DateEdit>(list, "dtVoucherChckinEnd").EditValue = new DateTime(2031, 6, 30);
                Assert.Equal(new[] { "V1" }, Listed(list).Select(r => r.Voucher).ToArray());
                Field<GridView>(list, "gridView2").SelectRow(0);
                // barButtonItem34 is the reservations tab's price item. Here it runs before any
                // background job, and the stay stays at 500 and 900.
                PriceItem();
                Assert.Equal((500.0, 900.0), Stored());

                // after the buy price item on the stays tab (675 from the contract), the stay stored at 500 again
                // gets the buy price again through the reservations tab's item, its sale price kept
                var tabs = Field<DevExpress.XtraTab.XtraTabControl>(list, "xtraTabControl1");
                // On the stays tab, barButtonItem39 prices the stay from the contract, which makes
                // its buy price 675.
                tabs.SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(list, "xtraTabPage2");
                Field<GridView>(list, "gridView4").SelectRow(0);
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "barButtonItem39").PerformClick());
                TestSession.Pump(() => !worker.IsBusy);
                var stay = BelteTixMain.rClient.GetReservationDetail(line.RecId);
                // The buy price is set back to 500 in the store, so the next pricing is visible.
                stay.BuyAmount = 500;
                BelteTixMain.rClient.UpdateReservationDetail(stay);
                // Back on the reservations tab, its price item works on the stays job just run.
                Reservations(list);
                PriceItem();
                // The stay is priced again to 675, and its sale price stays 900.
                Assert.Equal((675.0, 900.0), Stored());
            }
        }

        [Fact]
        public void A_stay_confirmed_by_the_hotel_on_the_list_is_stored_so_unless_another_user_holds_it()
        {
            ReservationEditTests.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            // Both stays are stored with AccommodationType 2.
            var line = ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 5), 7, 2, more: d => d.AccommodationType = 2);
            var second = ReportData.Reservation(tui, hotel, "V2", new DateTime(2031, 6, 6), 7, 2, more: d => d.AccommodationType = 2);
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                var worker = Field<System.ComponentModel.BackgroundWorker>(list, "bgWorker");
                Field<GridView>(list, "gridView4").SelectRow(0);
                // held by another user on its card, the stay is not confirmed
                BelteTixMain.rClient.UpdateReservationLockUser(line.ReservationId.Value, 0, "ayse", "", true);
                Assert.Equal(new[] { "ayse kullanıcısı bu rezervasyonda çalışıyor!" }, Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem20").PerformClick()));
                // The refusal comes before any job starts: the worker is idle and HtConfirme is
                // still null.
                Assert.False(worker.IsBusy);
                Assert.Null(BelteTixMain.rClient.GetReservationDetail(line.RecId).HtConfirme);

                // released, it is confirmed through the hotel's "confirmed" item, with the other stay selected beside it
                BelteTixMain.rClient.UpdateReservationLockUser(line.ReservationId.Value, 0, "ayse", "", false);
                // The second stay is selected beside the first, so both are confirmed in one job.
                Field<GridView>(list, "gridView4").SelectRow(1);
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem20").PerformClick()));
                TestSession.Pump(() => !worker.IsBusy);
                // Both stays end with HtConfirme 2.
                Assert.Equal(new int?[] { 2, 2 }, new[] { line, second }.Select(d => BelteTixMain.rClient.GetReservationDetail(d.RecId).HtConfirme).ToArray());
            }
        }

        [Fact]
        public void Two_stays_selected_on_the_stays_tab_print_on_the_room_order_form()
        {
            ReportScreen.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 5), 7, 2);
            ReportData.Reservation(tui, hotel, "V2", new DateTime(2031, 6, 6), 7, 2);
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                var stays = Field<GridView>(list, "gridView4");
                // Both listed stays are selected.
                stays.SelectRow(0);
                stays.SelectRow(1);
                DevExpress.XtraReports.UI.XtraReport slip = null;
                // The print form is handled in the callback and closed in finally, so no form
                // stays open if the preview fails.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem14").PerformClick(), form =>
                {
                    try
                    {
                        Field<RadioGroup>(form, "ParamradioGroup1").SelectedIndex = 3; // the selected stays
                        slip = ReportScreen.Previewed(() => ReportScreen.Click(form, "barButtonItem5"));
                    }
                    finally { form.Close(); }
                }));
                // Only the report lines whose first cell starts with "Voucher:" are compared,
                // sorted, so both selected stays must be on the slip.
                Assert.Equal(new[] { "Voucher: V1", "Voucher: V2" }, ReportScreen.Lines(slip).Select(l => l[0]).Where(c => c.StartsWith("Voucher:")).OrderBy(v => v).ToArray());
            }
        }

        [Fact]
        public void A_stay_in_a_stop_sale_is_named_before_the_hotel_confirmation_and_left_unconfirmed_when_the_user_skips_it()
        {
            int authority = ReservationEditTests.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            // A stop sale for TUI at Sun Beach from 1 to 10 June 2031, declared today.
            BelteTixMain.rClient.UpdateStopSale(new ResStopSale
            {
                HotelId = hotel.RecId, Authority = authority, BeginDate = new DateTime(2031, 6, 1), EndDate = new DateTime(2031, 6, 10), DeclareDate = DateTime.Today, StopType = 0,
                StopSaleOperatorLists = new List<StopSaleOperatorList> { new StopSaleOperatorList { OperatorId = tui.RecId } },
            });
            // V1 checks in on 5 June, inside the stop sale. V2 checks in on 20 June, outside it.
            var stopped = ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 5), 7, 2, more: d => d.AccommodationType = 2);
            var free = ReportData.Reservation(tui, hotel, "V2", new DateTime(2031, 6, 20), 7, 2, more: d => d.AccommodationType = 2);
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                var stays = Field<GridView>(list, "gridView4");
                stays.SelectRow(0);
                stays.SelectRow(1);
                string[] named = null;
                // The stop sale window lists the stays it covers. The test records their vouchers,
                // then skips them.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem20").PerformClick(), window =>
                {
                    var rows = Field<GridView>(window, "gridView1");
                    named = Enumerable.Range(0, rows.RowCount).Select(i => ((ReservationDetailInfo)rows.GetRow(i)).Voucher).ToArray();
                    Field<SimpleButton>(window, "btnSkipStopSale").PerformClick();
                }));
                TestSession.Pump(() => !Field<System.ComponentModel.BackgroundWorker>(list, "bgWorker").IsBusy);
                Assert.Equal(new[] { "V1" }, named);
                // The skipped V1 keeps a null HtConfirme, while V2 is confirmed with 2.
                Assert.Equal(((int?)null, (int?)2), (BelteTixMain.rClient.GetReservationDetail(stopped.RecId).HtConfirme, BelteTixMain.rClient.GetReservationDetail(free.RecId).HtConfirme));
            }
        }

        [Fact]
        public void A_stay_confirmed_by_the_operator_on_the_list_is_stored_so_and_an_operator_the_hotel_does_not_authorise_is_named()
        {
            ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            var fti = ReportData.Operator("FTI");
            // The hotel authorises only FTI, so the TUI stay comes from an unauthorised operator.
            var hotel = new Hotel { HotelName = "Sun Beach", HotelCode = "SUN", HotelAuthorizedOperatorLists = new List<HotelAuthorizedOperatorList> { new HotelAuthorizedOperatorList { OperatorId = fti.RecId, State = State.Added } } };
            hotel.RecId = BelteTixMain.rClient.UpdateHotel(hotel).RecId;
            // hotelList is reloaded, so the list sees the new hotel and its authorised operators.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            // a stay with its room, board and pax, as the line card stores it
            var line = ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 5), 7, 2, more: d => { d.AccommodationType = 2; d.RoomTypeId = 1; d.BoardId = 1; });
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                Field<GridView>(list, "gridView4").SelectRow(0);
                // the operator's second confirmation state
                Assert.Equal(new[] { "Yetkisiz Operatörler\r\nSun Beach:\r\nTUI\r\n" }, Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem25").PerformClick()));
                TestSession.Pump(() => !Field<System.ComponentModel.BackgroundWorker>(list, "bgWorker").IsBusy);
                // The stay is still confirmed: the message only names the operator, and OpConfirme
                // becomes 2.
                Assert.Equal(2, BelteTixMain.rClient.GetReservationDetail(line.RecId).OpConfirme);
            }
        }

        [Fact]
        public void Toplu_Not_ve_Kod_on_two_selected_stays_stores_the_hotel_note_on_them_and_the_reservation_note_on_their_reservations_only()
        {
            ReservationEditTests.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var tui = ReportData.Operator("TUI");
            var first = ReportData.Reservation(tui, hotel, "V1", new DateTime(2031, 6, 5), 7, 2);
            // the first reservation's second stay, so that stay and reservation ids differ
            int second = BelteTixMain.rClient.UpdateReservationDetail(new ReservationDetail { ReservationId = first.ReservationId, HotelId = hotel.RecId, CheckinDate = new DateTime(2031, 6, 6), CheckOutDate = new DateTime(2031, 6, 13), Adult = 2, ReservationStatus = 1, SaleDate = first.SaleDate }).RecId;
            var other = ReportData.Reservation(tui, hotel, "V2", new DateTime(2031, 6, 7), 7, 2);
            var third = ReportData.Reservation(tui, hotel, "V3", new DateTime(2031, 6, 8), 7, 2);
            using (var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)))
            {
                var stays = Field<GridView>(list, "gridView4");
                // V1's second stay and V3's stay are selected. V1's first stay and V2 are not.
                foreach (int stay in new[] { second, third.RecId })
                    stays.SelectRow(Enumerable.Range(0, stays.RowCount).Single(i => ((ReservationDetailInfo)stays.GetRow(i)).RecId == stay));
                void Note(string hotelNote, string reservationNote)
                {
                    // barButtonItem54 opens the note dialog.
                    Field<BarButtonItem>(list, "barButtonItem54").PerformClick();
                    // the note dialog shows over the stays
                    var dialog = Field<PopupContainerControl>(list, "popupContainerControl1");
                    // A hit test at the dialog's centre must find the dialog itself, so nothing
                    // covers it.
                    Assert.Same(dialog, list.GetChildAtPoint(new System.Drawing.Point(dialog.Left + dialog.Width / 2, dialog.Top + dialog.Height / 2)));
                    Field<TextEdit>(list, "textEdit5").Text = hotelNote;
                    Field<TextEdit>(list, "textEdit4").Text = reservationNote;
                    Field<SimpleButton>(list, "simpleButton14").PerformClick();
                    // The test waits until the stays grid is enabled again before reading the
                    // store.
                    TestSession.Pump(() => Field<DevExpress.XtraGrid.GridControl>(list, "gridControlReservationDetail").Enabled);
                }
                (string, string)[] Stored() => new[] { first.RecId, second, other.RecId, third.RecId }.Select(id => BelteTixMain.rClient.GetReservationDetail(id))
                    .Select(d => (d.HotelRemark, BelteTixMain.rClient.GetReservationService1(d.ReservationId.Value).Remark)).ToArray();

                Note("Deniz manzarası", "Geç giriş");
                // The reservation note reaches V1's first stay through the reservation it shares
                // with the selected second stay, but its hotel note stays null. V2 is left
                // untouched.
                Assert.Equal(new[] { (null, "Geç giriş"), ("Deniz manzarası", "Geç giriş"), (null, null), ("Deniz manzarası", "Geç giriş") }, Stored());
                // typed again with Sonuna Ekle, the hotel note goes after the stored one; the reservation note left empty stays
                Field<CheckEdit>(list, "checkEdit7").Checked = true;
                Note("Üst kat", "");
                // With Sonuna Ekle ticked, the new hotel note is appended after the stored one
                // with a space between. The empty reservation note leaves "Geç giriş" as it was.
                Assert.Equal(new[] { (null, "Geç giriş"), ("Deniz manzarası Üst kat", "Geç giriş"), (null, null), ("Deniz manzarası Üst kat", "Geç giriş") }, Stored());
            }
        }
    }
}
