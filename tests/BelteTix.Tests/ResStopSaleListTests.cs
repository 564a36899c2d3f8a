/*
 * Tests the stop-sale list. Each test starts a session, grants the StopSale right, stores records
 * through the client store (often built by StopSale), opens the list with Open, and drives its
 * controls by their private field names through Field. Field is also used by the other test
 * classes through a static using. Messages are answered and collected by Dialogs.Answer. The tests
 * assert on grid rows, the messages, the stored and sent records, and the written workbooks.
 * NewStopSale enters a stop sale through the edit dialog, and several tests build on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.WebApiClient;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The stop-sale list as MainForm opens it: stop sales listed by the hotel picked, and the
    /// chosen ones sent to the systems of their operators (the partner's service stores them; the list
    /// marks them sent).</summary>
    public class ResStopSaleListTests
    {
        /// <summary>
        /// Reads an instance field, public or not, by name from the form's runtime type. A wrong
        /// name makes GetField return null and GetValue throw, and a wrong T fails the cast. A
        /// field declared private on a base class is not found this way.
        /// </summary>
        internal static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        /// <summary>
        /// Builds a stop sale for one hotel, with one operator in StopSaleOperatorLists, over the
        /// first ten days of the test month and declared today. Every other child list is given
        /// empty rather than null.
        /// </summary>
        static ResStopSale StopSale(int hotelId, int operatorId, int authority) => new ResStopSale
        {
            HotelId = hotelId,
            Authority = authority,
            BeginDate = new DateTime(2031, 6, 1),
            EndDate = new DateTime(2031, 6, 10),
            DeclareDate = DateTime.Today,
            StopSaleRooms = new List<StopSaleRoom>(),
            StopSaleOperators = new List<StopSaleOperator>(),
            StopSaleMarkets = new List<StopSaleMarket>(),
            StopSaleOperatorDifs = new List<StopSaleOperatorDif>(),
            StopSaleOperatorLists = new List<StopSaleOperatorList> { new StopSaleOperatorList { OperatorId = operatorId } },
            StopSaleOpGroups = new List<StopSaleOpGroup>(),
            StopSaleBoards = new List<StopSaleBoard>(),
        };

        /// <summary>
        /// The list opens as a top-level form, and the caller disposes it through using.
        /// </summary>
        static ResStopSaleList Open()
        {
            var list = new ResStopSaleList();
            list.Show();
            return list;
        }

        [Fact]
        public void Stop_sales_are_listed_for_the_hotel_picked()
        {
            TestSession.Start();
            int authority = TestSession.Grant("StopSale");
            // The hotels are placed straight in the main list, while hotel 7's room types go
            // through the store so they get stored ids.
            BelteTixMain.hotelList = new List<Hotel> { new Hotel { RecId = 7, HotelName = "Sun" }, new Hotel { RecId = 8, HotelName = "Sea" } };
            BelteTixMain.BoardList = new List<Board> { new Board { RecId = 2, Code = "AI" } };
            foreach (var type in new[] { "DBL Double", "SGL Single", "TRP Triple" }.Select(t => t.Split(' ')))
                BelteTixMain.rClient.UpdateHotelRoomType(new HotelRoomType { HotelId = 7, RoomTypeId = BelteTixMain.rClient.UpdateRoomType(new RoomType { Code = type[0], Remark = type[1] }).RecId });
            // Reloaded after the three types are stored, so the main list holds them.
            BelteTixMain.RoomTypeList = BelteTixMain.rClient.GetRoomTypelist();
            var online = StopSale(7, 3, authority);
            // RecordSource 1 is the record the RSource column shows as Web Online; the one entered
            // on the screen shows as Normal.
            online.RecordSource = 1;
            BelteTixMain.rClient.UpdateStopSale(online);
            // Hotel 8's stop sale is stored only so the hotel filter has a row to leave out.
            BelteTixMain.rClient.UpdateStopSale(StopSale(8, 3, authority));

            using (var list = Open())
            {
                // A second stop sale for hotel 7 is entered on the edit screen, with the double
                // and triple rooms and a board.
                NewStopSale(list, 7, new DateTime(2031, 6, 1), new DateTime(2031, 6, 10), true, null, "DBL", "TRP");
                Field<SearchLookUpEdit>(list, "searchLookUpEdit1").EditValue = 7;
                TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick();

                var view = Field<GridView>(list, "gridView1");
                Assert.Equal(2, view.RowCount);
                Assert.All(Enumerable.Range(0, view.RowCount), i => Assert.Equal(7, ((StopSaleInfo)view.GetRow(i)).HotelId));
                // Each row's three cells are joined with spaces. The first row's empty room-type
                // cell leaves the trailing space in its text.
                Assert.Equal(new[] { "Web Online All ", "Normal All Double,Triple" }, Enumerable.Range(0, view.RowCount).Select(i => string.Join(" ", new[] { "RSource", "Rooms", "RoomTypeRemark" }.Select(f => view.GetRowCellDisplayText(i, f)))));
            }
        }

        [Fact]
        public void Stop_sales_are_not_listed_when_a_date_range_is_reversed()
        {
            TestSession.Start();
            int authority = TestSession.Grant("StopSale");
            BelteTixMain.rClient.UpdateStopSale(StopSale(7, 3, authority));
            using (var list = Open())
            {
                // The two editors are given a range whose end falls before its start, so the
                // search shows one message and loads no rows.
                Field<DateEdit>(list, "BBdateEdit2").EditValue = new DateTime(2031, 6, 10);
                Field<DateEdit>(list, "BBEdateEdit1").EditValue = new DateTime(2031, 6, 1);
                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick());

                Assert.Equal(new[] { "Bildirim Bitiş Tarihi Giriş başlangıç Tarihinden küçük olamaz." }, shown);
                Assert.Equal(0, Field<GridView>(list, "gridView1").RowCount);
            }
        }

        [Fact]
        public void A_stop_sale_is_sent_to_the_service_of_its_operators_integration_and_marked_sent()
        {
            TestSession.Start();
            int authority = TestSession.Grant("StopSale");
            // The partner's service address is a folder under the session folder, the same one the
            // RestClient below reads back from.
            var partnerFolder = Path.Combine(TestSession.Folder, "Partner");
            // The integration's operator permission is for operator 3, the operator the stop sale
            // below is stored for.
            BelteTixMain.IntegrationUsers = new List<IntegrationUser>
            {
                new IntegrationUser
                {
                    RecId = 1, Name = "TUI",
                    IntegrationOperatorPermissions = new List<IntegrationOperatorPermission> { new IntegrationOperatorPermission { OperatorId = 3 } },
                    IntegrationServiceConfigs = new List<IntegrationServiceConfig> { new IntegrationServiceConfig { RecId = 1, Name = "Agency", Address = partnerFolder, Username = TestSession.AdminCode, Password = TestSession.AdminPassword } },
                },
            };
            BelteTixMain.rClient.UpdateStopSale(StopSale(7, 3, authority));

            using (var list = Open())
            {
                TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick();
                var view = Field<GridView>(list, "gridView1");
                view.FocusedRowHandle = 0;
                view.SelectRow(0);
                // Any message is answered OK and returned; none may appear.
                var shown = Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem13").PerformClick());

                Assert.Empty(shown);
                // A client on the partner folder reads what the partner's side stored: one stop
                // sale for hotel 7, with the same end day.
                var sent = new RestClient(partnerFolder).GetStopSaleListContract(new StopSaleRequest { HotelId = 7 }).Single();
                Assert.Equal(new DateTime(2031, 6, 10), sent.EndDate);
                var local = BelteTixMain.rClient.GetStopSaleListContract(new StopSaleRequest { HotelId = 7 }).Single();
                // The local record is marked sent with OnlineStatus 1, and the partner's copy
                // carries the local RecId as its SourceId.
                Assert.Equal(1, local.OnlineStatus);
                Assert.Equal(local.RecId, sent.SourceId);
            }
        }

        [Fact]
        public void A_stop_sale_of_an_operator_without_an_integration_is_not_sent()
        {
            TestSession.Start();
            int authority = TestSession.Grant("StopSale");
            // With no integration users, the operator has no service to send to.
            BelteTixMain.IntegrationUsers = new List<IntegrationUser>();
            BelteTixMain.rClient.UpdateStopSale(StopSale(7, 3, authority));

            using (var list = Open())
            {
                TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick();
                var view = Field<GridView>(list, "gridView1");
                view.SelectRow(0);
                Field<BarButtonItem>(list, "barButtonItem13").PerformClick();

                // The error window is a form rather than a message box, so it is found among the
                // open forms; Single requires exactly one.
                var errors = Application.OpenForms.OfType<ResCalcErros>().Single();
                // The grid's data source is read as error rows, and one description must contain
                // the given text.
                Assert.Contains("operator bağlantı bilgisi bulunamadı!", ((System.Collections.IEnumerable)Field<DevExpress.XtraGrid.GridControl>(errors, "gridControl1").DataSource).Cast<ReservationPriceCalcError>().Select(r => r.Description));
                errors.Close();
                // Nothing was sent, so the stored record keeps OnlineStatus 0.
                Assert.Equal(0, BelteTixMain.rClient.GetStopSaleListContract(new StopSaleRequest { HotelId = 7 }).Single().OnlineStatus);
            }
        }

        [Fact]
        public void The_printable_list_writes_the_listed_stop_sales_to_a_workbook()
        {
            TestSession.Start();
            int authority = TestSession.Grant("StopSale");
            // Both hotels share subregion 4, whose remark fills column C of each row.
            BelteTixMain.SubregionList = new List<SubRegion> { new SubRegion { RecId = 4, Remark = "Lara" } };
            BelteTixMain.hotelList = new List<Hotel> { new Hotel { RecId = 7, HotelName = "Sun", SubRegionId1 = 4 }, new Hotel { RecId = 8, HotelName = "Sea", SubRegionId1 = 4 } };
            BelteTixMain.rClient.UpdateStopSale(StopSale(7, 3, authority));
            BelteTixMain.rClient.UpdateStopSale(StopSale(8, 3, authority));
            using (var list = Open())
            {
                TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick();
                // ReportScreen.Excel clicks the printable-list item and returns the workbook it
                // writes.
                var book = ReportScreen.Excel(() => Field<BarButtonItem>(list, "barButtonItem11").PerformClick());

                var sheet = book.Worksheet(1);
                // Dates are compared as ToShortDateString formats them in the current culture,
                // which the workbook cells are expected to match.
                string begin = new DateTime(2031, 6, 1).ToShortDateString(), end = new DateTime(2031, 6, 10).ToShortDateString();
                Assert.Equal((begin, "STOP SALE LIST", "Hotel"), (sheet.Cell("E2").GetString(), sheet.Cell("E3").GetString(), sheet.Cell("A5").GetString()));
                // Rows 6 and 7 hold one stop sale each, with cells A, C, G and H giving hotel,
                // subregion, begin and end. The joined lines are sorted descending, so the order
                // the list wrote them in does not matter.
                Assert.Equal(new[] { $"Sun Lara {begin} {end}", $"Sea Lara {begin} {end}" },
                    new[] { 6, 7 }.Select(r => string.Join(" ", new[] { "A", "C", "G", "H" }.Select(c => sheet.Cell(c + r).GetString()))).OrderByDescending(t => t));
            }
        }

        /// <summary>Clicks New on the list and fills the edit screen it opens (a dialog) as a user does: the
        /// hotel picked from its list, the dates, an operator ticked on the operators page, the rooms ticked and the
        /// first board ticked beside them; then saves, confirming.</summary>
        static List<string> NewStopSale(ResStopSaleList list, int hotelId, DateTime begin, DateTime end, bool chooseBoard, string operatorCode = null, params string[] roomCodes)
        {
            // the code captions of the stop-sale form, as MainForm_Load makes them for every coded form
            foreach (var code in new[] { "Code1", "Code2", "Code3" })
                if (!BelteTixMain.codeCaptionList.Any(c => c.TableName == "StopSale" && c.CodeName == code))
                    BelteTixMain.codeCaptionList.Add(new CodeCaption { TableName = "StopSale", CodeName = code, Caption = code, CodeDefaults = new List<CodeDefault>() });
            // Yes answers every message, the save confirmation included, and the texts shown are
            // returned in order. The captions above are added only where missing, so repeated
            // calls leave one of each.
            return Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "barButtonItem1").PerformClick(), dialog =>
            {
                var edit = (ResStopSaleEdit)dialog;
                // The hotel is picked by the name the main list gives its id; Single fails unless
                // exactly one hotel has that id.
                GridUser.Pick(Field<SearchLookUpEdit>(edit, "hotelSearchLookUpEdit"), BelteTixMain.hotelList.Single(h => h.RecId == hotelId).HotelName);
                GridUser.Write(Field<DateEdit>(edit, "beginDateEdit"), begin);
                GridUser.Write(Field<DateEdit>(edit, "endDateEdit"), end);
                // Finds the row of the named grid whose Code cell holds the code and ticks its
                // Check cell.
                void Tick(string grid, string code) { var rows = Field<DevExpress.XtraGrid.GridControl>(edit, grid); GridUser.Tick(rows, GridUser.Row(rows, "Code", code), "Check"); }
                // The operator is ticked only when a code is given. The board grid's first row is
                // ticked only when chooseBoard is set.
                if (operatorCode != null) Tick("gridControl9", operatorCode);
                foreach (var code in roomCodes) Tick("gridControl2", code); // the hotel's rooms
                if (chooseBoard) GridUser.Tick(Field<DevExpress.XtraGrid.GridControl>(edit, "gridControl1"), 0, "Check");
                // ValidationConstraints.None validates every child, hidden or disabled ones too,
                // so each editor commits its value before the save.
                edit.ValidateChildren(ValidationConstraints.None); // the entries reach the record as the user leaves each field
                Field<BarButtonItem>(edit, "barButtonItem1").PerformClick();
                // A refused save leaves the screen open. Closing it here raises a leave-changes
                // question, which is answered Yes and shows up among the returned messages.
                if (!edit.IsDisposed) edit.Close();
            });
        }

        [Fact]
        public void A_stop_sale_entered_on_the_edit_screen_is_stored_and_listed()
        {
            TestSession.Start();
            TestSession.Grant("StopSale");
            BelteTixMain.hotelList = new List<Hotel> { new Hotel { RecId = 7, HotelName = "Sun" } };
            BelteTixMain.BoardList = new List<Board> { new Board { RecId = 2, Code = "AI" } };
            // The operator is created so its stored id can be matched against the stop sale's
            // operator.
            var tui = ReportData.Operator("TUI");
            using (var list = Open())
            {
                var shown = NewStopSale(list, 7, new DateTime(2031, 6, 1), new DateTime(2031, 6, 10), true, "TUI");

                Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, shown);
                var stored = BelteTixMain.rClient.GetStopSaleListContract(new StopSaleRequest { HotelId = 7 }).Single();
                Assert.Equal(new DateTime(2031, 6, 1), stored.BeginDate);
                Assert.Equal(new DateTime(2031, 6, 10), stored.EndDate);
                // The stored board is the one from the board grid's first row (id 2), and the
                // operator is the one ticked by code.
                Assert.Equal(new[] { 2 }, BelteTixMain.rClient.GetStopSale(stored.RecId).StopSaleBoards.Select(b => b.BoardId).ToArray());
                Assert.Equal(new int?[] { tui.RecId }, BelteTixMain.rClient.GetStopSale(stored.RecId).StopSaleOperators.Select(o => o.OperatorId).ToArray());
                // The grid shows the new stop sale after saving, without another search.
                Assert.Equal(1, Field<GridView>(list, "gridView1").RowCount);
            }
        }

        [Fact]
        public void A_stop_sale_without_a_board_is_not_saved()
        {
            TestSession.Start();
            TestSession.Grant("StopSale");
            BelteTixMain.hotelList = new List<Hotel> { new Hotel { RecId = 7, HotelName = "Sun" } };
            BelteTixMain.BoardList = new List<Board> { new Board { RecId = 2, Code = "AI" } };
            using (var list = Open())
            {
                // With chooseBoard false no board is ticked, and the save stops at the first
                // message.
                var shown = NewStopSale(list, 7, new DateTime(2031, 6, 1), new DateTime(2031, 6, 10), false);

                Assert.Equal("Pansiyon seçiniz", shown.First()); // then the screen, closed, asks to leave the changes
                // An empty request sets no hotel filter, so this checks that nothing was stored
                // for any hotel.
                Assert.Empty(BelteTixMain.rClient.GetStopSaleListContract(new StopSaleRequest()));
            }
        }

        [Fact]
        public void A_stop_sale_the_service_refuses_stays_open_with_its_entries()
        {
            TestSession.Start();
            TestSession.Grant("StopSale");
            BelteTixMain.hotelList = new List<Hotel> { new Hotel { RecId = 7, HotelName = "Sun" } };
            BelteTixMain.BoardList = new List<Board> { new Board { RecId = 2, Code = "AI" } };
            using (var list = Open())
            {
                // Begin and end are given reversed, so the record is refused.
                var shown = NewStopSale(list, 7, new DateTime(2031, 6, 10), new DateTime(2031, 6, 1), true);

                // The refusal is the second message. The last one is asked when the helper closes
                // the screen that stayed open.
                Assert.StartsWith("Başlangıc Tarihi Bitiş Tarihinden büyük olamaz", shown[1]);
                Assert.Equal("Değişiklik Yaptınız.Çıkışı Onaylıyor Musunuz?", shown.Last()); // left open: closing asks
                Assert.Empty(BelteTixMain.rClient.GetStopSaleListContract(new StopSaleRequest()));
            }
        }

        [Fact]
        public void Saving_a_stop_sale_over_the_dates_of_reservations_not_yet_sent_says_so()
        {
            TestSession.Start();
            TestSession.Grant("StopSale");
            var hotel = ReportData.Hotel("Sun Beach");
            var op = ReportData.Operator("TUI");
            BelteTixMain.BoardList = new List<Board> { new Board { RecId = 2, Code = "AI" } };
            // stored as the line card stores a new line: its room order not printed (PrintState 2)
            ReportData.Reservation(op, hotel, "V1", new DateTime(2031, 6, 5), 3, 2, more: d => { d.BoardId = 2; d.PrintState = 2; });
            using (var list = Open())
            {
                var shown = NewStopSale(list, hotel.RecId, new DateTime(2031, 6, 1), new DateTime(2031, 6, 10), true);

                // The warning does not stop the save, as the Single below checks.
                Assert.Contains(shown, m => m.Contains("Tarihler arasında  gönderilmeyen  rezervasyonlar var"));
                Assert.Single(BelteTixMain.rClient.GetStopSaleListContract(new StopSaleRequest { HotelId = hotel.RecId }));
            }
        }
        [Fact]
        public void A_listed_stop_sale_opened_for_change_is_saved_with_its_new_dates()
        {
            TestSession.Start();
            TestSession.Grant("StopSale");
            var hotel = ReportData.Hotel("Sun Beach");
            var board = new Board { Code = "AI" };
            // The board is stored first, so its id is real for the contract's board cost and for
            // the check after the change.
            board.RecId = (int)BelteTixMain.rClient.UpdateBoard(board).RecId;
            BelteTixMain.BoardList = new List<Board> { board };
            // a stored stop sale offers the boards of its hotel's contracts
            BelteTixMain.rClient.UpdateContract(new Contract { HotelId = hotel.RecId, BuySale = 0, BoardCosts = new List<BoardCost> { new BoardCost { BoardId = board.RecId, MainBoard = true } } });
            using (var list = Open())
            {
                NewStopSale(list, hotel.RecId, new DateTime(2031, 6, 1), new DateTime(2031, 6, 10), true);
                // The stop sale just entered is focused as the row to open for change.
                Field<GridView>(list, "gridView1").FocusedRowHandle = 0;

                var shown = Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "barButtonItem2").PerformClick(), dialog =>
                {
                    var edit = (ResStopSaleEdit)dialog;
                    // The screen opens with the stored end day, which is then moved ten days
                    // later.
                    Assert.Equal(new DateTime(2031, 6, 10), Field<DateEdit>(edit, "endDateEdit").EditValue);
                    Field<DateEdit>(edit, "endDateEdit").EditValue = new DateTime(2031, 6, 20);
                    // As in NewStopSale, validating commits the new end day before the save reads
                    // it.
                    edit.ValidateChildren(ValidationConstraints.None);
                    Field<BarButtonItem>(edit, "barButtonItem1").PerformClick();
                    if (!edit.IsDisposed) edit.Close();
                });

                Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, shown);
                var stored = BelteTixMain.rClient.GetStopSaleListContract(new StopSaleRequest { HotelId = hotel.RecId }).Single();
                Assert.Equal(new DateTime(2031, 6, 20), stored.EndDate);
                // The board chosen at entry is kept through the change.
                Assert.Equal(new[] { board.RecId }, BelteTixMain.rClient.GetStopSale(stored.RecId).StopSaleBoards.Select(b => b.BoardId).ToArray());
            }
        }
    
        [Fact]
        public void The_stop_sale_file_of_an_operator_names_its_sheets_by_the_company_title_entered_on_the_company_list()
        {
            TestSession.Start();
            int authority = TestSession.Grant("StopSale");
            // The company is entered on its own list screen. Its Title2 gives the prefix of the
            // file name and the sheet name checked at the end.
            using (var companies = new CompanyList())
            {
                companies.Show();
                Dialogs.Answer(DialogResult.OK, () => companies.newItem.PerformClick(), d => CodeListScreensTests.Fill(d, ("CompanyCode", "BLT"), ("Name", "Belte"), ("Title2", "BELTE")));
            }
            // The operator is stored with stop-sale mail switched on and one e-mail row, and
            // operatorList is reloaded so it holds this operator.
            var op = new Operator { OperatorCode = "TUI", OperatorName = "Tui", SendStopSaleMail = true, OperatorEmails = new List<OperatorEmail> { new OperatorEmail { Email = "stop@tui.de", State = State.Added } } };
            op.RecId = BelteTixMain.rClient.UpdateOperator(op).RecId;
            BelteTixMain.operatorList = BelteTixMain.rClient.GetOperatorlist();
            BelteTixMain.hotelList = new List<Hotel> { new Hotel { RecId = 7, HotelName = "Sun" } };
            BelteTixMain.rClient.UpdateStopSale(StopSale(7, op.RecId, authority));

            using (var list = Open())
            {
                TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick();
                // the mail popup: no mail sent, the file kept
                Field<BarButtonItem>(list, "barButtonItem6").PerformClick();
                Field<CheckEdit>(list, "chkStopMail").Checked = true;
                // The send button's confirmation is the only message, and it is answered Yes.
                Assert.Equal(new[] { "Ekrandaki Kayıtlar Gönderilecek Onaylıyor Musunuz?" }, Dialogs.Answer(DialogResult.Yes, () => Field<SimpleButton>(list, "simpleButton32").PerformClick()));
            }
            // Single requires exactly one file in the session folder whose name starts with the
            // Title2 text and ends with the operator code.
            var file = Directory.GetFiles(TestSession.Folder, "BELTE Stop Sale List*_TUI.xls").Single();
            // saved as an xlsx workbook under the .xls name the list gives it
            using (var stream = File.OpenRead(file))
            using (var book = new ClosedXML.Excel.XLWorkbook(stream))
                Assert.Contains("BELTE STOP SALE LIST", book.Worksheets.Select(w => w.Name.Trim()));
        }
}
}
