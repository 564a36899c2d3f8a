/*
 * Checks which of a hotel's packets the combination screen offers for a packet and which are
 * stored as its combinations. Packets are stored straight through BelteTixMain.rClient, then
 * PacketCombineList is shown for one of them inside Dialogs.Answer. The callback reads the offered
 * rows, ticks one in the grid and confirms with OK. The store is then asked for the packet's
 * combination ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>A packet's combinations (PacketCombineList) as the promotion screens open it after a
    /// save: the hotel's other packets of the same side are offered, the ticked ones are stored as the
    /// packet's combinations, and a packet of the other side is not offered.</summary>
    public class PacketCombineListTests
    {
        /// <summary>
        /// Stores a packet of the hotel on the given side, 0 or 1, with a sales end one year from
        /// today, and returns it with its stored RecId.
        /// </summary>
        static Packet StorePacket(int hotelId, short buySale, string name)
        {
            var packet = new Packet { HotelId = hotelId, BuySale = buySale, PacketName = name, SalesDateEnd = DateTime.Today.AddYears(1), State = State.Added };
            packet.RecId = BelteTixMain.rClient.UpdatePacket(packet).RecId;
            return packet;
        }

        [Fact]
        public void The_ticked_packets_of_the_hotel_are_stored_as_the_packets_combinations()
        {
            ContractsData.Start();
            var hotel = ContractsData.StoreSunset().Hotel;
            // Three packets share side 0; the one on side 1 is stored so that its absence from the
            // offer can be checked.
            var early = StorePacket(hotel.RecId, 0, "Erken Rezervasyon");
            var kick = StorePacket(hotel.RecId, 0, "Kick-back");
            var day = StorePacket(hotel.RecId, 0, "7=6");
            StorePacket(hotel.RecId, 1, "Satış paketi");

            List<string> offered = null;
            using (var owner = new Form())
            using (var list = new PacketCombineList())
            {
                owner.Show();
                list.Owner = owner;
                // The screen is set up for active packets and binding style 2 before it is shown.
                list.ActivePackets = true;
                list.PacketBindingStyle = 2;
                // Shown for the early booking with an empty id list; the callback receives the
                // opened combination form.
                Dialogs.Answer(DialogResult.OK, () => list.Show(early, new List<int>()), form =>
                {
                    var combine = (PacketCombineList)form;
                    offered = combine.Rows.Select(r => r.PacketName).OrderBy(n => n).ToList();
                    var view = Field<GridView>(combine, "gridView1");
                    // The row is found by RecId, so the tick lands on Kick-back whatever order the
                    // rows are listed in.
                    view.SetRowCellValue(combine.Rows.FindIndex(r => r.RecId == kick.RecId), "Check", true);
                    Click(combine, "barButtonItem1", DialogResult.OK);
                });
            }

            // Only the other packets of side 0 are offered, sorted here by name; the early booking
            // itself and the side 1 packet are left out.
            Assert.Equal(new[] { "7=6", "Kick-back" }, offered);
            // Only the ticked packet becomes a combination of the early booking; 7=6, offered but
            // unticked, is not stored.
            Assert.Equal(new List<int> { kick.RecId }, BelteTixMain.rClient.GetPacketIdListForImportCombination(early.RecId));
        }
    }
}
