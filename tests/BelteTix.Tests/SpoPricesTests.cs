/*
 * Drives a special offer's room-type price screen from the offer editor, then reads back through
 * the Web API client what was stored. SpoEditTests.NewSpo fills in the offer's name and its May 1
 * to June 30 dates and adds a room. Its then step focuses the first room row and clicks the button
 * that opens SpoPrices. Each further form shown goes to the onOther handler, which fills in
 * SpoPrices and, once SpoPricesEdit opens, the period's price. The period is captured from the
 * screen so its stored prices can be fetched afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The prices of a special offer's room type (SpoPrices) as the offer's screen opens it for
    /// the focused room type: the room's largest pax counts saved, and a period's price per pax mix
    /// entered in the period prices dialog and stored with the period.</summary>
    public class SpoPricesTests
    {
        [Fact]
        public void A_room_types_pax_counts_and_a_periods_prices_entered_are_stored()
        {
            var s = SpoEditTests.Store();
            PacketPeriod period = null;

            SpoEditTests.NewSpo(edit =>
            {
                Enter(edit, "textEdit2", "Erken yaz");
                Enter(edit, "dateEdit4", new DateTime(2025, 5, 1));
                Enter(edit, "dateEdit5", new DateTime(2025, 6, 30));
            }, addRoom: true, then: edit =>
            {
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(edit, "gridView5").FocusedRowHandle = 0;
                Field<SimpleButton>(edit, "simpleButton2").PerformClick();
            }, onOther: form =>
            {
                if (form is SpoPricesEdit pricesEdit)
                {
                    // The dialog lists a single pax-mix row here; its price of 180 is the one
                    // asserted on the stored period.
                    pricesEdit.Rows.Single().RoomPrice = 180;
                    Field<SimpleButton>(pricesEdit, "saveButton").PerformClick();
                    return true;
                }
                if (!(form is SpoPrices prices)) return false;
                // The 3 entered here comes back as the stored room's MaxAdult. Focus moves to the
                // next spin edit before simpleButton5 is clicked. The pump waits until the room
                // type's State is Unchanged before a period row is focused.
                Enter(prices, "maxYetSpinEdit", 3m);
                Field<SpinEdit>(prices, "maxPaxSpinEdit").Focus();
                Field<SimpleButton>(prices, "simpleButton5").PerformClick();
                Pump(() => prices.ORoomType.State == State.Unchanged);
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(prices, "gridView2").FocusedRowHandle = 0;
                Field<SimpleButton>(prices, "simpleButton6").PerformClick();
                period = prices.ORoomType.PacketPeriods.Single();
                prices.Close();
                return true;
            });

            var packet = BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }).Single();
            var room = BelteTixMain.rClient.GetPacketSpoRoomType(packet.RecId).Single();
            Assert.Equal(3, room.MaxAdult);
            var price = BelteTixMain.rClient.GetSpoPeriod(period.RecId).PacketRoomPrices.Single();
            Assert.Equal(180, price.RoomPrice);
            // The stored price points at the room's only accommodation type.
            Assert.Equal(room.PacketAccommodationTypes.Single().RecId, price.PacketAccommodationTypeId);
        }
    }
}
