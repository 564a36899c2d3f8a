/*
 * Covers the guest panel of the transfer operation screen for TransferOperationListTests.
 * OnlyArriving stores a transfer-only booking whose single guest arrives on Day with optional
 * extra services, Service stores the service types those refer to, and Type and Phone edit a named
 * guest's cell on the panel's grid and answer the message texts. Each test edits through a screen
 * from Open, disposes it, and then checks the stored guest through the rClient service or by
 * opening a new screen. The CIP tests post to a CipService whose Posted list records each request,
 * and the last tests open the booking card and the change log from the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>The transfer operation's guest panel: a guest's phone number and transfer remark changed there and stored on the guest (of a
    /// reservation or of a transfer-only booking, as its transfer row says), a transfer-only guest's CIP service sent and its booking opened.</summary>
    public partial class TransferOperationListTests
    {
        /// <summary>
        /// Stores a service type with SType 4 under the code and answers its id, for use as an
        /// extra service of a transfer-only guest.
        /// </summary>
        static int Service(string code) => (int)BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = code, SType = 4 }).RecId;

        /// <summary>A transfer-only booking whose guest arrives on the day with the transfer service and has the extra services
        /// (side, service type); answers the booking's id.</summary>
        static int OnlyArriving(string voucher, string name, params (int side, int service)[] services)
        {
            // ArrDep of each extra service is the side passed in: the tests give 0 for an arrival
            // service and 1 for a departure one.
            var guest = new OnlyTransferCustomer { Customer = new Customer { FirstName = name, LastName = "Test", Titler = "Mr" }, ArrTransfer = 1, ArrTransferDate = Day,
                OnlyTransferExtraServices = services.Select(s => new OnlyTransferExtraService { ArrDep = s.side, ServiceTypeId = s.service }).ToList() };
            return (int)BelteTixMain.rClient.UpdateOnlyTransfer(new OnlyTransfer { Voucher = voucher, OperatorId = ReportData.Operator("Tui").RecId, BeginDate = Day, EndDate = Day.AddDays(7),
                OnlyTransferCustomers = new List<OnlyTransferCustomer> { guest } }).RecId;
        }

        /// <summary>Types the value into the named guest's cell of the field on the guest panel; the texts of the message boxes.</summary>
        static List<string> Type(GridView guests, string name, string field, object value)
            => Dialogs.Answer(DialogResult.OK, () => guests.SetRowCellValue(Enumerable.Range(0, guests.RowCount).Single(i => ((TransferCustomers)guests.GetRow(i)).FirstName == name), field, value));

        /// <summary>
        /// The number is typed as an int; on a transfer-only guest it is stored as the text of that
        /// number, as the first test checks.
        /// </summary>
        static List<string> Phone(GridView guests, string name, int number) => Type(guests, name, "PhoneNumber", number);

        /// <summary>
        /// Every booking here has one guest, so Single reads that guest back from the stored
        /// booking.
        /// </summary>
        static OnlyTransferCustomer OnlyGuest(int booking) => BelteTixMain.rClient.GetOnlyTransferService1(booking).OnlyTransferCustomers.Single();

        [Fact]
        public void A_phone_number_typed_on_the_guest_panel_is_stored_on_the_guest_and_shown_when_the_panel_is_opened_again()
        {
            Start();
            int booking = OnlyArriving("OT1", "Nur");
            // The screen is disposed right after typing, so the phone must already be stored when
            // the cell value is set.
            using (var screen = Open())
                Assert.Empty(Phone(Guests(screen, false, "Nur"), "Nur", 5551234));
            // The transfer-only guest's customer holds the phone as text.
            Assert.Equal("5551234", OnlyGuest(booking).Customer.Phone);
            // A new screen reads the guest back and the panel shows the number as an int.
            using (var screen = Open())
                Assert.Equal(5551234, ((TransferCustomers)Guests(screen, false, "Nur").GetRow(0)).PhoneNumber);
        }

        [Fact]
        public void A_phone_number_goes_to_the_guest_of_the_rows_kind_and_stays_when_its_booking_is_saved_and_a_guest_no_longer_stored_is_refused()
        {
            Start();
            Arriving(Flight("XQ100"), "Ada");
            int booking = OnlyArriving("OT1", "Nur");
            // The reservation guest's Sira equals the transfer-only guest's id, so the number
            // alone cannot tell them apart and the row's kind must decide which guest is updated.
            var ada = Stored().SelectMany(t => t.CustomerDetail).Single(c => c.FirstName == "Ada");
            Assert.Equal(ada.Sira, OnlyGuest(booking).RecId);
            using (var screen = Open())
                Assert.Empty(Phone(Guests(screen, false, "Ada"), "Ada", 5550001));
            // Only the reservation customer got the number; the transfer-only guest's phone stays
            // null.
            Assert.Equal(("5550001", null), (BelteTixMain.rClient.GetCustomer(ada.CustomerId.Value).Phone, OnlyGuest(booking).Customer.Phone));
            // Saving the reservation unchanged must keep the phone on its transfer line, while the
            // transfer-only guest still shows 0.
            BelteTixMain.rClient.UpdateReservation(BelteTixMain.rClient.GetReservationService1(ada.ReservationId));
            Assert.Equal(new[] { ("Ada", 5550001), ("Nur", 0) }, Stored().SelectMany(t => t.CustomerDetail).Select(c => (c.FirstName, c.PhoneNumber)).OrderBy(c => c));
            using (var screen = Open())
            {
                // The panel is filled before the booking is deleted, so the later edit targets a
                // guest that no longer exists and is refused with a message.
                var guests = Guests(screen, false, "Nur");
                BelteTixMain.rClient.DeleteOnlyTransfer(booking);
                Assert.Equal(new[] { "Müşteri bulunamadı" }, Phone(guests, "Nur", 5550002));
            }
        }

        [Fact]
        public void A_transfer_remark_typed_on_the_guest_panel_is_stored_on_the_guests_line_of_a_reservation_or_transfer_only_row_and_shown_again_after_its_booking_is_saved()
        {
            Start();
            int reservation = Arriving(Flight("XQ100"), "Ada").CustomerDetail.Single().ReservationId;
            int booking = OnlyArriving("OT1", "Nur");
            // One pass for each kind of row: a reservation guest and a transfer-only guest.
            foreach (var (name, remark) in new[] { ("Ada", "Wheelchair"), ("Nur", "Late flight") })
            {
                using (var screen = Open())
                    Assert.Empty(Type(Guests(screen, false, name), name, "TransferRemark", remark));
                // Both bookings are saved again between the edit and the check, so the remark must
                // survive a save of either booking.
                BelteTixMain.rClient.UpdateReservation(BelteTixMain.rClient.GetReservationService1(reservation));
                BelteTixMain.rClient.UpdateOnlyTransfer(BelteTixMain.rClient.GetOnlyTransferService1(booking));
                using (var screen = Open())
                    Assert.Equal(remark, ((TransferCustomers)Guests(screen, false, name).GetRow(0)).TransferRemark);
            }
        }

        [Fact]
        public void A_transfer_only_guests_cip_service_is_booked_at_the_cip_service_and_the_guest_is_stored_as_sent()
        {
            Start();
            // Side 0 with the terminal arrival service gives the guest an arrival CIP service.
            OnlyArriving("OT1", "Nur", (0, Service("C.I.P. TERM ARR")));
            var row = Stored().Single();
            // CipService records each request it receives in Posted, and CipUser is given its Url
            // before the screen opens.
            using (var cip = new CipService(true))
            {
                CipUser(cip.Url);
                using (var screen = Open())
                    SendCip(screen);
                var body = Assert.Single(cip.Posted).body;
                // The request carries the arrival direction, the CIPTerminal type, the voucher as
                // reference and the guest's full name as its one passenger.
                Assert.Equal(("Arrival", "CIPTerminal", "OT1", "Nur Test"), ((string)body["Direction"], (string)body["ServiceType"], (string)body["ReferenceNo"], (string)Assert.Single(body["Passengers"])["Name"]));
            }
            // After the send the transfer-only guest is stored with CIPSend set.
            Assert.True(BelteTixMain.rClient.GetOnlyTransferCustomers(row.RecId, 0).Single().CIPSend);
        }

        [Fact]
        public void A_transfer_only_guests_arrival_takes_only_its_arrival_services_and_a_guest_once_sent_is_not_sent_again_after_its_booking_is_saved()
        {
            Start();
            // One arrival service and one departure service; the arrival send may post only the
            // first.
            int booking = OnlyArriving("OT1", "Nur", (0, Service("C.I.P. TERM ARR")), (1, Service("LOUNGE USE DEPARTURE")));
            using (var cip = new CipService(true))
            {
                CipUser(cip.Url);
                using (var screen = Open())
                    Assert.Equal(new[] { "Devam edilsin mi?" }, SendCip(screen));
                // Saving the booking again must not clear the sent mark, so the second send asks
                // nothing and posts nothing.
                BelteTixMain.rClient.UpdateOnlyTransfer(BelteTixMain.rClient.GetOnlyTransferService1(booking));
                using (var screen = Open())
                    Assert.Empty(SendCip(screen));
                // Single shows one request in all, for the arrival service.
                Assert.Equal("CIPTerminal", (string)Assert.Single(cip.Posted).body["ServiceType"]);
            }
        }

        [Fact]
        public void A_transfer_only_guests_booking_opens_on_its_card_from_the_guest_panel_but_not_without_the_right_to_see_transfer_only_bookings()
        {
            Start();
            OnlyArriving("OT1", "Nur");
            using (var screen = Open())
            {
                Guests(screen, false, "Nur");
                var open = Field<BarButtonItem>(screen, "barButtonItem28");
                // The session user's right to see transfer-only bookings is switched off and back
                // on in memory, without storing it.
                var right = BelteTixMain.bizimUser.UserFormRights.Single(r => r.FormName == "OnlyTransferList");
                right.Allowed = 0;
                // Without the right the item shows only the refusal message.
                Assert.Equal(new[] { "Only Transfer Görüntüleme Yetkiniz Yoktur" }, Dialogs.Answer(DialogResult.OK, () => open.PerformClick()));
                right.Allowed = 1;
                ReservationListTests.CodeCaptions("OnlyTransferList");
                open.PerformClick();
                // With the right back the booking's card opens, found among the open forms with
                // its voucher shown, and is disposed after the check.
                using (var card = Application.OpenForms.OfType<OnlyTransferEdit>().Single())
                    Assert.Equal("OT1", Field<TextEdit>(card, "txtVoucher").Text);
            }
        }
        [Fact]
        public void A_transfer_only_guests_log_shows_the_changes_of_its_booking()
        {
            Start();
            int booking = OnlyArriving("OT1", "Nur");
            var stored = BelteTixMain.rClient.GetOnlyTransferService1(booking);
            // Changing the end date and saving should leave a log entry for EndDate on the
            // booking.
            stored.EndDate = Day.AddDays(9);
            BelteTixMain.rClient.UpdateOnlyTransfer(stored);
            var changes = new List<AgencyLog>();
            using (var screen = Open())
            {
                Guests(screen, false, "Nur");
                // The log form is handled in the callback: its grid rows are copied out, then it
                // is closed.
                Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton8").PerformClick(), log =>
                {
                    changes.AddRange((List<AgencyLog>)Field<DevExpress.XtraGrid.GridControl>(log, "gridControl1").DataSource);
                    log.Close();
                });
            }
            Assert.Contains(changes, c => c.FieldName == "EndDate" && c.MasterId == booking);
        }
    }
}
