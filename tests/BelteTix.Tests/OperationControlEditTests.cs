/*
 * Tests the operation invoice control for the jobs of one day. Each test starts from Setup, which
 * stores currencies, routes, a vehicle type and four jobs, then opens the screen with Open for
 * that day. Choose picks the jobs a button acts on. The test clicks items and buttons while
 * Dialogs.Answer answers and collects the messages shown. Results are checked in three places: the
 * screen's grids and pivot tables, the records read back through BelteTixMain.rClient, and the
 * newest workbook an export leaves in the temp folder, which LastExport reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The operation invoice control (OperationControlEdit) as the main window opens it: a day's
    /// vehicle jobs listed with their cost totals per currency, the chosen jobs' costs closed against their invoice and an invoice deleted by its number, extra costs, a fuel invoice shared out over the chosen
    /// jobs by their route distance, the jobs' amounts exported per operator, locks, and the vehicle
    /// management card it opens for a job.</summary>
    public class OperationControlEditTests
    {
        /// <summary>
        /// Open lists from Day to Day, so the job Setup puts on the following day is never listed.
        /// </summary>
        static readonly DateTime Day = new DateTime(2025, 7, 7);

        /// <summary>
        /// Holds the records Setup creates that the asserts refer to: the two currencies, the 100
        /// and 200 distance routes, and the two EUR jobs.
        /// </summary>
        sealed class Data
        {
            public Currency Tl, Eur;
            public RoutePlanning Short, Long;
            public TourVehicle First, Second;
        }

        /// <summary>
        /// Stores TL as the base currency, EUR, the routes KISA (100) and UZUN (200) and one
        /// vehicle type, reloading each BelteTixMain list after storing. It then adds four jobs:
        /// First (KISA, 300 EUR, 5 adults and 1 child), Second (UZUN, 120 EUR, 3 adults) and a 1000
        /// TL job on Day, plus a 50 EUR job on the next day.
        /// </summary>
        static Data Setup()
        {
            TestSession.Start();
            var d = new Data();
            BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "TL", IsBase = true });
            BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "EUR" });
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            d.Tl = BelteTixMain.currencyList.Single(c => c.CurencyCode == "TL");
            d.Eur = BelteTixMain.currencyList.Single(c => c.CurencyCode == "EUR");
            BelteTixMain.rClient.UpdateRoutePlanning(new RoutePlanning { Code = "KISA", Distance = 100 });
            BelteTixMain.rClient.UpdateRoutePlanning(new RoutePlanning { Code = "UZUN", Distance = 200 });
            BelteTixMain.RoutePlanningList = BelteTixMain.rClient.GetRoutePlanningList();
            d.Short = BelteTixMain.RoutePlanningList.Single(r => r.Code == "KISA");
            d.Long = BelteTixMain.RoutePlanningList.Single(r => r.Code == "UZUN");
            BelteTixMain.rClient.UpdateVehicleType(new VehicleType { VehicleCode = "MIDI", MinCapacity = 4, MaxCapacity = 20 });
            BelteTixMain.VehicleTypeList = BelteTixMain.rClient.GetVehicleTypelist();
            // The tour date records for Day and the next day. Their RecId is what ties each job to
            // its day.
            var tourDate = BelteTixMain.rClient.GetTransferTourDate(Day);
            var otherDay = BelteTixMain.rClient.GetTransferTourDate(Day.AddDays(1));
            d.First = Job(tourDate, d.Short, 300, d.Eur, 5, 1);
            d.Second = Job(tourDate, d.Long, 120, d.Eur, 3, 0);
            Job(tourDate, d.Short, 1000, d.Tl, 2, 0);
            Job(otherDay, d.Short, 50, d.Eur, 2, 0);
            return d;
        }

        static TourVehicle Job(TourDate date, RoutePlanning route, double cost, Currency currency, int adult, int child)
        {
            // Every job has cost type 1, service type 3, no babies, the single vehicle type and a
            // meeting time of 09:00 on its tour date, which later asserts expect.
            var job = new TourVehicle
            {
                TourDateId = date.RecId, RouteId = route.RecId, Cost = cost, CostCurrencyId = currency.RecId, Adult = adult, Child = child, Baby = 0,
                VehicleType = BelteTixMain.VehicleTypeList.Single().RecId, CostType = 1, ServiceTypeId = 3, MeetingTime = date.TourDate1.GetValueOrDefault().AddHours(9),
            };
            // The stored record comes back from the service, and its RecId is copied onto the job
            // so rows and records can be found by it.
            job.RecId = BelteTixMain.rClient.UpdateTourVehicle(job).RecId;
            return job;
        }

        /// <summary>Opens the control as the main window does and lists the day's jobs.</summary>
        static OperationControlEdit Open()
        {
            var screen = new OperationControlEdit();
            screen.Show();
            // Both date edits are set to Day before the list button is clicked, so only Day's jobs
            // are read.
            ReportScreen.Field<DateEdit>(screen, "dateEdit1").DateTime = Day;
            ReportScreen.Field<DateEdit>(screen, "dateEdit2").DateTime = Day;
            ReportScreen.Field<SimpleButton>(screen, "simpleButton1").PerformClick();
            return screen;
        }

        static BandedGridView Jobs(OperationControlEdit screen) => ReportScreen.Field<BandedGridView>(screen, "bandedGridView1");

        static void Choose(OperationControlEdit screen, params TourVehicle[] jobs)
        {
            var view = Jobs(screen);
            // The selection is cleared first, so a choice made earlier on the same screen does not
            // carry over.
            view.ClearSelection();
            foreach (var job in jobs) view.SelectRow(GridUser.Row(screen.Controls.Find("gridControl1212", true).Cast<DevExpress.XtraGrid.GridControl>().Single(), "RecId", job.RecId));
            // The first chosen job becomes the focused row, which is the one the items acting on a
            // single job use.
            view.FocusedRowHandle = view.GetSelectedRows().First();
        }

        /// <summary>The (currency, amount) lines a top total table shows.</summary>
        static List<(string, double)> Totals(OperationControlEdit screen, string pivot)
            => ((IEnumerable)ReportScreen.Field<DevExpress.XtraPivotGrid.PivotGridControl>(screen, pivot).DataSource).Cast<object>()
                .Select(r => ((string)r.GetType().GetProperty("CurencyCode").GetValue(r), (double)r.GetType().GetProperty("Tutar").GetValue(r))).OrderBy(t => t.Item1).ToList();

        [Fact]
        public void The_days_jobs_are_listed_with_their_cost_totals_per_currency()
        {
            var d = Setup();
            using (var screen = Open())
            {
                var view = Jobs(screen);
                // Three rows, because the fourth job falls on the next day.
                Assert.Equal(3, view.RowCount);
                // EUR is 300 + 120 = 420 and TL is 1000. The list is sorted by currency code, so
                // EUR comes first.
                Assert.Equal(new[] { ("EUR", 420.0), ("TL", 1000.0) }, Totals(screen, "pivotGridControl1"));
                // the balance still to be invoiced: the cost, no invoice yet
                Assert.Equal(300m, view.GetRowCellValue(GridUser.Row(view.GridControl, "RecId", d.First.RecId), "Balance"));
            }
        }

        /// <summary>Chooses the jobs, clicks the fuel invoice item and fills its popup with the date, number
        /// and amount, then saves it; answers the messages shown.</summary>
        static List<string> EnterFuelInvoice(OperationControlEdit screen, DateTime? date, string number, double amount, params TourVehicle[] jobs)
        {
            // The jobs are chosen before the click, so the fuel item acts on them.
            Choose(screen, jobs);
            return Dialogs.Answer(DialogResult.OK, () =>
            {
                // The click runs inside Answer, so a refusal message is answered and returned.
                ReportScreen.Click(screen, "barButtonFuelInv");
                // a refused entry does not open the popup
                if (!ReportScreen.Field<Control>(screen, "popupControlContainer1").Visible) return;
                // A null date leaves the date edit untouched, which lets a test check the refusal
                // for a missing date.
                if (date != null) ReportScreen.Field<DateEdit>(screen, "dateEdit3").DateTime = date.Value;
                ReportScreen.Field<TextEdit>(screen, "textEdit2").Text = number;
                ReportScreen.Field<CalcEdit>(screen, "calcAmount").EditValue = amount;
                ReportScreen.Field<SimpleButton>(screen, "simpleButton2").PerformClick();
            });
        }

        [Fact]
        public void A_fuel_invoice_is_shared_out_over_the_chosen_jobs_by_their_route_distance()
        {
            var d = Setup();
            using (var screen = Open())
            {
                // 600 is split between First (KISA, 100) and Second (UZUN, 200) by distance: 600 ×
                // 100 / 300 = 200 and 600 × 200 / 300 = 400. No message is shown.
                Assert.Empty(EnterFuelInvoice(screen, Day, "Y-77", 600, d.First, d.Second));

                // Reads the stored matches for invoice Y-77 and sorts them by amount, so First's
                // 200 comes first.
                var stored = BelteTixMain.rClient.GetInvoiceMatchtList(0, 0, 0, "Y-77", 0, 0, 0, true).OrderBy(m => m.CurrAmount).ToList();
                Assert.Equal(new[] { (d.First.RecId, 200.0), (d.Second.RecId, 400.0) }, stored.Select(m => (m.TourVehicleId.GetValueOrDefault(), m.CurrAmount.GetValueOrDefault())));
                // Each share is stored as type 5 in TL, the base currency, dated Day, with its
                // local amount equal to its currency amount, even though the jobs' costs are in
                // EUR.
                Assert.All(stored, m => Assert.Equal((5, d.Tl.RecId, Day, m.CurrAmount), (m.Type.GetValueOrDefault(), m.CurrencyId.GetValueOrDefault(), m.InvoiceDate.GetValueOrDefault(), m.LocalAmount)));

                // the jobs read again carry their fuel invoice: a second one is refused
                ReportScreen.Field<SimpleButton>(screen, "simpleButton1").PerformClick();
                // Once the jobs are listed again with their fuel invoice, a new fuel invoice for
                // First is refused with this message.
                Assert.Equal(new[] { "Yakıt faturası önceden girilmiş kayıtlar var!" }, EnterFuelInvoice(screen, Day, "Y-78", 100, d.First));
            }
        }

        [Fact]
        public void The_chosen_jobs_costs_are_closed_against_their_invoice_on_the_invoice_match()
        {
            var d = Setup();
            // A company is stored and companyList reloaded before the invoice match is saved.
            BelteTixMain.rClient.UpdateCompany(new Company { Name = "BelteTix Travel" });
            BelteTixMain.companyList = BelteTixMain.rClient.GetCompanylist();
            using (var screen = Open())
            {
                Choose(screen, d.First, d.Second);
                ReportScreen.Click(screen, "barButtonItem1");
                ReportScreen.Field<DateEdit>(screen, "dateEdit3").DateTime = Day;
                ReportScreen.Field<TextEdit>(screen, "textEdit2").Text = "F-1";
                ReportScreen.Field<CheckEdit>(screen, "checkEditVehicle").Checked = true;
                // The question is answered Yes. The invoice match form that opens is saved through
                // KaydetButtonItem1 in the handler, and the question is the only text shown.
                var shown = Dialogs.Answer(DialogResult.Yes, () => ReportScreen.Field<SimpleButton>(screen, "simpleButton2").PerformClick(),
                    match => ReportScreen.Click(match, "KaydetButtonItem1"));
                Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, shown);
            }
            // Read with 1 as the third argument, where the fuel invoice reads use 0.
            var stored = BelteTixMain.rClient.GetInvoiceMatchtList(0, 0, 1, "F-1", 0, 0, 0, true).OrderBy(m => m.CurrAmount).ToList();
            // Each job is closed at its own cost, 120 and 300, and not at a shared amount.
            Assert.Equal(new[] { (d.Second.RecId, 120.0), (d.First.RecId, 300.0) }, stored.Select(m => (m.TourVehicleId.GetValueOrDefault(), m.CurrAmount.GetValueOrDefault())));
            // Both matches keep EUR, the jobs' cost currency, and the invoice date Day.
            Assert.All(stored, m => Assert.Equal((d.Eur.RecId, Day), (m.CurrencyId.GetValueOrDefault(), m.InvoiceDate.GetValueOrDefault())));
        }

        [Fact]
        public void The_focused_jobs_invoice_is_deleted_by_its_number_and_the_chosen_jobs_fuel_invoices_but_a_choice_without_one_is_named()
        {
            var d = Setup();
            // Invoice F-1 is stored directly for both jobs, each at its own cost.
            BelteTixMain.rClient.UpdateInvoiceMatchtList(new[] { d.First, d.Second }.Select(j => new InvoiceMatch { TourVehicleId = j.RecId, InvoiceNo = "F-1", BuySale = 1, Type = 2, CurrAmount = j.Cost }).ToList(), 0, Day);
            using (var screen = Open())
            {
                // Fuel invoice Y-1 of 300 is entered for First alone, and the jobs are then listed
                // again.
                Assert.Empty(EnterFuelInvoice(screen, Day, "Y-1", 300, d.First));
                ReportScreen.Field<SimpleButton>(screen, "simpleButton1").PerformClick();
                Choose(screen, d.First);
                ReportScreen.Click(screen, "barButtonDeleteInvoice");
                // The delete item fills textEdit6 with the focused job's invoice number, F-1.
                Assert.Equal("F-1", ReportScreen.Field<TextEdit>(screen, "textEdit6").Text);
                // simpleButton5 deletes by that number. F-1 is then gone for both jobs, not only
                // for the focused one.
                Assert.Equal(new[] { "F-1 nolu faturalar silindi!" }, Dialogs.Answer(DialogResult.OK, () => ReportScreen.Field<SimpleButton>(screen, "simpleButton5").PerformClick()));
                Assert.Empty(BelteTixMain.rClient.GetInvoiceMatchtList(0, 0, 1, "F-1", 0, 0, 0, true));

                Choose(screen, d.Second);
                // Second alone has no fuel invoice. After the question is answered Yes, the
                // not-found message is shown.
                Assert.Equal(new[] { "Seçili yakıt faturaları silinsin mi?", "Silinecek yakıt faturası bulunamadı!" }, Dialogs.Answer(DialogResult.Yes, () => ReportScreen.Click(screen, "barButtonItemDeleteFuel")));
                Choose(screen, d.First, d.Second);
                // With First in the choice, Y-1 is deleted. This is checked after the screen
                // closes.
                Dialogs.Answer(DialogResult.Yes, () => ReportScreen.Click(screen, "barButtonItemDeleteFuel"));
            }
            Assert.Empty(BelteTixMain.rClient.GetInvoiceMatchtList(0, 0, 0, "Y-1", 0, 0, 0, true));
        }

        [Fact]
        public void An_extra_cost_goes_on_the_chosen_jobs_and_is_changed_on_the_focused_jobs_card_but_not_without_an_amount()
        {
            var d = Setup();
            // A single cost definition: 40 EUR, remark "Otopark".
            BelteTixMain.rClient.UpdateTourVehicleCostDef(new TourVehicleCostDef { Amount = 40, CurrId = d.Eur.RecId, Remark = "Otopark" });
            using (var screen = Open())
            {
                Choose(screen, d.First, d.Second);
                // the screen leaves its closed dialogs to the collector; the test disposes them while the display is there
                var dialogs = new List<Form>();
                // barButtonItem7 opens the extra cost dialog for both chosen jobs. The first save,
                // made before a definition is picked, is refused with the amount and currency
                // message. After the definition is picked, the second save goes through.
                var shown = Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "barButtonItem7"), dialog =>
                {
                    dialogs.Add(dialog);
                    ReportScreen.Click(dialog, "KaydetbarButtonItem");
                    ReportScreen.Field<LookUpEdit>(dialog, "costDefLookUpEdit").EditValue = BelteTixMain.rClient.GetTourVehicleCostDeflist().Single().RecId;
                    ReportScreen.Click(dialog, "KaydetbarButtonItem");
                });
                Assert.Equal(new[] { "Tutar ve döviz giriniz!" }, shown);

                Choose(screen, d.First);
                // barButtonItem8 opens the focused job's cost card. Its first row is set to 60 and
                // saved without any message.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "barButtonItem8"), card =>
                {
                    dialogs.Add(card);
                    var costs = ReportScreen.Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView1");
                    costs.FocusedRowHandle = 0;
                    costs.SetFocusedRowCellValue("Cost", 60);
                    ReportScreen.Click(card, "KaydetbarButtonItem");
                }));
                // The focused row's ExtraCost shows the new 60.
                Assert.Equal(60.0, ((OperationControl)Jobs(screen).GetFocusedRow()).ExtraCost);
                dialogs.ForEach(f => f.Dispose());
            }
            // First's single extra cost is now 60 and Second's is still 40, both with the
            // definition's remark. Single requires exactly one extra cost per job.
            Assert.Equal(new[] { (60, "Otopark"), (40, "Otopark") }, new[] { d.First, d.Second }.Select(j => BelteTixMain.rClient.GetTourVehicleExtraCost(j.RecId).Single()).Select(c => (c.Cost.GetValueOrDefault(), c.Remark)));
        }

        [Fact]
        public void A_fuel_invoice_needs_its_date_and_number()
        {
            var d = Setup();
            using (var screen = Open())
            {
                // A missing date is refused before the number is checked.
                Assert.Equal(new[] { "Tarih Giriniz" }, EnterFuelInvoice(screen, null, "Y-1", 100, d.First));
                Assert.Equal(new[] { "Fatura No Giriniz" }, EnterFuelInvoice(screen, Day, "", 100, d.First));
            }
            // Nothing is stored under an empty invoice number.
            Assert.Empty(BelteTixMain.rClient.GetInvoiceMatchtList(0, 0, 0, "", 0, 0, 0, true));
        }

        /// <summary>The rows of the workbook the export wrote last (the program names it by the second it
        /// was written in, in the temp folder), keyed by the header row's captions without spaces.</summary>
        internal static List<Dictionary<string, string>> LastExport(string extension, DateTime since)
        {
            // Takes files in the temp folder with that extension whose name length is 15 plus the
            // extension's length and that were written at or after since. The newest one is used,
            // and First throws if there is none.
            var file = new DirectoryInfo(Path.GetTempPath()).GetFiles("*." + extension)
                .Where(f => f.Name.Length == 15 + extension.Length && f.LastWriteTime >= since).OrderByDescending(f => f.LastWriteTime).First();
            using (var stream = File.OpenRead(file.FullName))
            using (var book = new ClosedXML.Excel.XLWorkbook(stream))
            {
                var sheet = book.Worksheets.First();
                // Header captions become keys without spaces. Two captions that are equal after
                // spaces are removed would make ToDictionary throw.
                var header = sheet.Row(1).CellsUsed().Select(c => (c.Address.ColumnNumber, c.GetString().Replace(" ", ""))).ToList();
                return sheet.RowsUsed().Skip(1).Select(r => header.ToDictionary(h => h.Item2, h => r.Cell(h.Item1).GetString())).ToList();
            }
        }

        /// <summary>The job's transfer guests: four adults of operator OPA, an adult and a child of OPB.</summary>
        static void Guests(TourVehicle job)
        {
            // Operators OPA and OPB are stored with the same Code and OperatorCode.
            foreach (var code in new[] { "OPA", "OPB" }) BelteTixMain.rClient.UpdateOperator(new Operator { Code = code, OperatorCode = code });
            var operators = BelteTixMain.rClient.GetOperatorlist();
            // OPA has 4 adults and OPB has 1 adult and 1 child, six guests in all on the job.
            BelteTixMain.rClient.UpdateTransferInfo(new TransferInfo { TourVehicleId = job.RecId, OperatorId = operators.Single(o => o.Code == "OPA").RecId, Adult = 4, FlightDate = Day });
            BelteTixMain.rClient.UpdateTransferInfo(new TransferInfo { TourVehicleId = job.RecId, OperatorId = operators.Single(o => o.Code == "OPB").RecId, Adult = 1, Child = 1, FlightDate = Day });
        }

        [Fact]
        public void The_operator_export_shares_each_chosen_jobs_amounts_out_over_its_operators_by_paying_guests()
        {
            var d = Setup();
            Guests(d.First);
            // Starts the filter one second earlier, so a file written in the same second as this
            // line still passes LastExport's time check.
            var started = DateTime.Now.AddSeconds(-1);
            using (var screen = Open())
            {
                Choose(screen, d.First);
                // no program opens the workbook here: the screen says so and the file stays
                Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "barButtonOperatorExcel"));
            }
            var lines = LastExport("xls", started);
            // First's cost of 300 is shared over the six guests in a 4:2 ratio, giving 200 and
            // 100, so the child counts. Bakiye equals Tutar.
            Assert.Equal(new[] { ("OPA", "4", "0", "200", "200"), ("OPB", "1", "1", "100", "100") },
                lines.Select(l => (l["Operator"], l["Yet"], l["Coc"], l["Tutar"], l["Bakiye"])).OrderBy(l => l.Item1));
            // Each line's KayitNo is the job's RecId.
            Assert.All(lines, l => Assert.Equal(d.First.RecId.ToString(), l["KayitNo"]));
        }

        [Fact]
        public void A_listed_job_shows_its_vehicle_driver_vehicle_type_meeting_place_time_and_day_and_the_operator_export_them_by_name()
        {
            TestSession.Start();
            // A job made by TransferOperationListTests.ReadyJob for vehicle VAN1, read back so its
            // vehicle, driver and type ids are known.
            var job = BelteTixMain.rClient.GetTourVehicle(TransferOperationListTests.ReadyJob(Day, "VAN1"));
            Guests(job);
            // two of the task types MainForm_Load lists; the job's is 0
            BelteTixMain.VehicleTaskType = new List<ContractRemarkId> { new ContractRemarkId { RecId = 6, Remark = "Tur" }, new ContractRemarkId { RecId = 0, Remark = "Diğer" } };
            var started = DateTime.Now.AddSeconds(-1);
            using (var screen = Open())
            {
                var row = (OperationControl)Jobs(screen).GetRow(0);
                // The grid row carries the ids, the plate "07 VAN1", the 09:00 meeting time and
                // the tour day.
                Assert.Equal((job.VehicleId, "07 VAN1", job.VehicleType, job.DriverId, Day.AddHours(9), Day), (row.VehicleId, row.Plate, row.VehicleType, row.DriverId, row.MeetingTime.GetValueOrDefault(), row.TourDate.GetValueOrDefault()));
                // the plate, the driver's, the meeting place's and the task type's names and the vehicle type's and route's codes, not their ids
                Assert.Equal(new[] { "07 VAN1", "VAN1", "MIDIVAN1", "Lobby", "VAN1", "Diğer" }, new[] { "VehicleId", "DriverId", "VehicleType", "MeetingPlaceId", "RouteId", "TvTaskType" }.Select(f => Jobs(screen).GetRowCellDisplayText(0, f)));
                Choose(screen, job);
                Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "barButtonOperatorExcel"));
            }
            // The export writes names: the plate in both Plaka and Arac, "Sprinter" as the model,
            // "MIDIVAN1" as the operation type, "Lobby" as the meeting place and "Diğer" as the
            // task.
            Assert.All(LastExport("xls", started), l => Assert.Equal(("07 VAN1", "07 VAN1", "Sprinter", "MIDIVAN1", "Lobby", "Diğer"), (l["Plaka"], l["Arac"], l["Model"], l["OperasyonTipi"], l["Bulusma"], l["YapilanIs"])));
        }

        [Fact]
        public void The_fuel_export_shares_the_chosen_jobs_fuel_invoice_out_over_its_operators()
        {
            var d = Setup();
            Guests(d.First);
            var started = DateTime.Now.AddSeconds(-1);
            using (var screen = Open())
            {
                // The same 600 fuel invoice as above, which gives First a share of 200.
                Assert.Empty(EnterFuelInvoice(screen, Day, "Y-77", 600, d.First, d.Second));
                ReportScreen.Field<SimpleButton>(screen, "simpleButton1").PerformClick();
                Choose(screen, d.First);
                // First's fuel share of 200 is split 4:2 into 133.33 and 66.67. The expected
                // values are built with ToString, so their decimal separator follows the current
                // culture. Tutar carries the cost shares, 200 and 100.
                Dialogs.Answer(DialogResult.OK, () => ReportScreen.Click(screen, "barButtonItemFuel"));
            }
            // the vehicle type by its code, not its id
            Assert.Equal(new[] { ("OPA", "Y-77", 133.33.ToString(), "200", "MIDI"), ("OPB", "Y-77", 66.67.ToString(), "100", "MIDI") },
                LastExport("xls", started).Select(l => (l["Operator"], l["FaturaNo"], l["FaturaTutar"], l["Tutar"], l["OperasyonTipi"])).OrderBy(l => l.Item1));
        }

        [Fact]
        public void The_chosen_jobs_locks_are_turned_over()
        {
            var d = Setup();
            // Only First is locked before the screen opens.
            BelteTixMain.rClient.LockOperation(new List<int> { d.First.RecId }, true, false);
            using (var screen = Open())
            {
                Choose(screen, d.First, d.Second);
                // barButtonItem2 turns over each chosen job's lock: First becomes unlocked and
                // Second locked.
                ReportScreen.Click(screen, "barButtonItem2");
                var view = Jobs(screen);
                Assert.Equal(new[] { false, true }, new[] { d.First, d.Second }.Select(j => (bool)view.GetRowCellValue(GridUser.Row(view.GridControl, "RecId", j.RecId), "TvLock")));
            }
            // The stored records carry the same flipped locks.
            Assert.Equal(new bool?[] { false, true }, new[] { d.First, d.Second }.Select(j => BelteTixMain.rClient.GetTourVehicle(j.RecId).Lock));
        }

        /// <summary>Focuses the job and clicks the vehicle management item; the card it opens is handed to
        /// <paramref name="fill"/>; answers the messages shown.</summary>
        static List<string> EditJob(OperationControlEdit screen, TourVehicle job, Action<VehicleManagementEdit> fill)
        {
            Choose(screen, job);
            // The Card helper hands the VehicleManagementEdit opened by barButtonItem6 to fill and
            // returns the messages shown.
            return new Card<VehicleManagementEdit>(fill).Answer(DialogResult.OK, () => ReportScreen.Click(screen, "barButtonItem6"));
        }

        [Fact]
        public void A_job_changed_on_its_vehicle_management_card_is_stored_with_its_special_price()
        {
            var d = Setup();
            // The "VehicleManagementList" right is granted so the card can be opened.
            TestSession.Grant("VehicleManagementList");
            using (var screen = Open())
            {
                var shown = EditJob(screen, d.First, card =>
                {
                    ReportScreen.Field<TextEdit>(card, "RemarkEdit").Text = "Havalimanı dönüşü";
                    ReportScreen.Field<CheckEdit>(card, "checkEditSpecialPrice").Checked = true;
                    ReportScreen.Field<TextEdit>(card, "CostAmount").Text = "450";
                    ReportScreen.Click(card, "SaveButton");
                });
                Assert.Empty(shown);
            }
            var stored = BelteTixMain.rClient.GetTourVehicle(d.First.RecId);
            // Remark, cost 450, special price and CreateType 1 are stored. The meeting time and
            // tour date are unchanged.
            Assert.Equal(("Havalimanı dönüşü", 450.0, true, 1, Day.AddHours(9), d.First.TourDateId), (stored.Remark, stored.Cost, stored.SpecialPrice, stored.CreateType, stored.MeetingTime.GetValueOrDefault(), stored.TourDateId));
        }

        [Fact]
        public void The_vehicle_management_card_needs_the_edit_right_and_tells_of_a_locked_job()
        {
            var d = Setup();
            // Every right is removed, so opening the card is refused.
            BelteTixMain.bizimUser.UserRights.Clear();
            using (var screen = Open())
            {
                // The handler fails the test if the card opens at all.
                Assert.Equal(new[] { "Bu Yetki Kodu İçin Düzeltme Yetkiniz Yok..." }, EditJob(screen, d.First, card => Assert.True(false, "the card opened")));
                TestSession.Grant("VehicleManagementList");
                BelteTixMain.rClient.LockOperation(new List<int> { d.First.RecId }, true, false);
                // With the right granted, the card opens for the locked job and the handler closes
                // it. The lock message is the only text shown.
                var shown = EditJob(screen, d.First, card => card.Close());
                Assert.Equal(new[] { "Kayıt kilitli.Güncelleme yapılamaz" }, shown);
            }
            // The Remark is still null, so nothing was stored for the job.
            Assert.Null(BelteTixMain.rClient.GetTourVehicle(d.First.RecId).Remark);
        }
    }
}
