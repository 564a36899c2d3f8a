using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.BandedGrid;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The packet list (PacketList) as MainForm's item opens it: a hotel chosen lists that
    /// hotel's packets only; Edit on a listed packet opens the editor of its type with that packet; Cancel
    /// deletes the packet and drops its row.</summary>
    public class PacketListTests
    {
        [Fact]
        public void A_hotels_packets_are_listed_and_each_opens_in_the_editor_of_its_type()
        {
            var s = EarlyEditTests.Store("EB");
            EarlyEditTests.Grant("DAY");
            EarlyEditTests.Grant("OP");
            EarlyEditTests.NewPacket("Early Booking", "EarlyEdit", edit =>
            {
                Enter(edit, "textEdit2", "Erken");
                Enter(edit, "spinEdit1", 10m);
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 3, 31));
            }, out _);
            EarlyEditTests.NewPacket("Day Promotion", "DayPromotion", edit =>
            {
                Enter(edit, "textEdit2", "7=6");
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 4, 30));
            }, out _);
            EarlyEditTests.NewPacket("Diğer Paket", "OtherPromotion", edit =>
            {
                Enter(edit, "textEdit2", "Balayı");
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 4, 30));
            }, out _);
            // A packet of another hotel, which the list of the first must not show.
            var other = new Hotel { HotelCode = "GNS", HotelName = "Güneş Otel" };
            other.RecId = BelteTixMain.rClient.UpdateHotel(other).RecId;
            BelteTixMain.hotelList = new List<Hotel> { s.Hotel, other };
            BelteTixMain.rClient.UpdatePacket(new Packet { HotelId = other.RecId, PacketName = "Başka", PacketType = 1, BuySale = 0, State = State.NewEntry });

            using (var list = new PacketList())
            {
                list.Show();
                Enter(list, "searchLookUpEdit3", s.Hotel.RecId);
                Field<DevExpress.XtraEditors.SimpleButton>(list, "simpleButton5").PerformClick();

                Assert.Equal(new[] { "Erken", "7=6", "Balayı" }, list.Packets.Select(p => p.PacketName).ToArray());
                var view = Field<BandedGridView>(list, "bandedGridView1");
                Assert.Equal(3, view.RowCount);

                var opened = new List<string>();
                for (int row = 0; row < view.RowCount; row++)
                {
                    view.FocusedRowHandle = row;
                    Click(list, "barButtonItem1", DialogResult.Yes, form =>
                    {
                        opened.Add(form.GetType().Name + ":" + Control<DevExpress.XtraEditors.TextEdit>(form, "textEdit2").Text);
                        form.Close();
                    });
                }
                Assert.Equal(new[] { "EarlyEdit:Erken", "DayPromotion:7=6", "OtherPromotion:Balayı" }, opened);
            }
        }
    
        [Fact]
        public void Cancelling_a_listed_packet_deletes_it_and_drops_its_row()
        {
            var s = EarlyEditTests.Store("EB");
            ProgressWorker.Start();
            var authority = BelteTixMain.rClient.GetAuthoritylist().Last(a => a.FormName == "EB");
            int recId = BelteTixMain.rClient.UpdatePacket(new Packet { HotelId = s.Hotel.RecId, ContractId = s.Contract.RecId, PacketName = "Erken", PacketType = 1, BuySale = 0, Authority = authority.RecId, State = State.NewEntry }).RecId;

            using (var list = new PacketList())
            {
                list.Show();
                Enter(list, "searchLookUpEdit3", s.Hotel.RecId);
                Field<DevExpress.XtraEditors.SimpleButton>(list, "simpleButton5").PerformClick();
                Assert.Equal(new[] { "İptali Onaylıyor Musunuz?" }, Click(list, "barButtonItem2"));
                Assert.Equal(0, Field<BandedGridView>(list, "bandedGridView1").RowCount);
            }
            Assert.Null(BelteTixMain.rClient.GetPacket(recId));
        }

        [Fact]
        public void A_packet_of_an_authority_the_user_has_no_rights_on_is_not_opened()
        {
            var s = EarlyEditTests.Store("EB");
            // An early booking of an authority that no right of the user names.
            var closed = new Authority { FormName = "EB", Code = "Özel", Remark = "Özel" };
            BelteTixMain.rClient.UpdateAuthority(closed);
            closed = BelteTixMain.rClient.GetAuthoritylist().Last(a => a.FormName == "EB");
            BelteTixMain.rClient.UpdatePacket(new Packet { HotelId = s.Hotel.RecId, ContractId = s.Contract.RecId, PacketName = "Gizli", PacketType = 1, BuySale = 0, Authority = closed.RecId, State = State.NewEntry });

            using (var list = new PacketList())
            {
                list.Show();
                Enter(list, "searchLookUpEdit3", s.Hotel.RecId);
                Field<DevExpress.XtraEditors.SimpleButton>(list, "simpleButton5").PerformClick();
                Assert.Equal("Gizli", list.Packets.Single().PacketName);

                var opened = new List<string>();
                var texts = Click(list, "barButtonItem1", DialogResult.OK, form => { opened.Add(form.GetType().Name); form.Close(); });
                Assert.Contains("Bu işlem için yetkiniz yok", texts);
                Assert.Empty(opened);
            }
        }
    }
}
