/*
 * Drives the flight list forms and the flight card they open for a new or existing flight. Setup
 * grants the flight rights and stores a company and two airports. SaveNew opens FlightList, or
 * FlightManagementList for a charter, clicks new, and fills the card through Fill and an optional
 * schedule step. It then saves and returns the messages, each answered Yes by Dialogs.Answer.
 * Tests read flights, schedule rows, transfers and flight days back through rClient. Field and
 * Find come unqualified from the static import of TestSession.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>The flight card as the flight list (MainForm's ribbon item) opens it for a new flight: the
    /// flight's code, dates, company, airports and remark stored; a reversed date range refused.</summary>
    public class FlightEditTests
    {
        static (FlightCompany company, Region from, Region to) Setup()
        {
            TestSession.Start();
            return Airports();
        }

        /// <summary>The flight screens' rights and code captions, a flight company and two airports stored.</summary>
        internal static (FlightCompany company, Region from, Region to) Airports()
        {
            EarlyEditTests.Grant("Flights");
            var company = new FlightCompany { Code = "XQ", Name = "SunExpress" };
            company.RecId = BelteTixMain.rClient.UpdateFlightCompany(company).RecId;
            // AirPort = 1 is set on both regions, the two picked as the flight's airports.
            var from = new Region { RegionCode = "FRA", RegionName = "Frankfurt", AirPort = 1 };
            from.RecId = BelteTixMain.rClient.UpdateRegion(from).RecId;
            var to = new Region { RegionCode = "AYT", RegionName = "Antalya", AirPort = 1 };
            to.RecId = BelteTixMain.rClient.UpdateRegion(to).RecId;
            // The region list is reloaded after both airports are stored, so
            // BelteTixMain.regionList includes them.
            BelteTixMain.regionList = BelteTixMain.rClient.GetRegionlist();
            return (company, from, to);
        }

        static List<string> SaveNew(string code, DateTime begin, DateTime end, FlightCompany company, Region from, Region to, Action<Form> schedule = null, bool charter = false, string saveItem = "barButtonItem1")
        {
            // The cast gives both branches the common type CodeListForm<Flight>, which supplies
            // newItem for either list.
            using (var list = charter ? (CodeListForm<Flight>)new FlightManagementList() : new FlightList())
            {
                list.Show();
                return Dialogs.Answer(DialogResult.Yes, () => list.newItem.PerformClick(), card =>
                {
                    Fill(card, code, begin, end, company, from, to);
                    // The remark is written after Fill; the first test reads it back as Remark.
                    GridUser.Write(Field<MemoEdit>(card, "memoEdit1"), "Morning rotation");
                    schedule?.Invoke(card);
                    Field<BarButtonItem>(card, saveItem).PerformClick();
                    // A save may dispose the card. It is closed here only if still open, so Answer
                    // can return.
                    if (!card.IsDisposed)
                        card.Close();
                });
            }
        }

        /// <summary>A flight card's code and dates typed in, its company and airports picked from their lists.</summary>
        internal static void Fill(Form card, string code, DateTime begin, DateTime end, FlightCompany company, Region from, Region to)
        {
            GridUser.Write(Field<TextEdit>(card, "textEdit1"), code);
            GridUser.Write(Field<DateEdit>(card, "dateEdit1"), begin);
            GridUser.Write(Field<DateEdit>(card, "dateEdit2"), end);
            // The pickers are matched by display text: the company by Name and the airports by
            // RegionName.
            GridUser.Pick(Field<SearchLookUpEdit>(card, "searchLookUpEdit1"), company.Name);
            GridUser.Pick(Field<SearchLookUpEdit>(card, "searchLookUpEdit2"), from.RegionName);
            GridUser.Pick(Field<SearchLookUpEdit>(card, "searchLookUpEdit3"), to.RegionName);
        }

        [Fact]
        public void A_new_flight_is_stored_with_its_code_dates_company_airports_and_remark()
        {
            var (company, from, to) = Setup();
            // A valid card shows only the save confirmation, which is answered Yes.
            Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, SaveNew("XQ 960", new DateTime(2031, 5, 1), new DateTime(2031, 10, 31), company, from, to));

            var flight = Assert.Single(BelteTixMain.rClient.GetFlightList("", 0).Where(f => f.FlightCode == "XQ 960"));
            Assert.Equal((new DateTime(2031, 5, 1), new DateTime(2031, 10, 31), company.RecId, from.RecId, to.RecId, "Morning rotation"),
                (flight.BeginDate.Value, flight.EndDate.Value, flight.FlightCompanyId.Value, flight.FromId.Value, flight.ToId.Value, flight.Remark));
            // Authority is checked only to be above zero once the flight is saved.
            Assert.True(flight.Authority > 0);
        }

        [Fact]
        public void A_flight_with_its_dates_reversed_is_refused()
        {
            var (company, from, to) = Setup();
            // The end date comes before the begin date, so the save is refused and the flight is
            // never stored.
            Assert.Contains("Bitiş Tarihi başlangıç tarihinden kücük olamaz", SaveNew("XQ 961", new DateTime(2031, 10, 31), new DateTime(2031, 5, 1), company, from, to));
            Assert.DoesNotContain(BelteTixMain.rClient.GetFlightList("", 0), f => f.FlightCode == "XQ 961");
        }

        /// <summary>
        /// This is the period shared by the flights and the schedule wizard below.
        /// </summary>
        static readonly DateTime Begin = new DateTime(2031, 5, 1), End = new DateTime(2031, 10, 31);

        /// <summary>The schedule wizard of the card: the period, the arrival and departure times and only the
        /// weekdays named ticked, added as schedule rows.</summary>
        static void Schedule(Form card, params string[] days)
        {
            Week(card, days);
            // simpleButton1 adds the wizard's choices as schedule rows.
            Field<SimpleButton>(card, "simpleButton1").PerformClick();
        }

        /// <summary>The card's wizard popup opened with the period, the times and the weekdays named ticked.</summary>
        static void Week(Form card, params string[] days)
        {
            // barButtonItem3 opens the wizard popup. FdateEdit2 gets 10:30, which is read back as
            // ArrTime, and FdateEdit1 gets 08:00.
            Field<BarButtonItem>(card, "barButtonItem3").PerformClick();
            Field<DateEdit>(card, "BasdateEdit1").EditValue = Begin;
            Field<DateEdit>(card, "BitdateEdit2").EditValue = End;
            Field<DateEdit>(card, "FdateEdit2").EditValue = Begin.AddHours(10.5);
            Field<DateEdit>(card, "FdateEdit1").EditValue = Begin.AddHours(8);
            // Every weekday box is set, so days not named are unticked rather than left as they
            // were.
            foreach (var day in new[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" })
                Field<CheckEdit>(card, "ch" + day).Checked = days.Contains(day);
        }

        /// <summary>
        /// The flight is found by code in the list, then loaded with GetFlight, whose FlightDetails
        /// the tests read.
        /// </summary>
        static Flight Stored(string code) => BelteTixMain.rClient.GetFlight(BelteTixMain.rClient.GetFlightList("", 0).Single(f => f.FlightCode == code).RecId);

        [Fact]
        public void The_weekdays_ticked_in_the_schedule_wizard_are_stored_as_the_flights_schedule_rows()
        {
            var (company, from, to) = Setup();
            SaveNew("XQ 962", Begin, End, company, from, to, card => Schedule(card, "Monday", "Friday"));
            // Monday is stored as FlightDay 1 and Friday as 5. Each row carries the period and a
            // 10:30 arrival from FdateEdit2.
            Assert.Equal(new[] { (1, Begin, End, 10, 30), (5, Begin, End, 10, 30) },
                Stored("XQ 962").FlightDetails.Select(d => ((int)d.FlightDay, d.BeginDate, d.EndDate, d.ArrTime.Hour, d.ArrTime.Minute)).OrderBy(d => d));
        }

        [Fact]
        public void A_schedule_row_deleted_on_the_card_is_gone_after_the_save_and_a_wizard_without_a_weekday_adds_none()
        {
            var (company, from, to) = Setup();
            SaveNew("XQ 963", Begin, End, company, from, to, card => Schedule(card, "Monday", "Friday"));
            using (var list = new FlightList())
            {
                list.Show();
                // Row 0 is the only flight stored in this test.
                list.gridView1.FocusedRowHandle = 0;
                Assert.Equal(new[] { "Lütfen Gün Seçiniz", "Kaydı Onaylıyor Musunuz?" }, Dialogs.Answer(DialogResult.Yes, () => list.editItem.PerformClick(), card =>
                {
                    // A wizard with no weekday ticked shows the first message and adds no row.
                    Schedule(card);
                    var rows = Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(card, "bandedGridView1");
                    // The Monday row (FlightDay 1) is focused, deleted by barButtonItem4 and then
                    // saved by barButtonItem1.
                    rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).Single(i => ((FlightDetail)rows.GetRow(i)).FlightDay == 1);
                    Field<BarButtonItem>(card, "barButtonItem4").PerformClick();
                    Field<BarButtonItem>(card, "barButtonItem1").PerformClick();
                }));
            }
            // Only Friday's row is left after the save.
            Assert.Equal(new byte[] { 5 }, Stored("XQ 963").FlightDetails.Select(d => d.FlightDay));
        }

        [Fact]
        public void The_schedule_times_go_onto_the_flights_transfers_of_their_weekday()
        {
            var (company, from, to) = Setup();
            SaveNew("XQ 964", Begin, End, company, from, to, card => Schedule(card, "Monday"));
            int flight = Stored("XQ 964").RecId;
            DateTime monday = new DateTime(2031, 6, 2), tuesday = monday.AddDays(1);
            // Two transfers are stored on the Monday, of types 1 and 2, and one type 1 transfer on
            // the Tuesday, each with a flight time of 01:00.
            foreach (var (type, day) in new[] { (1, monday), (2, monday), (1, tuesday) })
                BelteTixMain.rClient.UpdateTransferInfo(new TransferInfo { TransferType = (byte)type, FlightId = flight, FlightDate = day, TransferDate = day, FlightTime = day.AddHours(1) });
            using (var list = new FlightList())
            {
                list.Show();
                list.gridView1.FocusedRowHandle = 0;
                // barButtonItem5 asks for confirmation, writes the schedule times onto the
                // transfers and reports the update.
                Assert.Equal(new[] { "Transfer Operasyondaki Uçuş saatleri güncellenecektir \n Kaydı Onaylıyor Musunuz?", "Uçuk Saatleri güncellendi" },
                    Dialogs.Answer(DialogResult.Yes, () => list.editItem.PerformClick(), card => { Field<BarButtonItem>(card, "barButtonItem5").PerformClick(); card.Close(); }));
            }
            // Monday's type 1 transfer gets the 10:30 arrival and type 2 gets 08:00. The Tuesday
            // transfer keeps 01:00 because only Monday was scheduled.
            Assert.Equal(new[] { (1, monday.AddHours(10.5)), (1, tuesday.AddHours(1)), (2, monday.AddHours(8)) },
                BelteTixMain.rClient.GetTransferInfoList(monday, tuesday, 0, "", 0).Select(t => ((int)t.TransferType, t.FlightTime.Value)).OrderBy(t => t));
        }

        [Fact]
        public void A_new_charter_flight_gets_a_day_with_its_seats_and_times_on_each_ticked_weekday_of_the_period()
        {
            var (company, from, to) = Setup();
            DateTime monday = new DateTime(2031, 6, 2);
            SaveNew("XC 965", Begin, End, company, from, to, card =>
            {
                // The period is narrowed to Monday through Wednesday, so the Monday and Wednesday
                // ticks each give exactly one day, with 150 seats.
                Week(card, "Monday", "Wednesday");
                Field<DateEdit>(card, "BasdateEdit1").EditValue = monday;
                Field<DateEdit>(card, "BitdateEdit2").EditValue = monday.AddDays(2);
                Field<CalcEdit>(card, "calcSeatnumber").EditValue = 150;
            }, charter: true);
            var flight = BelteTixMain.rClient.GetFlightList("", 0).Single(f => f.FlightCode == "XC 965");
            // Two days result, each with 150 seats and a 10:30 arrival on its own date.
            Assert.Equal(new[] { (monday, 150, monday.AddHours(10.5)), (monday.AddDays(2), 150, monday.AddDays(2).AddHours(10.5)) },
                BelteTixMain.rClient.GetFlightDays(flight.RecId).Select(d => (d.FlightDate.Value, d.SeatNumber, d.ArrivalTime.Value)).OrderBy(d => d));
        }

        [Fact]
        public void A_charter_flight_saved_on_its_list_is_offered_to_a_new_flight_contract()
        {
            var (company, from, to) = Setup();
            SaveNew("XC 967", Begin, End, company, from, to, charter: true);
            System.Collections.IEnumerable offered = null;
            using (var contracts = new FlightContractList())
            {
                contracts.Show();
                Dialogs.Answer(DialogResult.OK, () => contracts.newItem.PerformClick(), editor =>
                {
                    // The editor's flight lookup source is captured before the editor is closed
                    // with OK.
                    offered = (System.Collections.IEnumerable)Find<LookUpEdit>(editor, "FlightIdEdit").Properties.DataSource;
                    editor.Close();
                });
            }
            Assert.Contains(offered.Cast<Flight>(), f => f.FlightCode == "XC 967");
        }

        [Fact]
        public void Save_and_new_stores_the_flight_and_a_second_flight_but_not_the_same_code_on_the_same_dates()
        {
            var (company, from, to) = Setup();
            var shown = SaveNew("XQ 966", Begin, End, company, from, to, card =>
            {
                // The first click stores XQ 966. The second click, with the same code and dates,
                // is refused. The code is then changed, and SaveNew's final click on
                // barButtonItem6 stores XQ 967.
                Field<BarButtonItem>(card, "barButtonItem6").PerformClick();
                Field<BarButtonItem>(card, "barButtonItem6").PerformClick();
                Field<TextEdit>(card, "textEdit1").EditValue = "XQ 967";
            }, saveItem: "barButtonItem6");
            // There are six messages: a confirmation before each of the three saves, followed by
            // the stored, refused and stored results.
            Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?", "Kaydedildi", "Kaydı Onaylıyor Musunuz?", "Aynı Uçak kodu aynı tarihlerde tanımlanmış", "Kaydı Onaylıyor Musunuz?", "Kaydedildi" }, shown);
            Assert.Equal(new[] { "XQ 966", "XQ 967" }, BelteTixMain.rClient.GetFlightList("", 0).Select(f => f.FlightCode).OrderBy(c => c));
        }

        [Fact]
        public void A_flight_without_its_code_company_or_airports_is_refused()
        {
            var (company, from, to) = Setup();
            List<string> Without(string editor) => SaveNew("XQ 968", Begin, End, company, from, to, card =>
            {
                // After Fill, one editor is cleared, so each run lacks exactly one required value.
                Field<BaseEdit>(card, editor).EditValue = null;
            });
            Assert.Contains("Uçuş Kodu Yazınız", Without("textEdit1"));
            Assert.Contains("Uçuş Firması Seçiniz", Without("searchLookUpEdit1"));
            Assert.Contains("Geliş yönunu Seçiniz", Without("searchLookUpEdit2"));
            Assert.Contains("Gidiş Yönunu Seçiniz", Without("searchLookUpEdit3"));
            // None of the four runs stored a flight.
            Assert.Empty(BelteTixMain.rClient.GetFlightList("", 0));
        }
    }
}
