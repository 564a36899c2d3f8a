/*
 * Exercises the packet list screen for one hotel: listing, opening, copying, cancelling, logs,
 * export, affected reservations, mailing, sales end changes and offer export. Most tests start
 * from EarlyEditTests.Store("EB"), add packets either through the editor screens
 * (EarlyEditTests.NewPacket) or straight through the store (StorePacket), then open the list with
 * Listed. Toolbar items are clicked through the Click helper, which answers message boxes with the
 * given result and can hand the opened form to a callback. Results are checked both on the screen
 * and by reading the store back through BelteTixMain.rClient.
 */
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
    /// hotel's packets only; Edit on a listed packet opens the editor of its type with that packet; Copy stores
    /// a new packet from it; Cancel deletes the packet and drops its row.</summary>
    public class PacketListTests
    {
        /// <summary>The packet list with the hotel's packets listed.</summary>
        static PacketList Listed(Hotel hotel)
        {
            // Shows the list, picks the hotel in the hotel lookup and presses the list button, so
            // Packets and the grid hold that hotel's packets before the caller uses them.
            var list = new PacketList();
            list.Show();
            Enter(list, "searchLookUpEdit3", hotel.RecId);
            Field<DevExpress.XtraEditors.SimpleButton>(list, "simpleButton5").PerformClick();
            return list;
        }

        /// <summary>An early booking of the hotel's contract, stored under the screen's authority.</summary>
        static Packet StorePacket(EarlyEditTests.Setup s, string name)
        {
            // Takes the last authority stored for form "EB", so the packet falls under the
            // authority created for the early booking screen.
            var authority = BelteTixMain.rClient.GetAuthoritylist().Last(a => a.FormName == "EB");
            // Buy side (BuySale 0), type 1, 10 percent, sold from 1 January to 31 March 2025.
            var packet = new Packet { HotelId = s.Hotel.RecId, ContractId = s.Contract.RecId, PacketName = name, PacketType = 1, BuySale = 0, PacketPercent = 10, Authority = authority.RecId, State = State.NewEntry,
                SalesDateBegin = new DateTime(2025, 1, 1), SalesDateEnd = new DateTime(2025, 3, 31) };
            packet.RecId = BelteTixMain.rClient.UpdatePacket(packet).RecId;
            return packet;
        }

        [Fact]
        public void A_hotels_packets_are_listed_and_each_opens_in_the_editor_of_its_type()
        {
            var s = EarlyEditTests.Store("EB");
            // Rights on the day and other promotion screens are needed here because those editors
            // are opened below.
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
            var other = ReportData.Hotel("Güneş Otel");
            // Stored straight through the store with no contract; the listing below must leave it
            // out.
            BelteTixMain.rClient.UpdatePacket(new Packet { HotelId = other.RecId, PacketName = "Başka", PacketType = 1, BuySale = 0, State = State.NewEntry });

            using (var list = Listed(s.Hotel))
            {

                // The hotel's three packets are listed in the order they were stored.
                Assert.Equal(new[] { "Erken", "7=6", "Balayı" }, list.Packets.Select(p => p.PacketName).ToArray());
                var view = Field<BandedGridView>(list, "bandedGridView1");
                Assert.Equal(3, view.RowCount);

                var opened = new List<string>();
                for (int row = 0; row < view.RowCount; row++)
                {
                    view.FocusedRowHandle = row;
                    // Edit on the focused row opens the editor for that packet's type; the
                    // callback records the editor's type and the name it shows, then closes it.
                    Click(list, "barButtonItem1", DialogResult.Yes, form =>
                    {
                        opened.Add(form.GetType().Name + ":" + Control<DevExpress.XtraEditors.TextEdit>(form, "textEdit2").Text);
                        form.Close();
                    });
                }
                // Each packet opens in its own editor with its own name, row by row in list order.
                Assert.Equal(new[] { "EarlyEdit:Erken", "DayPromotion:7=6", "OtherPromotion:Balayı" }, opened);
            }
        }
    
        [Fact]
        public void Copying_a_listed_packet_stores_a_new_one_from_it()
        {
            var s = EarlyEditTests.Store("EB");
            EarlyEditTests.NewPacket("Early Booking", "EarlyEdit", edit =>
            {
                Enter(edit, "textEdit2", "Erken");
                Enter(edit, "spinEdit1", 10m);
                Enter(edit, "dtSaleBeg", new DateTime(2025, 1, 1));
                Enter(edit, "dtSaleEnd", new DateTime(2025, 3, 31));
            }, out _);

            using (var list = Listed(s.Hotel))
            {
                // Copy opens an editor filled from the listed packet; a new name and percentage
                // are entered and saved with Yes. The editor is closed only if the save has not
                // already disposed of it.
                Click(list, "barButtonItem3", DialogResult.Yes, form =>
                {
                    Enter(form, "textEdit2", "Erken Kopya");
                    Enter(form, "spinEdit1", 15m);
                    Click(form, "barButtonItem1", DialogResult.Yes, f => f.Close());
                    if (!form.IsDisposed) form.Close();
                });
            }
            // An empty operator list is passed so that all of the hotel's packets come back.
            var stored = BelteTixMain.rClient.GetPacketList(new PacketRequest { HotelId = s.Hotel.RecId, Operators = new List<int>() });
            Assert.Equal(new[] { "Erken", "Erken Kopya" }, stored.Select(p => p.PacketName).ToArray());
            // The copy keeps the contract of the packet it was made from.
            Assert.Equal(new[] { s.Contract.RecId, s.Contract.RecId }, stored.Select(p => p.ContractId).ToArray());
        }

        [Fact]
        public void Cancelling_a_listed_packet_deletes_it_and_drops_its_row()
        {
            var s = EarlyEditTests.Store("EB");
            // Cancelling reports its progress through the shared progress worker, which must be
            // running first.
            ProgressWorker.Start();
            int recId = StorePacket(s, "Erken").RecId;

            using (var list = Listed(s.Hotel))
            {
                // Cancel asks for confirmation once; Click answers it and returns the message
                // texts.
                Assert.Equal(new[] { "İptali Onaylıyor Musunuz?" }, Click(list, "barButtonItem2"));
                Assert.Equal(0, Field<BandedGridView>(list, "bandedGridView1").RowCount);
            }
            // The packet is gone from the store, not only from the grid.
            Assert.Null(BelteTixMain.rClient.GetPacket(recId));
        }

        [Fact]
        public void Cancelling_a_listed_packet_already_gone_from_the_store_stops_the_progress_display()
        {
            var s = EarlyEditTests.Store("EB");
            ProgressWorker.Start();
            var packet = StorePacket(s, "Erken");

            using (var list = Listed(s.Hotel))
            {
                // The packet is deleted in the store after it was listed, so the row the screen
                // cancels no longer exists.
                packet.State = State.Deleted;
                BelteTixMain.rClient.UpdatePacket(packet);
                Assert.Equal(new[] { "İptali Onaylıyor Musunuz?" }, Click(list, "barButtonItem2"));
                // Pump waits until the progress worker is no longer busy; true means the progress
                // display stopped even though the cancel found nothing to delete.
                Assert.True(Pump(() => !BelteTixMain.progresWorker.IsBusy));
            }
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

            using (var list = Listed(s.Hotel))
            {
                // A packet the user may not open is still listed.
                Assert.Equal("Gizli", list.Packets.Single().PacketName);

                var opened = new List<string>();
                var texts = Click(list, "barButtonItem1", DialogResult.OK, form => { opened.Add(form.GetType().Name); form.Close(); });
                // Edit is refused with a rights message and no editor opens.
                Assert.Contains("Bu işlem için yetkiniz yok", texts);
                Assert.Empty(opened);
            }
        }

        [Fact]
        public void The_log_of_a_listed_packet_shows_its_changes()
        {
            var s = EarlyEditTests.Store("EB");
            var packet = StorePacket(s, "Erken");
            // Renaming and saving the packet as modified leaves a log entry for the PacketName
            // field.
            packet.PacketName = "Erken %10";
            packet.State = State.Modified;
            BelteTixMain.rClient.UpdatePacket(packet);

            var logged = new List<AgencyLog>();
            using (var list = Listed(s.Hotel))
                Click(list, "barButtonItem4", DialogResult.OK, form =>
                {
                    // The log form's grid is bound to the list of log entries, which is copied out
                    // before the form closes.
                    logged.AddRange((List<AgencyLog>)Control<DevExpress.XtraGrid.GridControl>(form, "gridControl1").DataSource);
                    form.Close();
                });
            var change = logged.Single(l => l.FieldName == "PacketName");
            // The entry holds the name before and after the change.
            Assert.Equal(("Erken", "Erken %10"), (change.OldValue, change.NewValue));
        }

        [Fact]
        public void Export_writes_the_listed_packets_to_a_workbook()
        {
            var s = EarlyEditTests.Store("EB");
            StorePacket(s, "Erken");
            StorePacket(s, "Erken 2");
            // One second back, so only an export file written by this click counts as the last
            // export.
            var since = DateTime.Now.AddSeconds(-1);
            using (var list = Listed(s.Hotel))
                Click(list, "barButtonItem9", DialogResult.OK);
            var rows = OperationControlEditTests.LastExport("xls", since);
            // The workbook rows carry the packet names in list order.
            Assert.Equal(new[] { "Erken", "Erken 2" }, rows.Select(r => r["PacketName"]).ToArray());
        }

        [Fact]
        public void The_reservations_a_listed_packet_priced_are_shown_as_affected_and_on_the_reservations_page_with_their_margin()
        {
            var sunset = ReservationDetailEditTests.SunsetContracts(new Currency { CurencyCode = "EUR", CurrencyName = "Euro" });
            TestSession.Grant("EB");
            // The packet is tied to the buy contract (BuySale 0) of the hotel's contracts.
            var s = new EarlyEditTests.Setup { Hotel = sunset.Hotel, Contract = BelteTixMain.rClient.GetContractsOfHotels(new List<int> { sunset.Hotel.RecId }).Single(c => c.BuySale == 0) };
            var packet = StorePacket(s, "Erken");
            var op = ReportData.Operator("Sun Tours");
            using (var booking = new ReservationList())
            {
                booking.Show();
                ReservationDetailEditTests.BookSunset(booking, op, "V-100", "DBL", 2);
            }
            // the line booked on the card with a buy night of the packet among its day prices
            var priced = BelteTixMain.rClient.GetReservationDetail(BelteTixMain.rClient.GetReservationDetailByResId(BelteTixMain.rClient.GetReservationByVoucher("V-100", op.RecId).RecId).Single().RecId);
            // One buy night of the booked line is priced with this packet; only lines that carry
            // the packet id count as affected.
            priced.ResDailyDetails = new List<ResDailyDetail> { new ResDailyDetail { BuySale = 0, PacketId = packet.RecId, StayDate = new DateTime(2031, 7, 14), Amount = 99 } };
            priced.State = State.Modified;
            BelteTixMain.rClient.UpdateReservationDetail(priced);
            // A second reservation at the same hotel without the packet, which must not be listed
            // as affected.
            ReportData.Reservation(op, s.Hotel, "V-200", new DateTime(2031, 7, 1), 2, 2);

            using (var list = Listed(s.Hotel))
            {
                // Opens the affected reservations form, found here among the open forms.
                Click(list, "barButtonItem10");
                var affected = Application.OpenForms.OfType<ReservationAffected>().Single();
                var lines = (List<ReservationDetailInfo>)Control<DevExpress.XtraGrid.GridControl>(affected, "gridControl1").DataSource;
                Assert.Equal(priced.RecId, Assert.Single(lines).RecId);
                affected.Close();

                // The reservations page lists the reservations of the packets selected.
                var tabs = Field<DevExpress.XtraTab.XtraTabControl>(list, "xtraTabControl1");
                tabs.SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(list, "xtraTabPage2");
                var reservations = Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView4");
                // The reservations page lists one row, the priced line.
                Assert.Equal(priced.RecId, ((ReservationDetailInfo)reservations.GetRow(Assert.Single(Enumerable.Range(0, reservations.RowCount)))).RecId);
                // The row shows a margin of 140,00 in EUR and the transfer type "Normal" as grid
                // text.
                Assert.Equal(new[] { "140,00", "EUR", "Normal" }, GridUser.Shown(reservations, 0, "Fark", "Fark Doviz", "Aktarım Tipi"));
            }
        }

        [Fact]
        public void The_selected_buy_packets_are_mailed_to_their_hotel_with_the_template()
        {
            var s = EarlyEditTests.Store("EB");
            // The hotel's second email is where its packets are mailed; the hotel list is reloaded
            // so the screen reads the new address.
            s.Hotel.Email2 = "sales@hotel.test";
            BelteTixMain.rClient.UpdateHotel(s.Hotel);
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            var packet = StorePacket(s, "Erken");
            BelteTixMain.rClient.UpdateEmailTemplate(new EmailTemplate { Header = "Yeni indirimler", Body = "Ekteki paketler" });
            // Mail settings used for sending: SSL off, the sender address and its password.
            var p = BelteTixMain.RenlatorParamater;
            (p.SslUse, p.MailAddress, p.Password) = (0, "office@agency.test", "secret");

            string mail = SharedHelpersTests.MailSent(() =>
            {
                using (var list = Listed(s.Hotel))
                {
                    Enter(list, "templateSelect", BelteTixMain.rClient.GetEmailTemplateList().Single().RecId);
                    // Choosing the template and pressing the send button mails the selected
                    // packets and reports completion; the packet is marked as mailed on the
                    // screen.
                    Assert.Equal(new[] { "İşlem tamamlandı" }, Dialogs.Answer(DialogResult.OK, () => Field<DevExpress.XtraEditors.SimpleButton>(list, "CsvSelectDate").PerformClick()));
                    Assert.True(list.Packets.Single().MailSend);
                }
            });
            Assert.Contains("sales@hotel.test", mail);
            Assert.Contains("Yeni indirimler", mail);
            // The attachment is named from the hotel name and today's date as day_month_year, then
            // ".xlsx".
            Assert.Contains("Deniz Otel_" + DateTime.Now.ToString("dd_MM_yyyy") + ".xlsx", mail);
            // The store records the mail as sent for the packet.
            Assert.True(BelteTixMain.rClient.GetPacket(packet.RecId).SendSpoMail);

            // a hotel whose workbook of the day cannot be written (a folder holds its name) is listed as an error, and the wait form closes
            var kum = new Hotel { HotelCode = "KUM", HotelName = "Kum Otel", Email2 = "sales@kum.test" };
            kum.RecId = BelteTixMain.rClient.UpdateHotel(kum).RecId;
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            StorePacket(new EarlyEditTests.Setup { Hotel = kum, Contract = s.Contract }, "Kum");
            // A folder under the temp path takes the exact name of this hotel's workbook for
            // today, so writing the workbook fails.
            string taken = System.IO.Directory.CreateDirectory(System.IO.Path.GetTempPath() + "Kum Otel_" + DateTime.Now.ToString("dd_MM_yyyy") + ".xlsx").FullName;
            using (var list = Listed(kum))
            {
                Enter(list, "templateSelect", BelteTixMain.rClient.GetEmailTemplateList().Single().RecId);
                // the error list is handed to the desktop to open, which a machine without one refuses
                Record.Exception(() => Field<DevExpress.XtraEditors.SimpleButton>(list, "CsvSelectDate").PerformClick());
                // Even when the send fails, the wait form is closed afterwards.
                Assert.False(BelteTixMain.Splash.IsSplashFormVisible);
            }
            // The folder is removed so later runs can write the workbook.
            System.IO.Directory.Delete(taken);
            // The failure is written to mailerrors.txt in the temp folder, each line starting with
            // the hotel's name.
            Assert.StartsWith("Kum Otel: ", System.IO.File.ReadAllText(System.IO.Path.GetTempPath() + "mailerrors.txt"));
        }

        [Fact]
        public void A_new_sales_end_set_on_the_selected_packets_is_stored_to_the_end_of_that_day_and_wants_a_date()
        {
            var s = EarlyEditTests.Store("EB");
            var packet = StorePacket(s, "Erken");
            using (var list = Listed(s.Hotel))
            {
                // Opens the panel for setting a new sales end on the selected packets.
                Click(list, "barButtonItem17");
                var set = Field<DevExpress.XtraEditors.SimpleButton>(list, "simpleButton11");
                Enter(list, "dateEdit1", null);
                // With no date entered, setting is refused with "Tarih giriniz".
                Assert.Equal(new[] { "Tarih giriniz" }, Dialogs.Answer(DialogResult.OK, set.PerformClick));
                Enter(list, "dateEdit1", new DateTime(2025, 2, 15));
                // With a date entered no message is shown.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, set.PerformClick));
            }
            // The date is stored as the last second of that day: 15 February 2025 becomes 15
            // February 2025 23:59:59.
            Assert.Equal(new DateTime(2025, 2, 15, 23, 59, 59), BelteTixMain.rClient.GetPacket(packet.RecId).SalesDateEnd);
        }

        [Fact]
        public void The_selected_offers_are_exported_through_the_offer_export_given_their_ids()
        {
            ContractsData.Start();
            // Stores an offer of the hotel to be exported.
            var (s, offer) = SpoExcelTests.StoreOffer();
            string ids = null;
            ClosedXML.Excel.XLWorkbook book = null;
            using (var list = Listed(s.Hotel))
                Click(list, "barButtonItem16", DialogResult.OK, f =>
                {
                    // The export form opens with the selected offers' ids in its text box; a
                    // single offer gives just its RecId.
                    ids = Control<DevExpress.XtraEditors.MemoEdit>(f, "SpoIdtxt").Text;
                    Enter(f, "SeasonlookUpEdit1", s.Season.RecId);
                    // ReportScreen.Excel captures the workbook the export writes when its button
                    // is clicked.
                    book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem3"));
                    f.Close();
                });
            Assert.Equal(offer.RecId.ToString(), ids);
            // The offer's name appears in cell B10 of the hotel's sheet, SUN.
            Assert.Equal("Erken rezervasyon", book.Worksheet("SUN").Cell("B10").GetString());
        }
    }
}
