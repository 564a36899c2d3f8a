/*
 * Drives the GuideInfoList screen by setting its named editors and clicking its buttons, against a
 * session that TestSession.Start resets in each test. Each test stores hotels, guides tied to a
 * hotel around Day, reservations and sometimes info records through rClient. It then opens the
 * form in operator mode, or in in-house mode through InHouse, sets the dates and a filter, and
 * clicks the list button. Finally it reads the grid or binding source and the records the service
 * stored. Dialogs.Answer and Click answer the message boxes and return their texts, so each test
 * can assert which messages appeared and in what order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>GuideInfoList, the info sales list MainForm opens: an operator's hotel arrivals of a day, one row
    /// per hotel guide, hotel and arrival day with its pax and the info meeting the day after; the rows saved
    /// as the guides' info records.</summary>
    public class GuideInfoListTests
    {
        /// <summary>
        /// Fixed arrival day shared by every test here; guide assignments, reservations, info dates
        /// and service queries are all placed relative to it, so the date filters select exactly
        /// the stored data.
        /// </summary>
        static readonly DateTime Day = new DateTime(2031, 7, 3);

        /// <summary>
        /// Creates a guide whose Code3 is the code plus "3" ("AY" gives "AY3", the KisaKod the list
        /// shows). Its single hotel assignment runs from ten days before Day to ten days after, so
        /// Day falls inside it and the guide can be matched to the hotel's arrivals.
        /// </summary>
        static Guide Guide(string code, Hotel hotel)
        {
            return TourData.Guide(code, code + " Rehber", g =>
            {
                g.Code3 = code + "3";
                g.GuideHotelInfoes = new List<GuideHotelInfo> { new GuideHotelInfo { HotelId = hotel.RecId, BeginDate = Day.AddDays(-10), EndDate = Day.AddDays(10) } };
            });
        }

        [Fact]
        public void An_operators_arrivals_are_listed_per_hotel_guide_and_saved_as_info_records()
        {
            TestSession.Start();
            var op = ReportData.Operator("Sun Tours");
            var other = ReportData.Operator("Moon Travel");
            var lara = StoreSunset().Hotel; // in the sub-region KMR
            var ayse = Guide("AY", lara);
            // The chosen operator's two stays at the same hotel on the same day make one row with
            // pax 2 + 1 child from V1 plus 2 from V2 = 5. V3 belongs to the other operator, and
            // its 4 people must not be counted.
            ReportData.Reservation(op, lara, "V1", Day, 7, 2, child: 1);
            ReportData.Reservation(op, lara, "V2", Day, 5, 2);
            ReportData.Reservation(other, lara, "V3", Day, 5, 4);

            // As MainForm's item opens it.
            using (var f = new GuideInfoList())
            {
                f.Show();
                // Fails at once if the form disposed itself while opening.
                Assert.False(f.IsDisposed);
                Field<DateEdit>(f, "dDatebegin").DateTime = Day;
                Field<DateEdit>(f, "DdateEnd").DateTime = Day;
                Field<SearchLookUpEdit>(f, "OperatorsearchLookUpEdit1").EditValue = op.RecId;
                // No message box may appear while listing: Dialogs.Answer returns the texts of the
                // boxes it answered, and an empty result means none was shown.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(f, "simpleButton1").PerformClick()));

                var row = Assert.Single((IEnumerable<GuideInfoList.MyInfo>)Field<DevExpress.XtraGrid.GridControl>(f, "gridControl1").DataSource);
                // The info day expected here is the day after arrival, and the guide appears by
                // code and Code3 rather than by RecId.
                Assert.Equal((lara.RecId, "AY", "AY3", 5, Day, Day.AddDays(1)), (row.OtelId, row.OtelRehberi, row.KisaKod, row.Pax.Value, row.GelisTarihi.Value, row.InfoTarihi.Value));
                // Bolge is read through the view's display text, because the row exposes only the
                // hotel id; the expected value is the stored hotel's sub-region.
                Assert.Equal("KMR", Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView4").GetRowCellDisplayText(0, "Bolge"));

                // Saving asks for confirmation, answered Yes here, then reports completion; both
                // texts come back in the order shown.
                var shown = Click(f, "barButtonItem4", DialogResult.Yes);
                Assert.Equal(new[] { "Kayıt Edilecek Onaylıyor Musunuz?", "İşlem Tamamlandı" }, shown);
                // The saved record is read back over the arrival-to-info-day range; exactly one
                // must exist, and it carries the guide's RecId where the row showed its code.
                var info = Assert.Single(BelteTixMain.rClient.GetGuideInfo(Day, Day.AddDays(1), 0));
                Assert.Equal((ayse.RecId, lara.RecId, Day, Day.AddDays(1), 5), (info.GuideId, info.HotelId, info.ArrivalDate, info.InfoDate, info.Pax));
                f.Close();
            }
        }

        /// <summary>The info list in transfer in-house mode, as MainForm's item opens it, listed for the hotel's arrivals of the day.</summary>
        static GuideInfoList InHouse(Hotel hotel)
        {
            // The mode is a static flag set before the form is created and shown, so the screen
            // opens in in-house mode.
            BelteTixMain.RenlatorParamater.UseOnlyTransferInhouse = true;
            var f = new GuideInfoList();
            f.Show();
            Field<DateEdit>(f, "dDatebegin").DateTime = Day;
            Field<DateEdit>(f, "DdateEnd").DateTime = Day;
            // In this mode the list is filtered by hotel rather than by operator.
            Field<SearchLookUpEdit>(f, "otelsearchLookUpEdit1").EditValue = hotel.RecId;
            Field<SimpleButton>(f, "simpleButton1").PerformClick();
            return f;
        }

        /// <summary>
        /// In-house rows are read from the binding source rather than from the grid; the cast
        /// throws if anything other than a List of SamoInfo is bound.
        /// </summary>
        static List<BelteTix.Samo.Data.SamoInfo> InHouseRows(GuideInfoList f) => (List<BelteTix.Samo.Data.SamoInfo>)Field<BindingSource>(f, "samoInfoBindingSource").DataSource;

        static GuideInfo StoredInfo(Guide guide, Hotel hotel)
        {
            // The info time is 10:00 on the day after arrival; the export test expects that hour
            // in its Info Saati column.
            var info = new GuideInfo { State = State.Added, GuideId = guide.RecId, HotelId = hotel.RecId, ArrivalDate = Day, InfoDate = Day.AddDays(1).AddHours(10), Pax = 2 };
            // The RecId the service assigns is copied back, so list rows can be matched to this
            // record and it can later be saved again as Modified.
            info.RecId = (int)BelteTixMain.rClient.UpdateGuideInfo(info).RecId;
            return info;
        }

        [Fact]
        public void In_house_arrivals_of_a_hotel_are_listed_and_a_note_on_the_selected_rows_shows_on_the_next_list()
        {
            TestSession.Start();
            var lara = ReportData.Hotel("Lara Palace");
            var side = ReportData.Hotel("Side Star");
            var ayse = Guide("AY", lara);
            var flight = new Flight { FlightCode = "XQ140", State = State.Added };
            flight.RecId = (int)BelteTixMain.rClient.UpdateFlight(flight).RecId;
            var op = ReportData.Operator("Sun Tours");
            // Both stays at this hotel are on flight XQ140, and V1 also has one baby. V3 is at the
            // other hotel and must not appear.
            ReportData.Reservation(op, lara, "V1", Day, 7, 2, child: 1, more: d => { d.FlightId = flight.RecId; d.Baby = 1; });
            ReportData.Reservation(op, lara, "V2", Day, 5, 3, more: d => d.FlightId = flight.RecId);
            ReportData.Reservation(op, side, "V3", Day, 5, 4);
            var info = StoredInfo(ayse, lara);

            using (var f = InHouse(lara))
            {
                var rows = InHouseRows(f);
                // One row per reservation, both linked to the stored info record and its guide.
                // The rows are sorted by adults (2, then 3), so the check does not depend on list
                // order. C and B come from V1's child and baby and are zero for V2, with B held as
                // text.
                Assert.Equal(new[] { (Day, "XQ140", lara.RecId, "Lara Palace", ayse.RecId, info.RecId, info.InfoDate, 2, 1, "1"), (Day, "XQ140", lara.RecId, "Lara Palace", ayse.RecId, info.RecId, info.InfoDate, 3, 0, "0") },
                    rows.Select(r => (r.DDate, r.DFlight, r.HotelId.Value, r.SubCompanyName, r.GuideId.Value, r.RecId.Value, r.InfoDate.Value, r.A, r.C, r.B)).OrderBy(r => r.Item8));

                // Selects every row, opens the note panel, types a note and applies it; applying
                // must raise no message.
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1").SelectAll();
                Click(f, "barButtonItem9");
                Field<TextBox>(f, "textBox1").Text = "Lobide 10:00";
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(f, "simpleButton2").PerformClick()));

                // Read again after applying, every selected row carries the note.
                Assert.Equal(new[] { "Lobide 10:00", "Lobide 10:00" }, InHouseRows(f).Select(r => r.Remark));
                f.Close();
            }
        }

        [Fact]
        public void A_stored_in_house_info_record_is_deleted_from_the_list()
        {
            TestSession.Start();
            // The TourSaleInfo right is granted so that the delete button is enabled; the last
            // test shows it disabled without rights.
            TestSession.Grant("TourSaleInfo");
            var lara = ReportData.Hotel("Lara Palace");
            var ayse = Guide("AY", lara);
            ReportData.Reservation(ReportData.Operator("Sun Tours"), lara, "V1", Day, 7, 2);
            StoredInfo(ayse, lara);

            using (var f = InHouse(lara))
            {
                // Deleting asks for confirmation, answered Yes, then reports that the record was
                // deleted.
                Assert.Equal(new[] { "Silinecek Onaylıyor Musunuz?", "Kayıt Silindi" }, Click(f, "barButtonItem2", DialogResult.Yes));

                var row = Assert.Single(InHouseRows(f));
                // The row stays in the list with its info record id set to 0 and its info date
                // cleared, while the service no longer returns the record for the days around Day.
                Assert.Equal((0, (DateTime?)null), (row.RecId.Value, row.InfoDate));
                Assert.Empty(BelteTixMain.rClient.GetGuideInfo(Day, Day.AddDays(2), 0));
                Field<SimpleButton>(f, "simpleButton1").PerformClick();
                // After listing again, the row has no info record at all, so RecId is null rather
                // than the 0 left by the in-place delete.
                Assert.Null(Assert.Single(InHouseRows(f)).RecId);
                f.Close();
            }
        }

        [Fact]
        public void The_in_house_arrivals_are_exported_with_their_hotel_guide_and_note()
        {
            TestSession.Start();
            var lara = ReportData.Hotel("Lara Palace");
            var ayse = Guide("AY", lara);
            // flown on Mondays at 09:00 and Thursdays (the arrival day) at 14:30; the stay booked on the card, its guest on the flight
            var flight = new Flight { FlightCode = "XQ140", State = State.Added, FlightDetails = new[] { (1, 9), (4, 14.5) }.Select(r => new FlightDetail { BeginDate = Day.AddDays(-7), EndDate = Day.AddDays(7), FlightDay = (byte)r.Item1, ArrTime = Day.AddHours(r.Item2) }).ToList() };
            flight.RecId = (int)BelteTixMain.rClient.UpdateFlight(flight).RecId;
            // The flight is set on the reservation's guest through SrcFlightId, not on the
            // reservation itself; Code1 "BR" is what the Brand column shows.
            ReportData.Reservation(ReportData.Operator("Sun Tours"), lara, "V1", Day, 7, 2, child: 1, more: d => { d.ReservationDetailCustomers.Single().SrcFlightId = flight.RecId; d.Code1 = "BR"; }, guests: ReportData.Guest("ANNA", "KAYA"));
            var info = StoredInfo(ayse, lara);
            info.Note = "Lobide";
            info.State = State.Modified;
            // Saved again as Modified, so the stored record carries the note that the export's
            // Remark column shows.
            BelteTixMain.rClient.UpdateGuideInfo(info);

            // The temp folder's .xls files are recorded first, so the file the export writes is
            // then found as the single new one.
            var before = System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "*.xls").ToList();
            using (var f = InHouse(lara))
            {
                // listed again for its flight
                Field<TextEdit>(f, "textEdit1").Text = "XQ140";
                Field<SimpleButton>(f, "simpleButton1").PerformClick();
                // The export's dialog is answered OK, and the form is closed before the file is
                // opened.
                Click(f, "barButtonItem5", DialogResult.OK);
                f.Close();
            }
            var file = Assert.Single(System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "*.xls").Except(before));
            using (var stream = System.IO.File.OpenRead(file))
            using (var book = new ClosedXML.Excel.XLWorkbook(stream))
            {
                var sheet = book.Worksheet(1);
                var header = sheet.Row(1).CellsUsed().Select(c => c.GetString()).ToList();
                // Looks up a value in the first data row by header text, taken from row 1's used
                // cells, so the check does not depend on column order.
                string Cell(string column) => sheet.Cell(2, header.IndexOf(column) + 1).GetString();
                // TP is A plus C, 2 + 1 = 3; Saat is the 14:30 entry of the arrival day's flight
                // detail, not the 09:00 one.
                Assert.Equal(("BR", "XQ140", "14:30", "Lara Palace", "2", "1", "3"), (Cell("Brand"), Cell("Uçuş"), Cell("Saat"), Cell("Otel"), Cell("A"), Cell("C"), Cell("TP")));
                // Info Saati is the 10:00 of the stored info date, Guide Name the name Guide built
                // from the code, and Remark the saved note.
                Assert.Equal(("10:00", "AY Rehber", "Lobide"), (Cell("Info Saati"), Cell("Guide Name"), Cell("Remark")));
            }
            // Removes the exported file so later runs find only their own new file.
            System.IO.File.Delete(file);
        }

        [Fact]
        public void The_selected_hotel_rows_get_a_new_info_day_and_guide_at_once_and_are_saved_so()
        {
            TestSession.Start();
            var op = ReportData.Operator("Sun Tours");
            var lara = StoreSunset().Hotel;
            Guide("AY", lara);
            // MT is assigned only to another hotel, yet the panel still sets him on this hotel's
            // row.
            var mehmet = Guide("MT", ReportData.Hotel("Side Star"));
            ReportData.Reservation(op, lara, "V1", Day, 7, 2);

            using (var f = new GuideInfoList())
            {
                f.Show();
                Field<DateEdit>(f, "dDatebegin").DateTime = Day;
                Field<DateEdit>(f, "DdateEnd").DateTime = Day;
                Field<SearchLookUpEdit>(f, "OperatorsearchLookUpEdit1").EditValue = op.RecId;
                Field<SimpleButton>(f, "simpleButton1").PerformClick();
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView4").SelectAll();
                // Opens the panel that sets one info day and one guide on all selected rows at
                // once.
                Click(f, "barButtonItem7");
                Field<DateEdit>(f, "paneldateEdit").DateTime = Day.AddDays(4);
                Field<LookUpEdit>(f, "panelGuideEdit").EditValue = mehmet.RecId;
                // The panel's OK asks exactly one question, answered Yes.
                Assert.Single(Dialogs.Answer(DialogResult.Yes, () => Field<SimpleButton>(f, "panelokBtn").PerformClick()));

                var row = Assert.Single((IEnumerable<GuideInfoList.MyInfo>)Field<DevExpress.XtraGrid.GridControl>(f, "gridControl1").DataSource);
                Assert.Equal("MT3", row.KisaKod);
                Click(f, "barButtonItem4", DialogResult.Yes);
                // The stored record has the panel's day, four days after arrival and inside the
                // queried range, with the chosen guide in SelectedGuide.
                var info = Assert.Single(BelteTixMain.rClient.GetGuideInfo(Day, Day.AddDays(10), 0));
                Assert.Equal((Day.AddDays(4), mehmet.RecId), (info.InfoDate, info.SelectedGuide.Value));
                f.Close();
            }
        }

        [Fact]
        public void The_info_customer_detail_lists_the_guests_of_the_chosen_operator_checking_in()
        {
            TestSession.Start();
            var op = ReportData.Operator("Sun Tours");
            var lara = ReportData.Hotel("Lara Palace");
            // Saves a guest so it gets a RecId, then books a one-person stay at the hotel for the
            // given operator with that guest attached.
            void Stay(Operator of, string voucher, string last)
            {
                var guest = ReportData.Guest("Ali", last);
                guest.RecId = BelteTixMain.rClient.UpdateCustomer(guest).RecId;
                ReportData.Reservation(of, lara, voucher, Day, 7, 1, more: d => d.ReservationDetailCustomers = new List<ReservationDetailCustomer> { new ReservationDetailCustomer { CustomerId = guest.RecId } });
            }
            Stay(op, "V1", "Veli");
            Stay(ReportData.Operator("Moon Travel"), "V2", "Ak");

            using (var f = new GuideInfoList())
            {
                f.Show();
                Click(f, "barButtonItem6");
                // The button opens the detail as a separate form, found through
                // Application.OpenForms; exactly one must be open, and the using block disposes
                // it.
                using (var detail = Application.OpenForms.OfType<GuideInfoCustomerDetailForm>().Single())
                {
                    detail.beginDateEdit.DateTime = Day;
                    detail.endDateEdit.DateTime = Day;
                    detail.operatorEdit.EditValue = op.RecId;
                    // Once its id is set, the operator editor shows the operator's name.
                    Assert.Equal("Sun Tours", detail.operatorEdit.Text);
                    detail.listItem.PerformClick();
                    // Only the chosen operator's guest is listed; the other operator's guest
                    // arriving on the same day is not.
                    Assert.Equal("Veli", Assert.Single((IEnumerable<CustomerInfo>)detail.gridControl1.DataSource).LastName);
                }
                f.Close();
            }
        }

        [Fact]
        public void Without_the_delete_right_no_delete_and_a_list_without_operator_hotel_or_region_or_a_note_without_text_or_info_record_is_refused()
        {
            TestSession.Start();
            var lara = ReportData.Hotel("Lara Palace");
            Guide("AY", lara);
            ReportData.Reservation(ReportData.Operator("Sun Tours"), lara, "V1", Day, 7, 2);
            // Clearing the user's rights before the form opens leaves its delete button disabled.
            BelteTixMain.bizimUser.UserRights.Clear();

            using (var f = InHouse(lara))
            {
                Assert.False(Field<DevExpress.XtraBars.BarItem>(f, "barButtonItem2").Enabled);
                Field<SearchLookUpEdit>(f, "otelsearchLookUpEdit1").EditValue = null;
                // With the hotel cleared and no operator, group or region chosen, listing is
                // refused with this single message.
                Assert.Equal(new[] { "Operatör,Operatör Grubu,Otel ya da Bölde seçiniz!" }, Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(f, "simpleButton1").PerformClick()));
                // The earlier result stays listed after the refusal.
                Assert.Single(InHouseRows(f));

                Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1").SelectAll();
                Click(f, "barButtonItem9");
                var note = Field<SimpleButton>(f, "simpleButton2");
                // An empty note is refused first.
                Assert.Equal(new[] { "Not giriniz" }, Dialogs.Answer(DialogResult.OK, () => note.PerformClick()));
                Field<TextBox>(f, "textBox1").Text = "Lobide";
                // With text but no stored info record behind the rows, the note is refused again
                // and no row gets a remark.
                Assert.Equal(new[] { "Info kaydı bulunamadı" }, Dialogs.Answer(DialogResult.OK, () => note.PerformClick()));
                Assert.Null(InHouseRows(f).Single().Remark);
                f.Close();
            }
        }
    }
}
