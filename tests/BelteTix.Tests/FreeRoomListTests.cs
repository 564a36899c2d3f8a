/*
 * Tests the free room list and its edit screen by clicking their bar items and buttons, then
 * checks what the service stored. NewFreeRoom clicks New, takes the latest FreeRoomEdit among the
 * open forms, fills its editors and saves it inside Dialogs.Answer, which collects the message
 * texts; an empty result means the save showed no message. Controls are reached through Field,
 * imported from ResStopSaleListTests, and through TestSession.Find by field or designer name. The
 * calculation test books reservations with other test classes' helpers before it makes the free
 * room, then keeps the window messages running until the background calculation has stored its
 * result.
 */
using System;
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
    /// <summary>Free rooms as MainForm opens their list: a free room entered on the edit screen the list's
    /// New opens, listed by the dates asked, and given to the hotel's reservations in its dates.</summary>
    public class FreeRoomListTests
    {
        /// <summary>Clicks New on the list and fills the edit screen it opens, then saves; returns the
        /// message boxes the save showed.</summary>
        static System.Collections.Generic.List<string> NewFreeRoom(FreeRoomList list, int? hotelId, int authority, DateTime begin, DateTime end)
        {
            // barButtonItem1 is the list's New item, which opens the edit screen.
            Field<BarButtonItem>(list, "barButtonItem1").PerformClick();
            // Last takes the edit screen opened most recently, in case an earlier one is still
            // open.
            var edit = Application.OpenForms.OfType<FreeRoomEdit>().Last();
            edit.hotelLookUpEdit.EditValue = hotelId;
            edit.authorityLookUpEdit.EditValue = authority;
            edit.beginDateEdit.EditValue = begin;
            edit.endDateEdit.EditValue = end;
            edit.amountCalcEdit.EditValue = 1;
            edit.remarkMemoEdit.Text = "1 free of 20";
            // Each message box the save shows is answered OK and its text collected.
            var shown = Dialogs.Answer(DialogResult.OK, () => edit.saveButton.PerformClick());
            // The edit screen is closed only if the save did not already dispose it, so each call
            // ends with no edit screen open.
            if (!edit.IsDisposed) edit.Close();
            return shown;
        }

        [Fact]
        public void A_free_room_entered_is_stored_and_listed_by_the_dates_asked()
        {
            TestSession.Start();
            // Grant gives the session an authority for FreeRooms; its id is what the edit screen's
            // authority editor takes.
            int authority = TestSession.Grant("FreeRooms");
            var hotel = ReportData.Hotel("Sun Beach");
            using (var list = new FreeRoomList())
            {
                list.Show();
                Assert.Empty(NewFreeRoom(list, hotel.RecId, authority, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)));
                Assert.Empty(NewFreeRoom(list, hotel.RecId, authority, new DateTime(2031, 8, 1), new DateTime(2031, 8, 31)));

                // An empty FreeRoomRequest reads back the stored rooms; sorted by begin date, the
                // June room comes first.
                var stored = BelteTixMain.rClient.GetFreeRooms(new FreeRoomRequest()).OrderBy(f => f.BeginDate).ToList();
                Assert.Equal(2, stored.Count);
                Assert.Equal(hotel.RecId, stored[0].HotelId);
                Assert.Equal("1 free of 20", stored[0].Remark);
                // The save stamps RecordUser with the session's admin code.
                Assert.Equal(TestSession.AdminCode, stored[0].RecordUser);

                // The list's range, begin in BBdateEdit2 and end in BBEdateEdit1, starts in July.
                // After simpleButton1 reruns the query, only the August room falls inside it.
                Field<DateEdit>(list, "BBdateEdit2").EditValue = new DateTime(2031, 7, 1);
                Field<DateEdit>(list, "BBEdateEdit1").EditValue = new DateTime(2031, 12, 31);
                TestSession.Find<SimpleButton>(list, "simpleButton1").PerformClick();
                var view = Field<GridView>(list, "gridView1");
                Assert.Equal(1, view.RowCount);
                Assert.Equal(new DateTime(2031, 8, 1), ((FreeRoomInfo)view.GetRow(0)).BeginDate);
            }
        }

        [Fact]
        public void A_free_room_without_a_hotel_or_with_its_dates_reversed_is_refused()
        {
            TestSession.Start();
            int authority = TestSession.Grant("FreeRooms");
            var hotel = ReportData.Hotel("Sun Beach");
            using (var list = new FreeRoomList())
            {
                list.Show();
                // A begin after the end gives exactly the date message, and no hotel gives exactly
                // the hotel message; neither save stores anything.
                Assert.Equal(new[] { "Başlangıc Tarihi Bitiş Tarihinden büyük olamaz" }, NewFreeRoom(list, hotel.RecId, authority, new DateTime(2031, 6, 30), new DateTime(2031, 6, 1)));
                Assert.Equal(new[] { "Otel seçiniz" }, NewFreeRoom(list, null, authority, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30)));
                Assert.Empty(BelteTixMain.rClient.GetFreeRooms(new FreeRoomRequest()));
            }
        }

        [Fact]
        public void Calculating_a_free_room_gives_it_to_the_hotels_reservations_in_its_dates_shown_with_their_margin()
        {
            var hotel = ReservationDetailEditTests.SunsetContracts(new Currency { CurencyCode = "EUR", CurrencyName = "Euro" }).Hotel;
            int authority = TestSession.Grant("FreeRooms");
            var op = ReportData.Operator("TUI");
            using (var booking = new ReservationList())
            {
                booking.Show();
                // V1 is booked through the reservation list as a DBL room for 2 guests. V2, made
                // at 320, starts in September, outside the July free room.
                ReservationDetailEditTests.BookSunset(booking, op, "V1", "DBL", 2);
            }
            ReportData.Reservation(op, hotel, "V2", new DateTime(2031, 9, 5), 7, 2);
            using (var list = new FreeRoomList())
            {
                list.Show();
                NewFreeRoom(list, hotel.RecId, authority, new DateTime(2031, 7, 1), new DateTime(2031, 7, 31));
                var view = Field<GridView>(list, "gridView1");
                // The new free room is the list's only row, and it is selected so the calculation
                // item works on it.
                view.SelectRow(0);

                var freeRoom = (FreeRoomInfo)view.GetRow(0);
                System.Collections.Generic.List<ReservationDetailInfo> Given() => BelteTixMain.rClient.GetReservationDetailbyFreeRoom(new FreeRoomReservationRequest { FreeRoomId = freeRoom.RecId });
                // the sale calculation item; it calculates in the background
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem5").PerformClick()));
                // Window messages keep running until the service reports a reservation given to
                // the free room and the list's cursor is back to default.
                TestSession.Pump(() => Given().Any() && list.Cursor == Cursors.Default);

                // Only V1 gets the free room; V2 lies outside its dates.
                Assert.Equal(new int?[] { BelteTixMain.rClient.GetReservationByVoucher("V1", op.RecId).RecId }, Given().Select(d => d.ReservationId).ToArray());
                // The calculation opened no ResCalcErros form.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is ResCalcErros);
                // the reservations tab: the stay booked on the card with its margin in its sale currency
                Field<DevExpress.XtraLayout.TabbedControlGroup>(list, "tabbedControlGroup1").SelectedTabPageIndex = 1;
                // The cells are compared as displayed text, so the decimal comma comes from the
                // display format in use.
                Assert.Equal(new[] { "140,00", "EUR", "AI", "EUR" }, GridUser.Shown(Field<GridView>(list, "gridView4"), 0, "Fark", "Fark Doviz", "Pansiyon", "Satış Döviz"));
            }
        }
        [Fact]
        public void A_listed_free_room_is_changed_on_its_edit_screen_and_another_cancelled()
        {
            TestSession.Start();
            int authority = TestSession.Grant("FreeRooms");
            var hotel = ReportData.Hotel("Sun Beach");
            using (var list = new FreeRoomList())
            {
                list.Show();
                NewFreeRoom(list, hotel.RecId, authority, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30));
                NewFreeRoom(list, hotel.RecId, authority, new DateTime(2031, 8, 1), new DateTime(2031, 8, 31));
                var view = Field<GridView>(list, "gridView1");
                // Row index of the room beginning in June; Single fails unless exactly one row
                // matches.
                int june = Enumerable.Range(0, view.RowCount).Single(i => ((FreeRoomInfo)view.GetRow(i)).BeginDate.Value.Month == 6);

                view.FocusedRowHandle = june;
                // barButtonItem2 opens the focused row's edit screen, which shows the stored end
                // date.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem2").PerformClick()));
                var edit = Application.OpenForms.OfType<FreeRoomEdit>().Single();
                Assert.Equal(new DateTime(2031, 6, 30), edit.endDateEdit.EditValue);
                edit.endDateEdit.EditValue = new DateTime(2031, 6, 20);
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => edit.saveButton.PerformClick()));
                if (!edit.IsDisposed) edit.Close();

                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => ((FreeRoomInfo)view.GetRow(i)).BeginDate.Value.Month == 8);
                // barButtonItem3 cancels the focused August room; its confirmation, answered Yes,
                // is the only message shown.
                Assert.Equal(new[] { "İptali Onaylıyor Musunuz?" }, Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "barButtonItem3").PerformClick()));
            }
            // After the cancel only the June room is returned, with its end date moved from the
            // 30th to the 20th.
            var stored = BelteTixMain.rClient.GetFreeRooms(new FreeRoomRequest()).Single();
            Assert.Equal(new DateTime(2031, 6, 20), stored.EndDate);
        }
    }
}
