using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The day promotion packet (DayPromotion) as the contract list's "Day Promotion" item opens
    /// it for the focused contract: a promotion with its free days typed in is stored with the
    /// contract's board and shown under the contract, and a free days row added to it later without an end day is stored
    /// up to 120 nights; one without a name or with its sales dates reversed is refused.</summary>
    public class DayPromotionTests
    {
        [Fact]
        public void A_day_promotion_with_its_free_days_is_stored_with_the_contracts_board_and_shown_under_it()
        {
            var s = EarlyEditTests.Store("DAY");

            EarlyEditTests.NewPacket("Day Promotion", "DayPromotion", edit =>
            {
                Enter(edit, "textEdit2", "7=6");
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 4, 30));
                // A row typed into the free days grid: stays of 7 to 13 nights get one night free.
                var days = (DataTable)Control<DevExpress.XtraGrid.GridControl>(edit, "gridControl1").DataSource;
                days.Rows.Add(DBNull.Value, (short)7, (short)13, (short)1);
            }, out var shown);

            var packet = BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }).Single();
            Assert.Equal("7=6", packet.PacketName);
            Assert.Equal(3, packet.PacketType);
            Assert.Equal("7=6", shown.Single().PacketName);
            var stored = BelteTixMain.rClient.GetPacket(packet.RecId);
            var free = stored.PacketFreeDays.Single();
            Assert.Equal(7, free.BeginDay);
            Assert.Equal(13, free.EndDay);
            Assert.Equal(1, free.FreeDay);
            Assert.Equal(new DateTime(2025, 4, 30, 23, 59, 59), stored.SalesDateEnd);
            Assert.Equal(s.Board.RecId, stored.PacketBoardCosts.Single().BoardCostId);
        }

        [Fact]
        public void A_day_promotion_without_a_name_or_with_its_sales_dates_reversed_is_refused()
        {
            var s = EarlyEditTests.Store("DAY");

            var texts = EarlyEditTests.NewPacket("Day Promotion", "DayPromotion", edit =>
            {
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 4, 30));
            }, out _);
            Assert.Contains("Gün Adı Yazınız", texts);

            texts = EarlyEditTests.NewPacket("Day Promotion", "DayPromotion", edit =>
            {
                Enter(edit, "textEdit2", "7=6");
                Enter(edit, "dtSaleBeg", new DateTime(2025, 4, 30));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 1, 1));
            }, out _);
            Assert.Contains("Satış bitiş tarihi başlangıç tarihinden büyük olamaz...", texts);
            Assert.Empty(BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }));
        }

        [Fact]
        public void A_free_days_row_added_without_an_end_to_a_stored_day_promotion_is_stored_up_to_120_nights()
        {
            var s = EarlyEditTests.Store("DAY");
            EarlyEditTests.NewPacket("Day Promotion", "DayPromotion", edit =>
            {
                Enter(edit, "textEdit2", "7=6");
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 4, 30));
                ((DataTable)Control<DevExpress.XtraGrid.GridControl>(edit, "gridControl1").DataSource).Rows.Add(DBNull.Value, (short)7, (short)13, (short)1);
            }, out _);

            // opened again from the contract list's packet edit item, a row is typed with no end day
            using (var list = new ContractList { ProductType = ProductType.Hotel })
            {
                list.Show();
                list.packetView.FocusedRowHandle = 0;
                Dialogs.Answer(DialogResult.Yes, () => list.editPacketItem.PerformClick(), form =>
                {
                    ((DataTable)Control<DevExpress.XtraGrid.GridControl>(form, "gridControl1").DataSource).Rows.Add(DBNull.Value, (short)14, DBNull.Value, (short)2);
                    Click(form, "barButtonItem1", DialogResult.Yes, f => f.Close());
                    if (!form.IsDisposed) form.Close();
                });
            }

            var stored = BelteTixMain.rClient.GetPacket(BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }).Single().RecId);
            Assert.Equal(new[] { (7, 13, 1), (14, 120, 2) }, stored.PacketFreeDays.Select(f => ((int)f.BeginDay, (int)f.EndDay, (int)f.FreeDay)).OrderBy(f => f.Item1));
        }
    }
}
