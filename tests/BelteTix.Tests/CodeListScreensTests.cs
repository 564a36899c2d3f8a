/*
 * Tests drive the code-list screens as a user would and then check what the shared BelteTixMain
 * lists, the rClient service and the grids hold. Each test starts a fresh session, opens a list
 * form and clicks its new, edit, delete or log item inside Dialogs.Answer. Dialogs.Answer answers
 * any message box with the given result, hands each dialog that opens to a callback, and returns
 * the message texts that were shown. Fill types values into a generated editor and saves. Dispose
 * runs after each test, because xUnit makes and disposes one instance of the class per test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Settings;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The code lists that add a rule of their own to CodeListForm.</summary>
    public class CodeListScreensTests : System.IDisposable
    {
        /// <summary>The shared lists these tests fill are emptied again for the tests that follow.</summary>
        public void Dispose()
        {
            // Both lists are static on BelteTixMain, so entries a test adds, such as the two forms
            // set up for the authority test, would otherwise carry over into the tests that
            // follow.
            BelteTixMain.kodluFormList.Clear();
            BelteTixMain.codeCaptionList.Clear();
        }

        /// <summary>Fills the generated editor's fields (name, value) and saves.</summary>
        internal static void Fill(Form dialog, params (string field, object value)[] values)
        {
            // Each pair names its editor by field plus "Edit": ("Code", "ZRT") sets the EditValue
            // of the editor named CodeEdit directly, without typing into it.
            foreach (var (field, value) in values)
                TestSession.Find<BaseEdit>(dialog, field + "Edit").EditValue = value;
            TestSession.Find<SimpleButton>(dialog, "saveButton").PerformClick();
            // A refused save leaves the dialog on screen, so it is closed here and the caller goes
            // on; an accepted save has already closed it.
            if (dialog.Visible) dialog.Close();
        }

        [Fact]
        public void Records_without_an_authority_are_changed_without_a_right()
        {
            TestSession.Start();
            using (var list = new BankList())
            {
                list.Show();
                // The edit item acts on the focused row, which is the only bank just added, so the
                // second dialog renames that same record.
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, ("Code", "ZRT"), ("Name", "Ziraat")));
                Dialogs.Answer(DialogResult.OK, () => list.editItem.PerformClick(), d => Fill(d, ("Name", "Ziraat Bankası")));
                // The program's shared BankList shows the new name, so the save refreshed it as
                // well as the service.
                Assert.Equal("Ziraat Bankası", BelteTixMain.BankList.Single().Name);
                // Deleting asks one question, answered Yes; exactly one message text must come
                // back.
                Assert.Single(Dialogs.Answer(DialogResult.Yes, () => list.deleteItem.PerformClick()));
                Assert.Empty(BelteTixMain.rClient.GetBanklist());
            }
        }

        [Fact]
        public void The_log_is_offered_where_the_rights_screens_offer_it_and_lists_a_rows_changes()
        {
            TestSession.Start();
            // CreateKodluFormList fills the shared list of coded forms that decides which screens
            // offer the log item; the main form is needed only for that call and is disposed at
            // once.
            using (var main = new MainForm()) main.CreateKodluFormList();
            using (var cities = new CityList())
            {
                cities.Show();
                // CityList gets no log item on a bar, while CustomerList below does get one.
                Assert.False(cities.logItem.IsShownOnABar());
            }
            using (var list = new CustomerList())
            {
                list.Show();
                // The authority is the first one BelteTixMain.yetki returns for "Customers", so
                // the new record carries an authority.
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, ("FirstName", "Ayşe"), ("LastName", "Yılmaz"), ("Authority", BelteTixMain.yetki("Customers").First().RecId)));
                Dialogs.Answer(DialogResult.OK, () => list.editItem.PerformClick(), d => Fill(d, ("FirstName", "Ayşe Nur"), ("LastName", "Kaya")));
                IEnumerable changes = null;
                // The log dialog's grid DataSource is read before the dialog is closed;
                // Assert.Empty checks that no message box appeared.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => list.logItem.PerformClick(), d => { changes = (IEnumerable)TestSession.Find<DevExpress.XtraGrid.GridControl>(d, "gridControl1").DataSource; d.Close(); }));
                // one line a change, under the stored field (not again under the name and surname views of those fields)
                Assert.Equal(new[] { ("FirstName", "Ayşe", "Ayşe Nur"), ("LastName", "Yılmaz", "Kaya") },
                    changes.Cast<AgencyLog>().Where(l => l.FieldName != "Yeni Kayıt").Select(l => (l.FieldName, l.OldValue, l.NewValue)).OrderBy(l => l.FieldName));
            }
        }

        [Fact]
        public void A_guest_booked_on_the_reservation_card_is_changed_and_its_log_listed_on_Müşteri()
        {
            // This start sets up what the reservation card needs, in place of TestSession.Start.
            ReservationEditTests.Start();
            var tui = ReportData.Operator("TUI");
            ReportData.Hotel("Sun Beach");
            ReservationEditGuestsTests.GuestCodes();
            using (var reservations = new ReservationList())
            {
                reservations.Show();
                var card = ReservationEditTests.OpenNew(reservations, new DateTime(2031, 6, 1), new DateTime(2031, 6, 8));
                var guests = TestSession.Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView4");
                guests.AddNewRow();
                // TypeIn fills the new guest row; its first name is "Hans", as the rename asserted
                // below shows.
                ReservationEditGuestsTests.TypeIn(guests);
                guests.UpdateCurrentRow();
                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                ReservationEditTests.Enter(card, "txtVoucher", "V900");
                // barButtonItem1 saves the reservation card once its question is answered Yes; the
                // guest booked there then appears as a customer.
                Dialogs.Answer(DialogResult.Yes, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(card, "barButtonItem1").PerformClick());
                card.Dispose();
            }
            using (var main = new MainForm()) main.CreateKodluFormList();
            using (var list = new CustomerList())
            {
                list.Show();
                // Edit acts on the focused customer, the guest from the card, and must show no
                // message.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => list.editItem.PerformClick(), d => Fill(d, ("FirstName", "Hans Peter"))));
                IEnumerable changes = null;
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => list.logItem.PerformClick(), d => { changes = (IEnumerable)TestSession.Find<DevExpress.XtraGrid.GridControl>(d, "gridControl1").DataSource; d.Close(); }));
                // Only the first-name change is listed; the "Yeni Kayıt" lines, which stand for
                // the record's creation, are filtered out.
                Assert.Equal(new[] { ("FirstName", "Hans", "Hans Peter") }, changes.Cast<AgencyLog>().Where(l => l.FieldName != "Yeni Kayıt").Select(l => (l.FieldName, l.OldValue, l.NewValue)));
            }
        }

        [Fact]
        public void A_guest_booked_on_a_card_is_listed_with_title_and_names_and_a_customer_renamed_there_is_offered_by_name_on_the_card()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            using (var bookings = OnlyTransfersListTests.Open())
            {
                var card = OnlyTransfersListTests.NewCard(bookings);
                var guests = OnlyTransfersListTests.NewGuest(card);
                // Both transfer cells are set to 0 before the row is committed and the card saved.
                guests.SetFocusedRowCellValue("ArrTransfer", 0);
                guests.SetFocusedRowCellValue("DepTransfer", 0);
                guests.UpdateCurrentRow();
                OnlyTransfersListTests.Save(card, tui, "TR1", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
            }
            using (var list = new CustomerList())
            {
                list.Show();
                // Row 0 is the guest typed on the card, shown under the title, first-name and
                // surname columns.
                Assert.Equal(new[] { "Mrs", "Ayse", "Kaya" }, GridUser.Shown(list.gridView1, 0, "Ünvan", "Adı", "Soyadı"));
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, ("Titler", "Mr"), ("FirstName", "Ali"), ("LastName", "Demir"), ("Authority", BelteTixMain.yetki("Customers").First().RecId)));
                // Row 1 is the customer Ali Demir just added, so the edit renames him to Veli
                // Demir.
                list.gridView1.FocusedRowHandle = 1;
                Dialogs.Answer(DialogResult.OK, () => list.editItem.PerformClick(), d => Fill(d, ("FirstName", "Veli")));
            }
            // the only-transfer card's customer choice offers the customer made and renamed there
            using (var bookings = OnlyTransfersListTests.Open())
            {
                var card = OnlyTransfersListTests.NewCard(bookings);
                var offered = new List<string>();
                // barButtonItem5 opens the customer choice. Only a CustomerList_Select dialog is
                // read, row by row as "first surname"; any dialog is closed afterwards.
                Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(card, "barButtonItem5").PerformClick(), d =>
                {
                    if (d is CustomerList_Select pick)
                        offered.AddRange(Enumerable.Range(0, pick.gridView1.RowCount).Select(i => string.Join(" ", GridUser.Shown(pick.gridView1, i, "Adı", "Soyadı"))));
                    d.Close();
                });
                Assert.Equal(new[] { "Ayse Kaya", "Veli Demir" }, offered);
                card.Dispose();
            }
        }

        [Fact]
        public void A_follow_up_without_its_date_is_refused_and_its_customer_is_listed_by_name()
        {
            TestSession.Start();
            // The customer is stored straight through the service with only a Name, so the list
            // below must display that name.
            int customer = BelteTixMain.rClient.UpdateCustomer(new Customer { Name = "Ayşe Yılmaz" }).RecId;
            using (var list = new CustomerTrackingList())
            {
                list.Show();
                // No TrackDate is given, so the save shows "Tarih Giriniz" and stores nothing.
                var refused = Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, ("CustomerId", customer), ("Subject", "Teklif")));
                Assert.Equal(new[] { "Tarih Giriniz" }, refused);
                Assert.Empty(BelteTixMain.rClient.GetCustomerTrackings());
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, ("CustomerId", customer), ("TrackDate", new DateTime(2024, 5, 1)), ("Subject", "Teklif")));
                // The CustomerId column displays the customer's name, not the stored id.
                Assert.Equal("Ayşe Yılmaz", list.gridView1.GetRowCellDisplayText(0, "CustomerId"));
            }
        }

        [Fact]
        public void Game_types_are_kept_apart_from_room_types()
        {
            TestSession.Start();
            // Grant returns the id of an authority for "RoomTypes"; every record below uses it.
            int authority = TestSession.Grant("RoomTypes");
            BelteTixMain.rClient.UpdateRoomType(new RoomType { Code = "DBL", Remark = "Double", Authority = authority });
            using (var list = new RoomTypeList { ProductType = ProductType.Golf })
            {
                list.Show();
                // A Golf list starts empty even though the hotel room type DBL is already stored.
                Assert.Empty((IList)list.gridControl1.DataSource);
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, ("Code", "18H"), ("Remark", "18 Holes"), ("Authority", authority)));
                Assert.Equal("18H", list.FocusedRow.Code);
                // StdFam is not typed, yet the golf record holds 5.
                Assert.Equal(5, list.FocusedRow.StdFam);
            }
            // Both records sit in the one shared RoomTypeList, and each screen shows only its own
            // kind.
            Assert.Equal(2, BelteTixMain.RoomTypeList.Count);
            using (var list = new RoomTypeList { ProductType = ProductType.Hotel })
            {
                list.Show();
                Assert.Equal("DBL", ((IList)list.gridControl1.DataSource).Cast<RoomType>().Single().Code);
                // On the Hotel list a StdFam of 5 brings exactly one message.
                var refused = Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, ("Code", "FAM"), ("Remark", "Family"), ("StdFam", 5), ("Authority", authority)));
                Assert.Single(refused);
            }
        }

        [Fact]
        public void Main_and_sub_classes_are_listed_and_stored_by_their_kind()
        {
            TestSession.Start();
            using (var list = new MainClassList { ClassType = ClassType.Sub })
            {
                list.Show();
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, ("Code", "Y"), ("Name", "Economy")));
            }
            // The record typed on the Sub screen is stored with ClassType Sub, so a Sub filter
            // finds it.
            Assert.Equal((int)ClassType.Sub, BelteTixMain.rClient.GetMainClasses(new MainClassFilter { ClassType = (int)ClassType.Sub }).Single().ClassType);
            using (var list = new MainClassList { ClassType = ClassType.Main })
            {
                list.Show();
                // The Main screen does not show the Sub record.
                Assert.Empty((IList)list.gridControl1.DataSource);
            }
        }

        [Fact]
        public void An_authority_code_is_used_once_on_a_screen()
        {
            TestSession.Start();
            // The coded forms are replaced by exactly Hotels and Tours, so the FormName choice
            // offers these two; Dispose clears them afterwards.
            BelteTixMain.kodluFormList.Clear();
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Hotels", "Otel", new[] { islemTipi.Yeni }, true, new string[0]));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Tours", "Tur", new[] { islemTipi.Yeni }, true, new string[0]));
            using (var list = new Authority_List())
            {
                list.Show();
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, ("FormName", "Hotels"), ("Code", "Özel"), ("Remark", "Özel")));
                // The same code "Özel" under another form is accepted.
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, ("FormName", "Tours"), ("Code", "Özel"), ("Remark", "Özel")));
                // "ÖZEL" differs from "Özel" on Hotels only in letter case, and it brings one
                // message.
                var refused = Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, ("FormName", "Hotels"), ("Code", "ÖZEL"), ("Remark", "Again")));
                Assert.Single(refused);
            }
            // Only the two first records carry the code "Özel", one per form, in the order they
            // were made.
            Assert.Equal(new[] { "Hotels", "Tours" }, BelteTixMain.AuthorityList.Where(a => a.Code == "Özel").Select(a => a.FormName));
        }

        [Fact]
        public void A_user_code_taken_in_other_letters_case_is_refused_as_the_service_finds_it()
        {
            TestSession.Start();
            using (var list = new UserList())
            {
                list.Show();
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, ("UserCode", "ali"), ("UserName", "Ali Kaya"), ("Password", "ali1")));
                // "ALI" matches the stored "ali" apart from letter case and is refused with the
                // code-in-use text.
                var refused = Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, ("UserCode", "ALI"), ("UserName", "Ali Demir"), ("Password", "ALI2")));
                Assert.Equal(new[] { "Bu kod daha önce kullanılmış" }, refused);
            }
            // The session's own admin user is left out, so "ali" must be the only user the test
            // made.
            Assert.Equal(new[] { "ali" }, BelteTixMain.rClient.GetUserlist().Select(u => u.UserCode).Where(c => c != TestSession.AdminCode));
        }

        [Fact]
        public void A_currency_entered_on_its_screen_gives_the_program_its_code()
        {
            TestSession.Start();
            int authority = TestSession.Grant("Currencies");
            using (var list = new CurrencyList())
            {
                list.Show();
                // An empty result means the save showed no message box.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, ("CurencyCode", "GBP"), ("CurrencyName", "Sterlin"), ("Authority", authority))));
            }
            // The program's shared currency list holds the new code as well as the service.
            Assert.Equal("GBP", BelteTixMain.currencyList.Single().CurencyCode);
            Assert.Equal("GBP", BelteTixMain.rClient.GetCurrencylist().Single().CurencyCode);
        }

        [Fact]
        public void A_new_golf_packet_is_offered_for_its_first_period()
        {
            TestSession.Start();
            var packet = new Packet { Code = "G1", PacketName = "Golf week" };
            // UpdatePacket's RecId is cast to int to match the packet's RecId, which the stored
            // period is compared to.
            packet.RecId = (int)BelteTixMain.rClient.UpdatePacket(packet).RecId;
            using (var list = new GolfPacketDefinationList())
            {
                list.Show();
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d =>
                {
                    // The packet is chosen by setting the lookup's text to its name rather than
                    // its EditValue; Fill then sets the other fields and saves.
                    TestSession.Find<LookUpEdit>(d, "PacketIdEdit").Text = "Golf week"; // picked from the packet list
                    Fill(d, ("GameTypeId", 1), ("GameDateBegin", new DateTime(2031, 6, 1)), ("GameDateEnd", new DateTime(2031, 6, 30)), ("Price", 450.0));
                });
            }
            Assert.Equal(packet.RecId, BelteTixMain.rClient.GetGolfPacketPeriods().Single().PacketId);
        }

        [Fact]
        public void A_special_rate_ending_before_it_begins_is_refused()
        {
            TestSession.Start();
            BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "EUR" });
            // The shared currency list is reloaded from the service, so EUR's RecId is known and
            // offered on the rate screen.
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            int eur = BelteTixMain.currencyList.Single().RecId;
            using (var list = new CurrencyRateList())
            {
                list.Show();
                // Here EndDate (1 May) comes before BeginDate (10 May), and the save brings
                // exactly one message.
                var refused = Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(),
                    d => Fill(d, ("CurrencyId", eur), ("BeginDate", new DateTime(2024, 5, 10)), ("EndDate", new DateTime(2024, 5, 1)), ("Rate", 30m)));
                Assert.Single(refused);
                // With the dates in order the same rate is saved.
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(),
                    d => Fill(d, ("CurrencyId", eur), ("BeginDate", new DateTime(2024, 5, 1)), ("EndDate", new DateTime(2024, 5, 10)), ("Rate", 30m)));
            }
            // Only the ordered entry is stored, with rate 30.
            Assert.Equal(30, BelteTixMain.rClient.GetCurrencyRates(new CurrencyRateFilter()).Single().Rate);
        }

        [Fact]
        public void The_toolbar_lies_above_the_list_which_fills_the_rest_of_the_screen()
        {
            TestSession.Start();
            using (var list = new BankList())
            {
                list.Show();
                // The toolbar is the one visible BarDockControl on the form.
                var toolbar = list.Controls.OfType<DevExpress.XtraBars.BarDockControl>().Single(d => d.Visible);
                Assert.Equal((DockStyle.Top, 0), (toolbar.Dock, toolbar.Top));
                // The grid starts at the toolbar's bottom edge and takes the whole remaining
                // client width and height.
                Assert.Equal(new System.Drawing.Rectangle(0, toolbar.Bottom, list.ClientSize.Width, list.ClientSize.Height - toolbar.Bottom), list.gridControl1.Bounds);
            }
        }
    }
}
