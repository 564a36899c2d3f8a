/*
 * Drives the _014_TransferInfoFilter screen through its kategori values and checks what each
 * opening offers and produces. Each test seeds hotels, operators, flights, vehicle jobs or guide
 * groups through the ReportData, TransferData and TourData helpers, opens the filter with Open and
 * works its controls inside ReportData.Modal, reaching the controls by name through
 * ReportScreen.Field and TestSession.Find. Choice lists are filled with Tick, which marks rows of
 * a popup grid by code before that popup's OK button is pressed. Report runs are captured with
 * ReportScreen.Previewed, and their DataSource and parameters are checked after the modal has
 * closed.
 */
using System;
using System.Collections;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_014_TransferInfoFilter: the filter of the transfer, pick-up, flight and guide lists, opened as
    /// MainForm's ribbon items open it (one kategori each) and as the vehicle management list opens it.</summary>
    public class TransferInfoFilterTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so the report environment is
        /// started again before every test.
        /// </summary>
        public TransferInfoFilterTests() { ReportScreen.Start(); }

        /// <summary>
        /// kategori is set in the object initializer, before the form is shown; in these tests 14
        /// opens the transfer list, 10 the info list and pick-up letter, and 24 the guide list, as
        /// the titles they assert show.
        /// </summary>
        static _014_TransferInfoFilter Open(int kategori) => new _014_TransferInfoFilter { kategori = kategori };

        /// <summary>Ticks the rows of a choice list (a popup grid of the screen) whose code is given.</summary>
        static void Tick(_014_TransferInfoFilter f, string view, params string[] codes)
        {
            // Tick only sets Sec to true: rows whose Kod is not among the codes keep their value,
            // and a code with no row is ignored. Kod goes through Convert.ToString, so a null cell
            // becomes an empty string and matches only an empty code.
            var grid = ReportScreen.Field<GridView>(f, view);
            for (int i = 0; i < grid.RowCount; i++)
                if (codes.Contains(Convert.ToString(grid.GetRowCellValue(i, "Kod"))))
                    grid.SetRowCellValue(i, "Sec", true);
        }

        [Fact]
        public void TheTransferListChoosesHotelsFromItsListAndSwitchesToTheDetailedList()
        {
            // Three hotels are seeded so that ticking two of them leaves one out, which the
            // selectedHotels check below relies on.
            ReportData.Hotel("Lara Palace");
            ReportData.Hotel("Kemer Beach");
            ReportData.Hotel("Side Garden");

            ReportData.Modal(Open(14), f =>
            {
                Assert.Equal("Transfer Listesi", f.Text);
                // A new transfer list starts on today's date.
                Assert.Equal(DateTime.Today, f.dateEdit1.DateTime);
                // the hotel list lies hidden on the form until the hotel editor drops it down, and its OK button closes it
                var hotels = ReportScreen.Field<PopupContainerControl>(f, "popupContainerControl1");
                Assert.False(hotels.Visible);
                TestSession.Find<PopupContainerEdit>(f, "popupContainerEdit1").ShowPopup();
                Assert.True(hotels.Visible);
                // LAR and SID are the codes of the first and third hotels; KEM, the second hotel's
                // code, is the one left out, as the check on selectedHotels shows.
                Tick(f, "gridView6", "LAR", "SID");
                ReportScreen.Field<SimpleButton>(f, "simpleButton2").PerformClick();
                Assert.False(hotels.Visible);
                // The editor's text is each ticked code followed by a comma, so two codes leave a
                // trailing comma.
                Assert.Equal("LAR,SID,", TestSession.Find<PopupContainerEdit>(f, "popupContainerEdit1").Text);
                var chosen = ReportScreen.Field<System.Collections.Generic.List<int>>(f, "selectedHotels");
                // selectedHotels holds record ids, not codes; both sides are sorted so only the
                // set of ids is compared, not the order they were ticked in.
                Assert.Equal(BelteTixMain.hotelList.Where(h => h.HotelCode != "KEM").Select(h => h.RecId).OrderBy(i => i), chosen.OrderBy(i => i));

                // The checkbox switches kategori from 14 to 38 for the detailed list and back
                // again when it is cleared.
                TestSession.Find<CheckEdit>(f, "checkEdit1").Checked = true;
                Assert.Equal(38, f.kategori);
                TestSession.Find<CheckEdit>(f, "checkEdit1").Checked = false;
                Assert.Equal(14, f.kategori);
            });
        }

        [Fact]
        public void TheTransferListShowsTheDaysArrivalsWithTheirVehicleAndTheNote()
        {
            // Both travellers share the day and the flights; the first has two guests and the
            // second one, which become the Adult counts 2 and 1 expected below.
            var day = new DateTime(2026, 12, 27);
            var (arrival, departure) = (TransferData.Flight("XQ100"), TransferData.Flight("XQ101"));
            TransferData.Travelling(ReportData.Operator("TUI"), ReportData.Hotel("Lara Palace"), "V1", day, arrival, day.AddDays(7), departure, "Ada Kaya", "Eda Kaya");
            TransferData.Travelling(ReportData.Operator("FTI"), ReportData.Hotel("Kemer Beach"), "V2", day, arrival, day.AddDays(7), departure, "Can Demir");
            // Puts the day's transfers on the VAN1 job, so each report row carries the plate text
            // expected below.
            TransferData.OnVehicle(TransferOperationListTests.ReadyJob(day, "VAN1"), day, 1);

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(Open(14), f =>
            {
                (f.dateEdit1.EditValue, f.dateEdit2.EditValue) = (day, day);
                // The note typed into this memo reaches the report as its Remark parameter.
                TestSession.Find<MemoEdit>(f, "NotesmemoEdit1").Text = "Havalimanı çıkışı";
                // Previewed captures the report that the click on the print item previews, so it
                // can be checked after the modal closes.
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3"));
            });
            Assert.IsType<_014_TransferListreport>(report);
            // Operator names are upper-cased so the check does not depend on their stored case,
            // and the tuples are sorted, which puts them in hotel-name order.
            Assert.Equal(new[] { ("Kemer Beach", "FTI", 1, "07 VAN1"), ("Lara Palace", "TUI", 2, "07 VAN1") },
                ((IEnumerable)report.DataSource).Cast<TransferInfo>().Select(t => (t.HotelName, t.OperatorName.ToUpperInvariant(), t.Adult, t.Plate)).OrderBy(t => t));
            Assert.Equal("Havalimanı çıkışı", report.Parameters["Remark"].Value);
        }

        [Fact]
        public void ThePickUpLetterInEnglishListsTheChosenGuidesTransfersWithTheirGuests()
        {
            var day = new DateTime(2026, 12, 27);
            var (arrival, departure) = (TransferData.Flight("XQ100"), TransferData.Flight("XQ101"));
            var (lara, kemer) = (ReportData.Hotel("Lara Palace"), ReportData.Hotel("Kemer Beach"));
            TransferData.Travelling(ReportData.Operator("TUI"), lara, "V1", day, arrival, day.AddDays(7), departure, "Ada Kaya");
            TransferData.Travelling(ReportData.Operator("FTI"), kemer, "V2", day, arrival, day.AddDays(7), departure, "Can Demir");
            var ali = TourData.Guide("ALI");
            // Each hotel's transfer goes onto its own vehicle job with its own guide; only the
            // first guide is chosen on the filter, so only the first hotel's transfer may reach
            // the letter.
            foreach (var (code, hotel, guide) in new[] { ("VAN1", lara, ali), ("VAN2", kemer, TourData.Guide("VELI")) })
            {
                // The job is read back, given the guide and saved before the hotel's transfer is
                // placed on it.
                var job = BelteTixMain.rClient.GetTourVehicle(TransferOperationListTests.ReadyJob(day, code));
                job.GuideId = guide.RecId;
                BelteTixMain.rClient.UpdateTourVehicle(job);
                TransferData.OnVehicle(job.RecId, day, 1, hotel.RecId);
            }

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(Open(10), f =>
            {
                (f.dateEdit1.EditValue, f.dateEdit2.EditValue, f.searchLookUpEdit7.EditValue) = (day, day, ali.RecId);
                // Format index 1 with the language item set to Eng gives
                // _010_TransfeInfoReportListFormat2 with English captions, as the label checks
                // below show.
                TestSession.Find<RadioGroup>(f, "rdFormatSelection").SelectedIndex = 1;
                ReportScreen.Field<DevExpress.XtraBars.BarEditItem>(f, "LangbarEditItem1").EditValue = "Eng";
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3"));
            });
            var letter = Assert.IsType<_010_TransfeInfoReportListFormat2>(report);
            Assert.Equal(("ARRIVAL FLIGHT INFORMATION", "FLIGHT NUMBER"), (letter.TuruxrLabel2.Text, letter.UcusxrTableCell34.Text));
            // Single fails if the other guide's transfer also got through the guide filter.
            var row = Assert.Single(((IEnumerable)report.DataSource).Cast<TransferInfo>());
            Assert.Equal(("Lara Palace", "XQ100", "Ada"), (row.HotelName, row.FlightCode, row.CustomerDetail.Single().FirstName));
        }

        [Fact]
        public void TheInfoListChoosesFlightsWithTheirRouteAndKeepsItsCopyAddress()
        {
            var ayt = new Region { RegionCode = "AYT", RegionName = "Antalya" };
            // UpdateRegion answers the stored record; its id is written back so the flights can
            // refer to the region.
            ayt.RecId = (int)BelteTixMain.rClient.UpdateRegion(ayt).RecId;
            var ist = new Region { RegionCode = "IST", RegionName = "İstanbul" };
            ist.RecId = (int)BelteTixMain.rClient.UpdateRegion(ist).RecId;
            // The cached region list is reloaded so the flight list can show region codes as From
            // and To.
            BelteTixMain.regionList = BelteTixMain.rClient.GetRegionlist();
            // The two flights differ in LineInfo and RoundTrip: the list shows 1 and 1 as Dış Hat
            // Dönüş, 0 and 0 as İç Hat Geliş.
            BelteTixMain.rClient.UpdateFlight(new Flight { FlightCode = "XQ100", FromId = ist.RecId, ToId = ayt.RecId, LineInfo = 1, RoundTrip = 1 });
            BelteTixMain.rClient.UpdateFlight(new Flight { FlightCode = "PC200", FromId = ayt.RecId, ToId = ist.RecId, LineInfo = 0, RoundTrip = 0 });

            ReportData.Modal(Open(10), f =>
            {
                Assert.Equal("Info Listesi", f.Text);
                // The info list shows the flight chooser and hides searchLookUpEdit5.
                Assert.True(TestSession.Find<PopupContainerEdit>(f, "popupContainerEdit2").Visible);
                Assert.False(TestSession.Find<GridLookUpEdit>(f, "searchLookUpEdit5").Visible);
                // The rows are read by reflection through V, since the test does not name their
                // type; the expected array fixes their order, PC200 first.
                var flights = ((IEnumerable)ReportScreen.Field<GridView>(f, "gridView9").DataSource).Cast<object>().ToList();
                Assert.Equal(new[] { "PC200 AYT>IST İç Hat Geliş", "XQ100 IST>AYT Dış Hat Dönüş" },
                    flights.Select(x => string.Format("{0} {1}>{2} {3} {4}", V(x, "Kod"), V(x, "From"), V(x, "To"), V(x, "Hat"), V(x, "GelisDonus"))));
                TestSession.Find<PopupContainerEdit>(f, "popupContainerEdit2").ShowPopup();
                Tick(f, "gridView9", "XQ100");
                ReportScreen.Field<SimpleButton>(f, "simpleButton5").PerformClick();
                Assert.Equal("XQ100,", TestSession.Find<PopupContainerEdit>(f, "popupContainerEdit2").Text);

                // The copy option and address are only set and no save button is pressed; the
                // second opening checks that they were kept when the form closed.
                TestSession.Find<CheckEdit>(f, "ce_CC").Checked = true;
                TestSession.Find<TextEdit>(f, "te_CCMail").Text = "ops@example.com";
            });

            // the next info list starts with the copy address kept at closing
            ReportData.Modal(Open(10), f =>
            {
                Assert.True(TestSession.Find<CheckEdit>(f, "ce_CC").Checked);
                Assert.Equal("ops@example.com", TestSession.Find<TextEdit>(f, "te_CCMail").Text);
            });
        }

        /// <summary>
        /// Reads a property by name; for a name the row lacks, GetProperty answers null and the
        /// call throws, failing the test.
        /// </summary>
        static object V(object row, string name) => row.GetType().GetProperty(name).GetValue(row);

        [Fact]
        public void TheGuideListOpenedFromTheVehiclePlanKeepsItsDayAndOffersTheGuideGroups()
        {
            var day = new DateTime(2025, 7, 3);
            // One guide form group is stored, so ANT is the single code the group lookup is
            // expected to offer.
            BelteTixMain.rClient.UpdateFormGroup(new FormGroup { FormName = "Rehber", GroupCode = "ANT", GroupName = "Antalya rehberleri" });

            var filter = Open(24);
            // The dates are set before the form is shown, as the vehicle plan opens it, and must
            // survive the opening rather than be reset to today.
            filter.dateEdit1.EditValue = day;
            filter.dateEdit2.EditValue = day;
            ReportData.Modal(filter, f =>
            {
                Assert.Equal("Rehber Transfer Listesi", f.Text);
                Assert.Equal(day, f.dateEdit1.DateTime);
                // The guide list shows the box for the start of the group code and hides
                // GrupCodetextEdit3.
                Assert.True(TestSession.Find<TextEdit>(f, "grupkodubegintextEdit").Visible);
                Assert.False(TestSession.Find<TextEdit>(f, "GrupCodetextEdit3").Visible);

                // The button makes the guide group lookup visible with its FormGroup records as
                // data source.
                TestSession.Find<SimpleButton>(f, "simpleButton4").PerformClick();
                var groups = TestSession.Find<LookUpEdit>(f, "guidegruplookUpEdit");
                Assert.True(groups.Visible);
                Assert.Equal(new[] { "ANT" }, ((IEnumerable)groups.Properties.DataSource).Cast<FormGroup>().Select(g => g.GroupCode));
            });
        }
    }
}
