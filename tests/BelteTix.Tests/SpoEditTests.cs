using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The special offer (SpoEdit) as the contract list's "Aksiyon (SPO)" item opens it for the
    /// focused contract: an offer typed into its shown editors, with a room type added through its room dialog, is stored
    /// with the room and the contract's periods of that room, and a release added for that room when it is opened again
    /// is stored; an offer without a name or with its sales dates reversed is refused.</summary>
    public class SpoEditTests
    {
        /// <summary>The hotel and contract of EarlyEditTests.Store, its room (room type STD) taking two adults and three
        /// guests, and the contract pricing that room from May to June (base 100, two adults x2).</summary>
        internal static EarlyEditTests.Setup Store() => EarlyEditTests.Store("Spoes", more: s =>
        {
            var standard = new RoomType { Code = "STD", Remark = "Standart" };
            standard.RecId = (int)BelteTixMain.rClient.UpdateRoomType(standard).RecId;
            BelteTixMain.RoomTypeList = new List<RoomType> { standard };
            (s.Room.MaxAdult, s.Room.MaxGuest, s.Room.RoomTypeId) = (2, 3, standard.RecId);
            BelteTixMain.rClient.UpdateHotelRoomType(s.Room);
            s.Contract.ContractRoomTypes = new List<ContractRoomType>
            {
                new ContractRoomType
                {
                    HotelRoomTypeId = s.Room.RecId, MaxAdult = 2,
                    ContractPeriods = new List<ContractPeriod> { new ContractPeriod { BeginDate = new DateTime(2025, 5, 1), EndDate = new DateTime(2025, 6, 30), BasicRoomPrice = 100 } },
                    AccommodationTypes = new List<AccommodationType> { new AccommodationType { Adult = 2, Child = 0, Multiplier = 2 } },
                },
            };
        });

        /// <summary>Clicks the contract list's "Aksiyon (SPO)" item for the focused contract (EarlyEditTests.NewPacket),
        /// fills the offer (fill), adds the hotel's room types through the room dialog when asked, hands the open
        /// screen to then and saves it (the combination list it opens then is closed); the message boxes shown.</summary>
        internal static List<string> NewSpo(Action<SpoEdit> fill, bool addRoom, Action<SpoEdit> then = null, Func<Form, bool> onOther = null)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            return EarlyEditTests.NewPacket("Aksiyon (SPO)", nameof(SpoEdit), form =>
            {
                var edit = (SpoEdit)form;
                fill(edit);
                if (addRoom)
                {
                    // the room types' page shows Oda Tipi Ekle
                    GridUser.ShowPage(Field<DevExpress.XtraEditors.SimpleButton>(edit, "simpleButton1"));
                    Field<DevExpress.XtraEditors.SimpleButton>(edit, "simpleButton1").PerformClick();
                    Pump(() => Field<Packet>(edit, "oSpo").PacketSpoRoomTypes.Count > 0);
                }
                then?.Invoke(edit);
            }, out _, form =>
            {
                if (!(form is SpoCreateRoom rooms)) return onOther != null && onOther(form);
                rooms.Rows.ForEach(r => r.Check = true);
                Field<DevExpress.XtraEditors.SimpleButton>(rooms, "saveButton").PerformClick();
                return true;
            });
        }

        [Fact]
        public void An_offer_typed_in_is_stored_with_its_room_type_and_the_contracts_periods_of_that_room()
        {
            var s = Store();
            var hidden = new List<string>();
            var shownRooms = new List<string>();

            NewSpo(edit =>
            {
                Enter(edit, "textEdit2", "Erken yaz");
                Enter(edit, "dateEdit1", new DateTime(2025, 1, 1));
                Enter(edit, "dateEdit2", new DateTime(2025, 3, 31));
                Enter(edit, "dateEdit4", new DateTime(2025, 5, 1));
                Enter(edit, "dateEdit5", new DateTime(2025, 6, 30));
                hidden.AddRange(new[] { "textEdit2", "dateEdit1", "dateEdit2", "dateEdit4", "dateEdit5", "simpleButton1", "gridControl1" }.Where(name =>
                {
                    var control = Field<Control>(edit, name);
                    GridUser.ShowPage(control);
                    return !control.Visible;
                }));
            }, addRoom: true, then: edit => shownRooms.Add(Field<DevExpress.XtraGrid.Views.Grid.GridView>(edit, "gridView5").GetRowCellDisplayText(0, "HotelRoomType.Remark")));

            Assert.Empty(hidden);

            var packet = BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }).Single();
            Assert.Equal("Erken yaz", packet.PacketName);
            Assert.Equal(0, packet.PacketType);
            var stored = BelteTixMain.rClient.GetSpo(packet.RecId);
            Assert.Equal(s.Hotel.RecId, stored.HotelId);
            Assert.Equal(new DateTime(2025, 1, 1), stored.SalesDateBegin);
            Assert.Equal(new DateTime(2025, 5, 1), stored.StayDateBegin);
            var room = BelteTixMain.rClient.GetPacketSpoRoomType(packet.RecId).Single();
            Assert.Equal(s.Room.RecId, room.HotelRoomTypeId);
            var period = room.PacketPeriods.Single();
            Assert.Equal(new DateTime(2025, 5, 1), period.BeginDate);
            Assert.Equal(100, period.BasicRoomPrice);
            Assert.Equal(2, room.PacketAccommodationTypes.Single().Adult);

            // opened again, its room shows its room type; a release of 7 days added on the release page for that room is stored
            OpenAgain(edit =>
            {
                shownRooms.Add(Field<DevExpress.XtraGrid.Views.Grid.GridView>(edit, "gridView5").GetRowCellDisplayText(0, "HotelRoomType.Remark"));
                GridUser.Pick(Field<DevExpress.XtraEditors.BaseEdit>(edit, "lookUpEdit4"), "STD");
                var rooms = Field<DevExpress.XtraEditors.PopupContainerEdit>(edit, "popupContainerEdit1");
                rooms.ShowPopup();
                GridUser.Tick(Field<DevExpress.XtraGrid.GridControl>(edit, "gridControl8"), 0, "Check");
                rooms.ClosePopup();
                Field<DevExpress.XtraEditors.SimpleButton>(edit, "simpleButton13").PerformClick();
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(edit, "gridView14").SetRowCellValue(0, "DayNumber", 7);
                Click(edit, "barButtonItem1", DialogResult.Yes, f => f.Close());
            });
            Assert.Equal(new[] { "Standart", "Standart" }, shownRooms);
            var release = BelteTixMain.rClient.GetSpo(packet.RecId).PacketReleases.Single();
            Assert.Equal((new DateTime(2025, 5, 1), new DateTime(2025, 6, 30), 7, "STD", (int?)room.RecId),
                (release.BeginDate.GetValueOrDefault(), release.EndDate.GetValueOrDefault(), release.DayNumber, release.RoomRemark, release.PacketReleaseRooms.Single().RoomTypeId));
        }

        /// <summary>Opens the contract list's first offer again with its packet edit item and hands the screen to use
        /// (any other dialog is closed); the screen is closed then.</summary>
        static void OpenAgain(Action<SpoEdit> use)
        {
            Exception failed = null;
            using (var list = new ContractList { ProductType = ProductType.Hotel })
            {
                list.Show();
                list.packetView.FocusedRowHandle = 0;
                Dialogs.Answer(DialogResult.Yes, () => list.editPacketItem.PerformClick(), form =>
                {
                    if (!(form is SpoEdit edit)) { form.Close(); return; }
                    try { use(edit); }
                    catch (Exception e) { failed = e; }
                    finally { if (!edit.IsDisposed) edit.Close(); }
                });
            }
            Assert.Null(failed);
        }

        [Fact]
        public void An_offer_without_a_name_or_with_its_sales_dates_reversed_is_refused()
        {
            var s = Store();

            var shown = NewSpo(edit =>
            {
                Enter(edit, "dateEdit1", new DateTime(2025, 1, 1));
                Enter(edit, "dateEdit2", new DateTime(2025, 3, 31));
            }, addRoom: false);
            Assert.Contains("Akisyon Açıklaması Yazınız", shown);

            shown = NewSpo(edit =>
            {
                Enter(edit, "textEdit2", "Erken yaz");
                Enter(edit, "dateEdit1", new DateTime(2025, 3, 31));
                Enter(edit, "dateEdit2", new DateTime(2025, 1, 1));
            }, addRoom: false);
            Assert.Contains("Satış Bitiş Tarihi Başlangıç Tarihiinden küçük olamaz", shown);
            Assert.Empty(BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }));
        }

        [Fact]
        public void The_markets_operators_and_groups_ticked_on_an_offer_are_stored_ticked_again_when_it_is_opened_and_kept_by_a_change()
        {
            var s = Store();
            var europe = new Market { Code = "EU" };
            europe.RecId = (int)BelteTixMain.rClient.UpdateMarket(europe).RecId;
            var germany = new Market { Code = "DE", ParentId = europe.RecId };
            germany.RecId = (int)BelteTixMain.rClient.UpdateMarket(germany).RecId;
            var group = new OperatorPriceGroup { Code = "G1" };
            group.RecId = (int)BelteTixMain.rClient.UpdateOperatorPriceGroup(group).RecId;
            foreach (var op in new[] { new Operator { OperatorCode = "TUI", MarketId = germany.RecId }, new Operator { OperatorCode = "ODE" }, new Operator { OperatorCode = "GRP", OperatorGroupId = group.RecId } })
                BelteTixMain.rClient.UpdateOperator(op);
            BelteTixMain.MarketList = BelteTixMain.rClient.GetMarketlist();
            BelteTixMain.operatorList = BelteTixMain.rClient.GetOperatorlist();
            BelteTixMain.OperatorPriceGroupList = BelteTixMain.rClient.GetOperatorPriceGroupList();
            var ticks = new[] { ("gridControl16", "DE"), ("gridControl9", "ODE"), ("gridControl17", "G1") };

            NewSpo(edit =>
            {
                Enter(edit, "textEdit2", "Erken yaz");
                foreach (var (grid, code) in ticks)
                    GridUser.Tick(Field<DevExpress.XtraGrid.GridControl>(edit, grid), GridUser.Row(Field<DevExpress.XtraGrid.GridControl>(edit, grid), "Code", code), "Check");
            }, addRoom: false);

            var stored = BelteTixMain.rClient.GetSpo(BelteTixMain.rClient.GetPacketList(new PacketRequest { ContractId = s.Contract.RecId }).Single().RecId);
            Assert.Equal(germany.RecId, stored.PacketMarkets.Single().MarketId);
            Assert.Equal("ODE", BelteTixMain.operatorList.Single(o => o.RecId == stored.PacketOperators.Single().OperatorId).OperatorCode);
            Assert.Equal(group.RecId, stored.PacketOperatorGroups.Single().OperatorGroupId);
            Assert.Equal(new[] { "GRP", "ODE", "TUI" }, stored.PacketOperatorLists.Select(l => BelteTixMain.operatorList.Single(o => o.RecId == l.OperatorId).OperatorCode).OrderBy(c => c));

            // opened again from the contract list's packet edit item, the same rows are ticked; a new name saved there is stored
            var shown = new List<string>();
            OpenAgain(edit =>
            {
                foreach (var (grid, code) in ticks)
                {
                    var view = (DevExpress.XtraGrid.Views.Base.ColumnView)Field<DevExpress.XtraGrid.GridControl>(edit, grid).MainView;
                    for (var h = 0; h < view.RowCount; h++)
                        if (Equals(view.GetRowCellValue(h, "Check"), true)) shown.Add((string)view.GetRowCellValue(h, "Code"));
                }
                Enter(edit, "textEdit2", "Geç yaz");
                Click(edit, "barButtonItem1", DialogResult.Yes, f => f.Close());
            });
            Assert.Equal(new[] { "DE", "ODE", "G1" }, shown);
            stored = BelteTixMain.rClient.GetSpo(stored.RecId);
            Assert.Equal("Geç yaz", stored.PacketName);
            Assert.Equal(germany.RecId, stored.PacketMarkets.Single().MarketId);
        }
    }
}
