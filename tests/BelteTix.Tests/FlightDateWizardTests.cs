/*
 * Drives FlightTicketManagement and the FlightDateWizard it opens. Setup stores a flight with
 * seven dates, one for each day of a week starting on Monday, each with capacity 100 and adult
 * price 100. RunWizard lists that week on the dates screen, selects the given grid rows, opens the
 * wizard and runs a fill step on it. It then clicks save and returns the texts of the messages
 * shown, each answered Yes. The tests compare those texts and the dates read back through Stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Tickets;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The flight date wizard (FlightDateWizard) as the charter flight dates screen opens it: the
    /// ticked field is written onto the flight's dates of the range on the ticked weekdays; the baby age
    /// limit may not reach the child's, and a save with no field ticked changes nothing.</summary>
    public class FlightDateWizardTests
    {
        /// <summary>
        /// Monday is a Monday, so stored date index d falls on Monday plus d days: index 3 is
        /// Thursday and index 6 is Sunday.
        /// </summary>
        static readonly DateTime Monday = new DateTime(2025, 6, 2);

        static Flight Setup()
        {
            TestSession.Start();
            var flight = new Flight { FlightCode = "XC 900", FlightType = 1 };
            flight.RecId = BelteTixMain.rClient.UpdateFlight(flight).RecId;
            BelteTixMain.FlightList = new List<Flight> { flight };
            for (int d = 0; d < 7; d++)
                BelteTixMain.rClient.UpdateFlightDate(new FlightDate { FlightId = flight.RecId, FlightDate1 = Monday.AddDays(d), Capacity = 100, AdultPrice = 100 });
            return flight;
        }

        /// <summary>
        /// Ordered by date, so list index 0 is Monday and index 6 is Sunday.
        /// </summary>
        static List<FlightDate> Stored(Flight flight) => BelteTixMain.rClient.GetFlightDateList(new FlightManagementRequest { FlightId = flight.RecId, BeginDate = Monday, EndDate = Monday.AddDays(6) }).OrderBy(d => d.FlightDate1).ToList();

        /// <summary>Lists the week on the flight dates screen, opens the wizard from it, fills the range and
        /// what <paramref name="fill"/> sets, and saves; answers the messages shown Yes.</summary>
        static List<string> RunWizard(FlightTicketManagement dates, Flight flight, Action<FlightDateWizard> fill, params int[] chosen)
        {
            // Flight and range are set before listButton is clicked so the grid shows the week.
            // The selection is then cleared and only the chosen rows are selected.
            dates.flightLookUpEdit.EditValue = flight.RecId;
            dates.beginDateEdit.DateTime = Monday;
            dates.endDateEdit.DateTime = Monday.AddDays(6);
            dates.listButton.PerformClick();
            dates.gridView1.ClearSelection();
            foreach (int row in chosen) dates.gridView1.SelectRow(row);
            // Card runs the lambda on the wizard that wizardItem opens, and Answer replies Yes to
            // each message and returns their texts.
            return new Card<FlightDateWizard>(wizard =>
            {
                // The range is set before fill, so a fill can override it, as the range test does.
                ReportScreen.Field<DateEdit>(wizard, "basTarDateEdit").DateTime = Monday;
                ReportScreen.Field<DateEdit>(wizard, "bitTarDateEdit").DateTime = Monday.AddDays(6);
                fill(wizard);
                ReportScreen.Click(wizard, "barButtonItem6");
                // The wizard is closed here only if the save left it open.
                if (wizard.Visible) wizard.Close();
            }).Answer(DialogResult.Yes, () => dates.wizardItem.PerformClick());
        }

        [Fact]
        public void The_adult_price_goes_onto_the_dates_of_the_range_on_the_ticked_weekdays()
        {
            var flight = Setup();
            using (var dates = new FlightTicketManagement())
            {
                dates.Show();
                var shown = RunWizard(dates, flight, wizard =>
                {
                    ReportScreen.Field<CheckEdit>(wizard, "adultCheck").Checked = true;
                    ReportScreen.Field<TextEdit>(wizard, "adultEdit").EditValue = 150;
                    // Unticking pazar leaves the Sunday date, index 6, at 100.
                    ReportScreen.Field<CheckEdit>(wizard, "pazarCheckEdit").Checked = false;
                });

                // In range mode one confirmation is shown before the write.
                Assert.Equal(new[] { "Girdiğiniz tarih aralığındaki  kayıtlar değiştirilecek.Onaylıyor musunuz?" }, shown);
                var stored = Stored(flight);
                Assert.Equal(new[] { 150.0, 150, 150, 150, 150, 150, 100 }, stored.Select(d => d.AdultPrice));
                // Only the adult field was ticked, so capacity stays 100 on every date.
                Assert.All(stored, d => Assert.Equal(100, d.Capacity));
                // The dates screen read its dates again.
                Assert.Equal(150.0, ((FlightDate)dates.gridView1.GetRow(0)).AdultPrice);
            }
        }

        [Fact]
        public void A_baby_age_limit_at_the_childs_or_no_field_ticked_changes_nothing()
        {
            var flight = Setup();
            using (var dates = new FlightTicketManagement())
            {
                dates.Show();
                var refused = RunWizard(dates, flight, wizard =>
                {
                    // Equal baby and child end ages (12 and 12) are refused; the only message is
                    // the refusal, with no confirmation.
                    ReportScreen.Field<CheckEdit>(wizard, "babyEndCheck").Checked = true;
                    ReportScreen.Field<CheckEdit>(wizard, "childEndCheck").Checked = true;
                    ReportScreen.Field<TextEdit>(wizard, "babyEndEdit").EditValue = 12;
                    ReportScreen.Field<TextEdit>(wizard, "childEndEdit").EditValue = 12;
                });
                Assert.Equal(new[] { "Bebek bitiş yaşı Çocuk bitiş yaşı ile aynı olamaz!" }, refused);
                // With nothing set in the wizard, no field is ticked. Only the last message is
                // compared.
                var nothing = RunWizard(dates, flight, wizard => { });
                Assert.Equal("Değişiklik yapılacak alan seçmediniz!", nothing.Last());
                // Neither run wrote anything: all seven dates keep capacity 100 and adult price
                // 100.
                Assert.All(Stored(flight), d => Assert.Equal((100, 100.0), (d.Capacity, d.AdultPrice)));
            }
        }

        [Fact]
        public void The_capacity_goes_onto_the_date_chosen_on_the_dates_screen()
        {
            var flight = Setup();
            using (var dates = new FlightTicketManagement())
            {
                dates.Show();
                var shown = RunWizard(dates, flight, wizard =>
                {
                    // Index 0 makes the wizard act on the rows selected on the dates screen. Here
                    // that is row 3, the Thursday.
                    ReportScreen.Field<RadioGroup>(wizard, "typeRadioGroup").SelectedIndex = 0;
                    ReportScreen.Field<CheckEdit>(wizard, "capacityCheck").Checked = true;
                    ReportScreen.Field<TextEdit>(wizard, "capacityEdit").EditValue = 80;
                }, 3);
                Assert.Equal(new[] { "Seçilen kayıtlar değiştirilecek.Onaylıyor musunuz?" }, shown);
                // Only the Thursday at index 3 gets 80.
                Assert.Equal(new[] { 100, 100, 100, 80, 100, 100, 100 }, Stored(flight).Select(d => d.Capacity));
            }
        }

        [Fact]
        public void The_adult_price_goes_onto_the_dates_of_the_ticked_cabin_class_only()
        {
            var flight = Setup();
            int Cabin(string code) => BelteTixMain.rClient.UpdateCabinClass(new CabinClass { ClassCode = code }).RecId;
            int economy = Cabin("ECO"), business = Cabin("BUS");
            foreach (var (date, i) in Stored(flight).Select((d, i) => (d, i)))
            {
                (date.CabinClassId, date.State) = (i < 3 ? economy : business, State.Update);
                BelteTixMain.rClient.UpdateFlightDate(date);
            }
            using (var dates = new FlightTicketManagement())
            {
                dates.Show();
                RunWizard(dates, flight, wizard =>
                {
                    // The checked combo takes its selection as the text of the ids, here only the
                    // economy id.
                    ReportScreen.Field<CheckedComboBoxEdit>(wizard, "cabinCombo").EditValue = economy.ToString();
                    ReportScreen.Field<CheckEdit>(wizard, "adultCheck").Checked = true;
                    ReportScreen.Field<TextEdit>(wizard, "adultEdit").EditValue = 150;
                });
                // Only the three economy dates get 150.
                Assert.Equal(new[] { 150.0, 150, 150, 100, 100, 100, 100 }, Stored(flight).Select(d => d.AdultPrice));
            }
        }

        [Fact]
        public void A_baby_age_limit_above_the_childs_a_missing_begin_date_or_a_range_without_dates_changes_nothing()
        {
            var flight = Setup();
            using (var dates = new FlightTicketManagement())
            {
                dates.Show();
                // Every run ticks capacity at 80, so each refusal comes from the input under test
                // and not from having no field ticked.
                List<string> Run(Action<FlightDateWizard> fill) => RunWizard(dates, flight, wizard =>
                {
                    ReportScreen.Field<CheckEdit>(wizard, "capacityCheck").Checked = true;
                    ReportScreen.Field<TextEdit>(wizard, "capacityEdit").EditValue = 80;
                    fill(wizard);
                });
                // A baby end age of 6 above a child end age of 2 gets its own refusal, distinct
                // from the equal-ages one.
                Assert.Equal(new[] { "Bebek bitiş yaşı Çocuk bitiş yaşından küçük olamaz!" }, Run(wizard =>
                {
                    ReportScreen.Field<CheckEdit>(wizard, "babyEndCheck").Checked = true;
                    ReportScreen.Field<CheckEdit>(wizard, "childEndCheck").Checked = true;
                    ReportScreen.Field<TextEdit>(wizard, "babyEndEdit").EditValue = 6;
                    ReportScreen.Field<TextEdit>(wizard, "childEndEdit").EditValue = 2;
                }));
                Assert.Equal(new[] { "Başlangıç Tarihi seçiniz!" }, Run(wizard => ReportScreen.Field<DateEdit>(wizard, "basTarDateEdit").EditValue = null));
                // A range 30 to 36 days later holds no stored dates. Only the last message is
                // compared.
                Assert.Equal("Girilen tarih aralığı ve sınıf seçimine göre değişiklik yapılacak kayıt bulunamadı!", Run(wizard =>
                {
                    ReportScreen.Field<DateEdit>(wizard, "basTarDateEdit").DateTime = Monday.AddDays(30);
                    ReportScreen.Field<DateEdit>(wizard, "bitTarDateEdit").DateTime = Monday.AddDays(36);
                }).Last());
                // After all three runs every capacity is still 100.
                Assert.All(Stored(flight), d => Assert.Equal(100, d.Capacity));
            }
        }
    }
}
