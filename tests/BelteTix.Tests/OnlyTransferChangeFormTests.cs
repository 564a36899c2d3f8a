/*
 * Checks the screen that changes transfer-only bookings in bulk, against a fresh store that Setup
 * fills with two operators, two hotels, service types and three bookings. Each test opens the form
 * and runs Search, which fills the operator and arrival-day filters and clicks the filter button.
 * It then changes the found guests through the update editors and Update. Listed reads the grid to
 * show who was found, and the asserts read the bookings back through BelteTixMain.rClient, so they
 * see what was stored and not what the screen holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Transport.TransportForms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The transfer-only change (OnlyTransferChangeForm) as the main window opens it: the guests of
    /// transfer-only bookings found by operator, voucher, names and days, and their transfers changed at once
    /// (a point, a transfer type, a day, the booking locked); a guest already on a vehicle keeps its leg.</summary>
    public class OnlyTransferChangeFormTests
    {
        /// <summary>
        /// Arrival day of First and Second; Later arrives 25 days after it, so a search on OPA from
        /// Day to Day finds only First's two guests.
        /// </summary>
        static readonly DateTime Day = new DateTime(2025, 7, 7);

        /// <summary>
        /// Holds the records Setup made; each is read back from the service, so its RecId is set.
        /// </summary>
        sealed class Data
        {
            public Operator Opa, Opb;
            public Hotel Sea, Sun;
            public ServiceType Shuttle, Vip;
            public OnlyTransfer First, Second, Later;
        }

        /// <summary>
        /// Every test calls this first, and TestSession.Start runs before any record is written.
        /// </summary>
        static Data Setup()
        {
            TestSession.Start();
            var d = new Data();
            foreach (var code in new[] { "OPA", "OPB" }) BelteTixMain.rClient.UpdateOperator(new Operator { Code = code, OperatorCode = code });
            // Reloaded after the inserts so the screen's operator lookup and the Single calls
            // below see both new operators with their RecIds.
            BelteTixMain.operatorList = BelteTixMain.rClient.GetOperatorlist();
            d.Opa = BelteTixMain.operatorList.Single(o => o.Code == "OPA");
            d.Opb = BelteTixMain.operatorList.Single(o => o.Code == "OPB");
            (d.Sea, d.Sun) = (ReportData.Hotel("Sea Hotel"), ReportData.Hotel("Sun Hotel"));
            // SHT and VIP are of SType 1, the kind the guests' transfer legs use; BEBE is stored
            // with SType 4.
            BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "SHT", Remark = "Shuttle", SType = 1 });
            BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "VIP", Remark = "Vip", SType = 1 });
            BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "BEBE", Remark = "Bebek koltuğu", SType = 4 });
            // Reloaded for the same reason as the operator list, so the screen and the lookups
            // below find the new types.
            BelteTixMain.ServiceType = BelteTixMain.rClient.GetServiceTypeList();
            d.Shuttle = BelteTixMain.ServiceType.Single(t => t.Code == "SHT");
            d.Vip = BelteTixMain.ServiceType.Single(t => t.Code == "VIP");
            // First: two guests of OPA on Day; Second: one guest of OPB on Day; Later: one guest
            // of OPA on Day + 25.
            d.First = Booking("V100", d.Opa, Day, d, "Ayşe Yılmaz", "Mehmet Kaya");
            d.Second = Booking("V200", d.Opb, Day, d, "Can Demir");
            d.Later = Booking("V300", d.Opa, Day.AddDays(25), d, "Ali Veli");
            return d;
        }

        /// <summary>
        /// Every guest arrives on the arrival day at the hotel Sea with Shuttle and leaves seven
        /// days later from Sea with Shuttle. A name is split at its first space, so "Ayşe Yılmaz"
        /// gives FirstName "Ayşe" and LastName "Yılmaz"; a name without a space would throw at [1].
        /// </summary>
        static OnlyTransfer Booking(string voucher, Operator op, DateTime arrival, Data d, params string[] guests)
        {
            var booking = new OnlyTransfer
            {
                Voucher = voucher, OperatorId = op.RecId, BeginDate = arrival, EndDate = arrival.AddDays(7),
                OnlyTransferCustomers = guests.Select(g => new OnlyTransferCustomer
                {
                    Customer = new Customer { FirstName = g.Split(' ')[0], LastName = g.Split(' ')[1] },
                    ArrTransfer = 1, ArrTransferDate = arrival, ArrToHotelId = d.Sea.RecId, ArrTransferType = d.Shuttle.RecId,
                    DepTransfer = 1, DepTransferDate = arrival.AddDays(7), DepFromHotelId = d.Sea.RecId, DepTransferType = d.Shuttle.RecId,
                }).ToList(),
            };
            // The booking is stored, then read back by its new RecId so the guests carry their
            // stored RecIds, which Listed and the asserts compare.
            booking.RecId = BelteTixMain.rClient.UpdateOnlyTransfer(booking).RecId;
            return BelteTixMain.rClient.GetOnlyTransferService1(booking.RecId);
        }

        /// <summary>
        /// Reads again on every call, so an assert after an update sees the stored guests.
        /// </summary>
        static List<OnlyTransferCustomer> Guests(OnlyTransfer booking) => BelteTixMain.rClient.GetOnlyTransferService1(booking.RecId).OnlyTransferCustomers;

        static OnlyTransferChangeForm Open()
        {
            // Show raises the form's Load before any filter is set.
            var screen = new OnlyTransferChangeForm();
            screen.Show();
            return screen;
        }

        /// <summary>Fills the filter with the operator and the arrival days and clicks the search; answers the
        /// messages shown.</summary>
        static List<string> Search(OnlyTransferChangeForm screen, Operator op, DateTime? begin, DateTime? end)
        {
            // A null operator or null dates clear that filter; Search(screen, null, null, null)
            // relies on this to search by voucher or name alone.
            ReportScreen.Field<SearchLookUpEdit>(screen, "searchLookUpEditOperator").EditValue = op?.RecId;
            ReportScreen.Field<DateEdit>(screen, "dtChckinBgn").EditValue = begin;
            ReportScreen.Field<DateEdit>(screen, "dtChckinEnd").EditValue = end;
            // Each message box is answered OK and its text returned; an empty list means the
            // search showed no message.
            return Dialogs.Answer(DialogResult.OK, () => ReportScreen.Field<SimpleButton>(screen, "simpleButtonFilter").PerformClick());
        }

        static List<int> Listed(OnlyTransferChangeForm screen)
        {
            var view = ReportScreen.Field<GridView>(screen, "gridView1");
            // Row handles 0 to RowCount - 1 in the view's order, each row cast to the screen's row
            // type and reduced to its RecId.
            return Enumerable.Range(0, view.RowCount).Select(h => ((OnlyTransferChangeCustomer)view.GetRow(h)).RecId).ToList();
        }

        /// <summary>Picks the hotel as the new arrival drop-off, as the user does in its drop-down: the hotel
        /// kind on the radio group, the hotel's row, then the drop-down's button.</summary>
        static void PickArrivalHotel(OnlyTransferChangeForm screen, Hotel hotel)
        {
            // Index 1 turns the arrival picker to hotels before its drop-down is opened.
            ReportScreen.Field<RadioGroup>(screen, "radioGroupUpdateArrTo").SelectedIndex = 1;
            ReportScreen.Field<PopupContainerEdit>(screen, "popupContainerEditUpdateArrTo").ShowPopup();
            var view = ReportScreen.Field<GridView>(screen, "gridViewUpdateArrTo");
            // GridUser.Row gives the handle of the row whose RecId is the hotel's, and focusing it
            // makes it the pick.
            view.FocusedRowHandle = GridUser.Row(view.GridControl, "RecId", hotel.RecId);
            ReportScreen.Field<SimpleButton>(screen, "BtnUpdateArrTo").PerformClick();
        }

        /// <summary>
        /// Yes answers the screen's confirmation, so the update goes on; the texts of all boxes
        /// shown are returned.
        /// </summary>
        static List<string> Update(OnlyTransferChangeForm screen)
            => Dialogs.Answer(DialogResult.Yes, () => ReportScreen.Field<SimpleButton>(screen, "simpleButtonUpdate").PerformClick());

        [Fact]
        public void The_found_guests_get_the_new_drop_off_hotel_and_transfer_type_and_their_booking_is_locked()
        {
            var d = Setup();
            using (var screen = Open())
            {
                Assert.Empty(Search(screen, d.Opa, Day, Day));
                // Only First is both OPA and on Day, so exactly its two guests are listed.
                Assert.Equal(Guests(d.First).Select(g => g.RecId), Listed(screen));

                PickArrivalHotel(screen, d.Sun);
                // The drop-down now shows "SUN" for the hotel picked.
                Assert.Equal("SUN", ReportScreen.Field<PopupContainerEdit>(screen, "popupContainerEditUpdateArrTo").EditValue);
                ReportScreen.Field<SearchLookUpEdit>(screen, "searchLookUpEditUpdateFromTrType").EditValue = d.Vip.RecId;
                ReportScreen.Field<CheckEdit>(screen, "checkEditLock").Checked = true;
                // One confirmation, then the completion message.
                Assert.Equal(new[] { "Kayıtlar güncellensin mi?", "İşlem Tamamlandı" }, Update(screen));
            }
            // Only the arrival leg changes, to Sun and Vip; the departure hotel, the departure
            // type and the arrival day keep Setup's values.
            Assert.All(Guests(d.First), g => Assert.Equal((d.Sun.RecId, d.Vip.RecId, d.Sea.RecId, d.Shuttle.RecId, Day), (g.ArrToHotelId.GetValueOrDefault(), g.ArrTransferType.GetValueOrDefault(), g.DepFromHotelId.GetValueOrDefault(), g.DepTransferType.GetValueOrDefault(), g.ArrTransferDate.GetValueOrDefault())));
            Assert.True(BelteTixMain.rClient.GetOnlyTransferService1(d.First.RecId).Lock);
            // Second (other operator) and Later (other day) were not found, so they keep Sea and
            // Shuttle, and Second stays unlocked.
            Assert.All(Guests(d.Second).Concat(Guests(d.Later)), g => Assert.Equal((d.Sea.RecId, d.Shuttle.RecId), (g.ArrToHotelId.GetValueOrDefault(), g.ArrTransferType.GetValueOrDefault())));
            Assert.False(BelteTixMain.rClient.GetOnlyTransferService1(d.Second.RecId).Lock);
        }

        [Fact]
        public void A_drop_off_hotel_picked_after_the_departure_picker_turned_to_regions_is_taken_from_the_hotels()
        {
            var d = Setup();
            using (var screen = Open())
            {
                Search(screen, d.Opa, Day, Day);
                ReportScreen.Field<RadioGroup>(screen, "radioGroupUpdateArrTo").SelectedIndex = 1;
                // Index 2 turns the departure picker away from hotels before the arrival hotel is
                // picked; the arrival drop-down must still list and store hotels.
                ReportScreen.Field<RadioGroup>(screen, "radioGroupUpdateDepTo").SelectedIndex = 2;
                PickArrivalHotel(screen, d.Sun);
                Assert.Equal("SUN", ReportScreen.Field<PopupContainerEdit>(screen, "popupContainerEditUpdateArrTo").EditValue);
                Update(screen);
            }
            Assert.All(Guests(d.First), g => Assert.Equal(d.Sun.RecId, g.ArrToHotelId.GetValueOrDefault()));
        }

        [Fact]
        public void The_found_guests_are_listed_in_the_window_with_their_names_voucher_transfer_types_and_points()
        {
            var d = Setup();
            using (var screen = Open())
            {
                Search(screen, d.Opa, Day, Day);
                var view = ReportScreen.Field<GridView>(screen, "gridView1");
                var grid = view.GridControl;
                // The grid must be visible and lie entirely inside the form's client area, once
                // both are mapped to screen coordinates.
                Assert.True(grid.Visible && screen.ClientRectangle.Contains(screen.RectangleToClient(grid.RectangleToScreen(grid.ClientRectangle))));
                // Every column's FieldName must be a property of OnlyTransferChangeCustomer.
                Assert.All(view.Columns, c => Assert.NotNull(typeof(OnlyTransferChangeCustomer).GetProperty(c.FieldName)));
                // Joins one column's cells with commas in row order, e.g. "Ayşe,Mehmet".
                string Cells(string field) => string.Join(",", Enumerable.Range(0, view.RowCount).Select(h => view.GetRowCellValue(h, field)));
                Assert.Equal(("Ayşe,Mehmet", "Yılmaz,Kaya", "V100,V100"), (Cells("FirstName"), Cells("LastName"), Cells("Voucher")));
                Assert.Equal(("SHT,SHT", "Sea Hotel,Sea Hotel", "Sea Hotel,Sea Hotel"), (Cells("ArrServiceType"), Cells("ArrTo"), Cells("DepFrom")));
            }
        }

        [Fact]
        public void Guests_are_found_by_voucher_and_name_and_a_search_needs_a_day_a_voucher_or_a_name()
        {
            var d = Setup();
            using (var screen = Open())
            {
                // An operator alone, with no day, voucher or name, is refused with a message.
                Assert.Equal(new[] { "Filtre seçmediniz!" }, Search(screen, d.Opa, null, null));
                // One voucher per line; V200 (OPB) and V300 (Day + 25) are found with no operator
                // or day filter.
                ReportScreen.Field<MemoEdit>(screen, "VouchertextEdit1").Text = "V200\r\nV300";
                Assert.Empty(Search(screen, null, null, null));
                Assert.Equal(Guests(d.Second).Concat(Guests(d.Later)).Select(g => g.RecId), Listed(screen));
                ReportScreen.Field<MemoEdit>(screen, "VouchertextEdit1").Text = "";
                // The lower-case "kaya" still finds Mehmet Kaya, so the last-name match ignores
                // case.
                ReportScreen.Field<TextEdit>(screen, "txtLastname").Text = "kaya";
                Assert.Empty(Search(screen, null, null, null));
                Assert.Equal(new[] { Guests(d.First).Single(g => g.Customer.LastName == "Kaya").RecId }, Listed(screen));
            }
        }

        [Fact]
        public void An_update_needs_a_field_and_a_return_after_the_arrival_and_a_guest_on_a_vehicle_keeps_its_leg()
        {
            var d = Setup();
            // Mehmet's arrival is already on a vehicle job
            var mehmet = Guests(d.First).Single(g => g.Customer.FirstName == "Mehmet");
            // A vehicle job on Day; setting its id as Mehmet's ArrOperationId puts his arrival on
            // a vehicle.
            var operation = new TransferInfo { TourVehicleId = BelteTixMain.rClient.UpdateTourVehicle(new TourVehicle()).RecId, FlightDate = Day };
            mehmet.ArrOperationId = BelteTixMain.rClient.UpdateTransferInfo(operation).RecId;
            var booking = BelteTixMain.rClient.GetOnlyTransferService1(d.First.RecId);
            // Both guests are stored back, Mehmet with his new ArrOperationId.
            booking.OnlyTransferCustomers = new List<OnlyTransferCustomer> { mehmet, Guests(d.First).Single(g => g.RecId != mehmet.RecId) };
            BelteTixMain.rClient.UpdateOnlyTransfer(booking);
            // One second early, so LastExport takes only workbooks written from here on.
            var started = DateTime.Now.AddSeconds(-1);
            using (var screen = Open())
            {
                Search(screen, d.Opa, Day, Day);
                // With no update field filled in, the update is refused.
                Assert.Equal(new[] { "güncellenecek alan seçimi yapmadınız!" }, Update(screen));

                ReportScreen.Field<DateEdit>(screen, "dateEditUpdateArrDate").DateTime = Day.AddDays(1);
                ReportScreen.Field<DateEdit>(screen, "dateEditUpdateDepDate").DateTime = Day;
                // A return day before the arrival day is refused.
                Assert.Equal(new[] { "Dönüş tarihi geliş tarihinden küçük olamaz!" }, Update(screen));

                // Both dates are cleared, so the next update changes only the arrival hotel.
                ReportScreen.Field<DateEdit>(screen, "dateEditUpdateArrDate").EditValue = null;
                ReportScreen.Field<DateEdit>(screen, "dateEditUpdateDepDate").EditValue = null;
                PickArrivalHotel(screen, d.Sun);
                // the refused guest is written out with its reason (no program opens the sheet here: the screen says so)
                Update(screen);
            }
            // Only Mehmet keeps Sea; his booking mate moves to Sun.
            Assert.Equal(new[] { (mehmet.RecId, d.Sea.RecId) }, Guests(d.First).Where(g => g.ArrToHotelId != d.Sun.RecId).Select(g => (g.RecId, g.ArrToHotelId.GetValueOrDefault())));
            var refused = OperationControlEditTests.LastExport("xls", started).Single();
            // The refused guest's line gives his RecId and the reason for refusing him.
            Assert.Equal((mehmet.RecId.ToString(), "Araç Ataması yapılmış"), (refused["RecId"], refused["ErrorRemark"]));
        }

        [Fact]
        public void Guests_taken_off_the_found_list_keep_their_transfer_while_the_others_are_changed()
        {
            var d = Setup();
            var ayse = Guests(d.First).Single(g => g.Customer.FirstName == "Ayşe");
            using (var screen = Open())
            {
                Search(screen, d.Opa, Day, Day);
                var view = ReportScreen.Field<GridView>(screen, "gridView1");
                // The selection is cleared so that only Ayşe's row is selected.
                view.ClearSelection();
                view.SelectRow(GridUser.Row(view.GridControl, "RecId", ayse.RecId));
                // barButtonItem64 drops the selected rows from the found list once its question is
                // answered Yes.
                Assert.Equal(new[] { "Seçili satırlar silinsin mi?" }, Dialogs.Answer(DialogResult.Yes, () => ReportScreen.Click(screen, "barButtonItem64")));
                Assert.Equal(Guests(d.First).Where(g => g.RecId != ayse.RecId).Select(g => g.RecId), Listed(screen));
                PickArrivalHotel(screen, d.Sun);
                Update(screen);
            }
            // Ordered by first name: Ayşe, taken off the list, keeps Sea, while Mehmet moves to
            // Sun.
            Assert.Equal(new[] { ("Ayşe", d.Sea.RecId), ("Mehmet", d.Sun.RecId) }, Guests(d.First).Select(g => (g.Customer.FirstName, g.ArrToHotelId.GetValueOrDefault())).OrderBy(g => g.Item1));
        }

        [Fact]
        public void The_found_guests_are_exported_to_a_workbook_a_line_each()
        {
            var d = Setup();
            using (var screen = Open())
            {
                Search(screen, d.Opa, Day, Day);
                // Taken after the search, so only the export below counts.
                var started = DateTime.Now.AddSeconds(-1);
                Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "barButtonItem63"));
                var lines = OperationControlEditTests.LastExport("xls", started);
                // The "No" column holds each found guest's RecId, one line per guest in grid
                // order.
                Assert.Equal(Guests(d.First).Select(g => g.RecId.ToString()), lines.Select(l => l["No"]));
            }
        }
    }
}
