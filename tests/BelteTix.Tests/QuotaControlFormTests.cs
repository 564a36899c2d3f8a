/*
 * Drives the quota chart screen. Quota stores a hotel with a double room, a five-room contract
 * quota over three days starting ten days ahead, and a two-night booking by one operator. Open
 * fills the date, hotel and operator filters, and Chart then searches and reads the single grid
 * row. Choose selects day cells by their ddMMyy column names. The tests run the bar actions on the
 * chosen cells and read the chart again. Each cell shows sold over quota, followed by a marker
 * letter once a request, salable rooms, an opening or a blockade has been stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>QuotaControlForm: the chart of rooms sold and quota of a hotel's room types by day for an
    /// operator, and the actions on the cells chosen in it (a request for more rooms, salable rooms, opening for sale, a blockade),
    /// opened as MainForm's ribbon item opens it.</summary>
    public class QuotaControlFormTests
    {
        public QuotaControlFormTests() { TestSession.Start(); }

        /// <summary>
        /// Set ten days after today, so the tested dates move with the run date and Col turns them
        /// into column names.
        /// </summary>
        static readonly DateTime Day = DateTime.Today.AddDays(10);
        /// <summary>
        /// Columns are named day, month and two-digit year, so the same day of another year gets a
        /// distinct column.
        /// </summary>
        static string Col(DateTime d) => d.ToString("ddMMyy");

        /// <summary>The hotel of ContractsData.StoreSunset (on the hotel network) with its double room, a contract quota of 5 rooms for
        /// three days and one room booked by the operator for the first two nights.</summary>
        static (Hotel hotel, HotelRoomType room, Operator op) Quota()
        {
            var s = ContractsData.StoreSunset();
            s.Hotel.HotelInformationId = 5;
            BelteTixMain.rClient.UpdateHotel(s.Hotel);
            ContractsData.StoreContract(s, contract => contract.ContractQuotas = new List<ContractQuota> { new ContractQuota { BeginDate = Day, EndDate = Day.AddDays(2), Quota = 5,
                ContQuotaRooms = new List<ContQuotaRoom> { new ContQuotaRoom { RoomTypeId = s.Room.RecId } } } });
            var op = ReportData.Operator("Sun Tours");
            // Reloaded after the hotel update so the static hotel list holds the updated hotel.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            // Two nights from Day for the double room: Day and the next day count one sold room,
            // the third day none.
            ReportData.Reservation(op, s.Hotel, "V1", Day, 2, 2, more: d => d.RoomTypeId = s.Room.RecId);
            return (s.Hotel, s.Room, op);
        }

        static QuotaControlForm Open(Hotel hotel, Operator op)
        {
            var form = new QuotaControlForm();
            form.Show();
            // Only the filters are set; nothing is searched until Chart clicks SearchButton.
            TestSession.Find<DateEdit>(form, "BeginDateEditor").EditValue = Day;
            TestSession.Find<DateEdit>(form, "EndDateEditor").EditValue = Day.AddDays(2);
            TestSession.Find<SearchLookUpEdit>(form, "HotelSearchLookUpEdit").EditValue = hotel.RecId;
            TestSession.Find<SearchLookUpEdit>(form, "OperatorSearchLookUpEdit").EditValue = op.RecId;
            return form;
        }

        static DataRow Chart(QuotaControlForm form)
        {
            TestSession.Find<SimpleButton>(form, "SearchButton").PerformClick();
            // Expects exactly one room-type row; the test with two room types reads the view
            // directly instead.
            return ((DataTable)ReportScreen.Field<DevExpress.XtraGrid.GridControl>(form, "gridControl1").DataSource).Rows.Cast<DataRow>().Single();
        }

        static void Choose(QuotaControlForm form, params DateTime[] days)
        {
            var view = ReportScreen.Field<BandedGridView>(form, "bandedGridView1");
            // Clears first so cells chosen for an earlier action don't join the new choice.
            view.ClearSelection();
            // Selects in row 0 only, the single room type stored by Quota.
            foreach (var d in days) view.SelectCell(0, view.Columns[Col(d)]);
        }

        [Fact]
        public void TheChartShowsRoomsSoldOverQuotaByDayAndARequestMarksItsDays()
        {
            var (hotel, room, op) = Quota();
            using (var form = Open(hotel, op))
            {
                var row = Chart(form);
                Assert.Equal("DBL", row["RoomTypeCode"]);
                // 1/5 means one room sold of a quota of five; the third day shows 0/5 because the
                // booking covers two nights.
                Assert.Equal(new object[] { "1/5", "1/5", "0/5" }, new object[] { row[Col(Day)], row[Col(Day.AddDays(1))], row[Col(Day.AddDays(2))] });

                // a request for two more rooms on the last two days, through the request dialog
                Choose(form, Day.AddDays(1), Day.AddDays(2));
                // Dialogs.Answer answers the dialogs with OK, runs the callback on the request
                // dialog, and returns the texts of the messages shown.
                var shown = Dialogs.Answer(System.Windows.Forms.DialogResult.OK, () => ReportScreen.Click(form, "barButtonItem3"), d =>
                {
                    // The dialog opens with the first and last chosen days as its range.
                    Assert.Equal(Day.AddDays(1), ((QuotaControlEdit)d).BeginDateEditor.EditValue);
                    Assert.Equal(Day.AddDays(2), ((QuotaControlEdit)d).EndDateEditor.EditValue);
                    TestSession.Find<SpinEdit>(d, "roomSpinEdit").EditValue = 2m;
                    TestSession.Find<SimpleButton>(d, "saveButton").PerformClick();
                });
                Assert.Empty(shown);
                var request = BelteTixMain.rClient.GetTempQuotaList(new TempQuotaRequest { HotelId = hotel.RecId, QuotaDateBegin = Day, QuotaDateEnd = Day.AddDays(2), OnlyWaiting = true }).Single();
                // A single waiting request for the chosen room type and days, with the 2 typed
                // rooms stored as Extra.
                Assert.Equal((room.RecId, Day.AddDays(1), Day.AddDays(2), 2), (request.RoomTypeId, request.BeginDate, request.EndDate, request.Extra));

                row = Chart(form);
                // The /x marker appears only on the requested days.
                Assert.Equal(new object[] { "1/5", "1/5/x", "0/5/x" }, new object[] { row[Col(Day)], row[Col(Day.AddDays(1))], row[Col(Day.AddDays(2))] });
                // a second request that takes in one of those days is refused
                Choose(form, Day, Day.AddDays(1));
                // Day+1 is already requested, so the action shows only this message.
                Assert.Equal(new[] { "Daha önce talep geçilmiş tarihler var" }, Dialogs.Answer(System.Windows.Forms.DialogResult.OK, () => ReportScreen.Click(form, "barButtonItem3")));
            }
        }

        [Fact]
        public void ARequestOverTwoRoomTypesAndTwoDaysIsStoredOnceForEachRoomType()
        {
            var (hotel, room, op) = Quota();
            // A second room type for the hotel, with its own three-room quota below, giving the
            // chart a second row.
            var twin = new HotelRoomType { HotelId = hotel.RecId, RoomTypeId = BelteTixMain.rClient.UpdateRoomType(new RoomType { Code = "TWN", Remark = "Twin" }).RecId, Remark = "Twin" };
            twin.RecId = BelteTixMain.rClient.UpdateHotelRoomType(twin).RecId;
            BelteTixMain.rClient.UpdateContract(new Contract { HotelId = hotel.RecId, ContractQuotas = new List<ContractQuota> { new ContractQuota { BeginDate = Day, EndDate = Day.AddDays(2), Quota = 3,
                ContQuotaRooms = new List<ContQuotaRoom> { new ContQuotaRoom { RoomTypeId = twin.RecId } } } } });
            using (var form = Open(hotel, op))
            {
                TestSession.Find<SimpleButton>(form, "SearchButton").PerformClick();
                var view = ReportScreen.Field<BandedGridView>(form, "bandedGridView1");
                view.ClearSelection();
                // Selects the same two days in both rows, four cells in all.
                foreach (var r in new[] { 0, 1 })
                    foreach (var d in new[] { Day, Day.AddDays(1) }) view.SelectCell(r, view.Columns[Col(d)]);
                Dialogs.Answer(System.Windows.Forms.DialogResult.OK, () => ReportScreen.Click(form, "barButtonItem3"), d =>
                {
                    TestSession.Find<SpinEdit>(d, "roomSpinEdit").EditValue = 1m;
                    TestSession.Find<SimpleButton>(d, "saveButton").PerformClick();
                });
                var requests = BelteTixMain.rClient.GetTempQuotaList(new TempQuotaRequest { HotelId = hotel.RecId, QuotaDateBegin = Day, QuotaDateEnd = Day.AddDays(2), OnlyWaiting = true });
                // Stored as two requests, one per room type and not one per cell; both sides are
                // sorted so the row order doesn't matter.
                Assert.Equal(new[] { room.RecId, twin.RecId }.OrderBy(i => i), requests.Select(q => q.RoomTypeId).OrderBy(i => i));
            }
        }

        [Fact]
        public void SalableRoomsTypedForAChosenDayAreStoredAndMarkTheDay()
        {
            var (hotel, room, op) = Quota();
            using (var form = Open(hotel, op))
            {
                Chart(form);
                Choose(form, Day.AddDays(2));
                // barButtonItem5 shows the salable-room panel on the form itself.
                ReportScreen.Click(form, "barButtonItem5");
                Assert.True(TestSession.Find<DevExpress.XtraEditors.PanelControl>(form, "panelControlSalableRoom").Visible);
                TestSession.Find<TextEdit>(form, "Txt_SalableRoom").EditValue = 3;
                // simpleButton4 saves the typed 3 for the chosen day.
                TestSession.Find<SimpleButton>(form, "simpleButton4").PerformClick();

                var row = Chart(form);
                // The chosen day gets /z, and Day is left as it was.
                Assert.Equal("0/5/z", row[Col(Day.AddDays(2))]);
                Assert.Equal("1/5", row[Col(Day)]);
            }
        }

        [Fact]
        public void ADayOpenedForSaleIsMarkedOpenAndABlockedDayBlocked()
        {
            var (hotel, room, op) = Quota();
            using (var form = Open(hotel, op))
            {
                Chart(form);
                Choose(form, Day);
                // barButtonItem8 opens Day for sale with no further input.
                ReportScreen.Click(form, "barButtonItem8");
                Choose(form, Day.AddDays(2));
                // barButtonItem9 blocks the chosen day and uses the same panel for a room count.
                ReportScreen.Click(form, "barButtonItem9");
                TestSession.Find<TextEdit>(form, "Txt_SalableRoom").EditValue = 2;
                TestSession.Find<SimpleButton>(form, "simpleButton4").PerformClick();

                var row = Chart(form);
                // The opened day shows /o, the blocked day /b, and the middle day is untouched.
                Assert.Equal(new object[] { "1/5/o", "1/5", "0/5/b" }, new object[] { row[Col(Day)], row[Col(Day.AddDays(1))], row[Col(Day.AddDays(2))] });
            }
        }

        [Fact]
        public void TheSameDayOfTheNextYearShowsItsOwnQuotaUnderItsOwnYearsBand()
        {
            var (hotel, room, op) = Quota();
            var next = Day.AddYears(1);
            BelteTixMain.rClient.UpdateContract(new Contract { HotelId = hotel.RecId, ContractQuotas = new List<ContractQuota> { new ContractQuota { BeginDate = next, EndDate = next, Quota = 7,
                ContQuotaRooms = new List<ContQuotaRoom> { new ContQuotaRoom { RoomTypeId = room.RecId } } } } });
            using (var form = Open(hotel, op))
            {
                // Widens the range out to the same day next year.
                TestSession.Find<DateEdit>(form, "EndDateEditor").EditValue = next;
                var row = Chart(form);
                // Each year keeps its own quota: 1/5 this year, and 0/7 next year, where there is
                // no booking.
                Assert.Equal(("1/5", "0/7"), (row[Col(Day)], row[Col(next)]));
                var columns = ReportScreen.Field<BandedGridView>(form, "bandedGridView1").Columns;
                // Day columns sit under a band captioned with month and year, so the two days fall
                // under different bands.
                Assert.Equal((Day.ToString("MMMM-yyyy"), next.ToString("MMMM-yyyy")), (columns[Col(Day)].OwnerBand?.Caption, columns[Col(next)].OwnerBand?.Caption));
            }
        }

        [Fact]
        public void TheChartNeedsAHotelAndAnOperator()
        {
            var (hotel, room, op) = Quota();
            using (var form = new QuotaControlForm())
            {
                form.Show();
                var search = TestSession.Find<SimpleButton>(form, "SearchButton");
                // With no hotel chosen, the search only shows a message.
                var shown = Dialogs.Answer(System.Windows.Forms.DialogResult.OK, () => search.PerformClick());
                TestSession.Find<SearchLookUpEdit>(form, "HotelSearchLookUpEdit").EditValue = hotel.RecId;
                shown.AddRange(Dialogs.Answer(System.Windows.Forms.DialogResult.OK, () => search.PerformClick()));
                // The hotel is checked before the operator, and each click shows one message.
                Assert.Equal(new[] { "Otel seçiniz", "Operator seçiniz" }, shown);
            }
        }

        [Fact]
        public void TheChartShowsTheRoomTypeAndADayColumnForEachDayUnderTheirBands()
        {
            var (hotel, room, op) = Quota();
            using (var form = Open(hotel, op))
            {
                Chart(form);
                // Only the room-type code and one column per day of the three-day range are
                // visible.
                Assert.Equal(new[] { "RoomTypeCode", Col(Day), Col(Day.AddDays(1)), Col(Day.AddDays(2)) },
                    ReportScreen.Field<BandedGridView>(form, "bandedGridView1").VisibleColumns.Select(c => c.FieldName));
            }
        }
    }
}
