using System;
using System.Collections.Generic;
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
    /// <summary>The reservation card's guest grid and line tools, the card opened as the reservation list's New opens it.</summary>
    public class ReservationEditGuestsTests
    {
        static ReservationEdit OpenNew(ReservationList list)
        {
            Field<BarButtonItem>(list, "barButtonItem1").PerformClick();
            return Application.OpenForms.OfType<ReservationEdit>().Last();
        }

        [Fact]
        public void A_guests_arrival_flight_and_departure_hotel_typed_into_the_guest_grid_are_saved_with_the_reservation()
        {
            TestSession.Start();
            TestSession.Grant("Reservations");
            ReservationListTests.CodeCaptions("Reservations");
            var tui = ReportData.Operator("TUI");
            var hotel = ReportData.Hotel("Sun Beach");
            var flight = new Flight { FlightCode = "XQ 140", BeginDate = new DateTime(2031, 1, 1), EndDate = new DateTime(2031, 12, 31) };
            flight.RecId = BelteTixMain.rClient.UpdateFlight(flight).RecId;
            BelteTixMain.FlightList = new List<Flight> { flight };
            var guest = ReportData.Guest("Ayşe", "Yılmaz");
            guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
            using (var list = new ReservationList())
            {
                list.Show();
                var card = OpenNew(list);
                ReservationEditTests.Enter(card, "dtStyBeg", new DateTime(2031, 6, 1));
                ReservationEditTests.Enter(card, "dtStyEnd", new DateTime(2031, 6, 8));
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem5").PerformClick(), choose =>
                {
                    Field<GridView>(choose, "gridView1").FocusedRowHandle = 0;
                    Field<SimpleButton>(choose, "selectButton").PerformClick();
                });
                var guests = Field<GridView>(card, "gridView4");
                guests.FocusedRowHandle = 0;
                guests.SetRowCellValue(0, guests.Columns.ColumnByName("colSrc1ID"), flight.RecId);
                guests.SetRowCellValue(0, guests.Columns.ColumnByName("colTrg2ID"), hotel.RecId);

                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                ReservationEditTests.Enter(card, "txtVoucher", "V500");
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                var stored = BelteTixMain.rClient.GetReservationByVoucher("V500", tui.RecId);
                var storedGuest = Assert.Single(BelteTixMain.rClient.GetReservationService1(stored.RecId).ReservationCustomers);
                Assert.Equal((flight.RecId, hotel.RecId), (storedGuest.SrcFlightId.Value, storedGuest.TrgHotelId.Value));
                if (!card.IsDisposed) card.Close();
            }
        }

        [Fact]
        public void A_group_entered_in_the_group_guest_wizard_adds_one_guest_per_pax_saved_with_the_reservation()
        {
            TestSession.Start();
            TestSession.Grant("Reservations");
            ReservationListTests.CodeCaptions("Reservations");
            var tui = ReportData.Operator("TUI");
            using (var list = new ReservationList())
            {
                list.Show();
                var card = OpenNew(list);
                ReservationEditTests.Enter(card, "dtStyBeg", new DateTime(2031, 6, 1));
                ReservationEditTests.Enter(card, "dtStyEnd", new DateTime(2031, 6, 8));
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem22").PerformClick(), form =>
                {
                    var wizard = (GroupReservationCustomerWizard)form;
                    wizard.firstNameTextEdit.EditValue = "Grup";
                    wizard.lastNameTextEdit.EditValue = "Schmidt";
                    wizard.paxSpinEdit.EditValue = 3;
                    wizard.arrivalCheckEdit.Checked = true;
                    wizard.okButton.PerformClick();
                });
                Assert.Equal(3, Field<GridView>(card, "gridView4").RowCount);

                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                ReservationEditTests.Enter(card, "txtVoucher", "V600");
                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
                var stored = BelteTixMain.rClient.GetReservationByVoucher("V600", tui.RecId);
                var guests = BelteTixMain.rClient.GetReservationService1(stored.RecId).ReservationCustomers;
                Assert.Equal(3, guests.Count);
                Assert.All(guests, g => Assert.Equal(("Schmidt", (byte?)1, (byte?)0, new DateTime(2031, 6, 8)),
                    (BelteTixMain.rClient.GetCustomer(g.CustomerId.Value).LastName, g.SrcTransfer, g.TrgTransfer, g.TrgTransferDate.Value)));
                if (!card.IsDisposed) card.Close();
            }
        }
    }
}
