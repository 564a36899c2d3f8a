/*
 * Tests for the vehicle cost report filter, opened modally as a report filter. Each test stores
 * tour vehicles with extra costs on today's tour date. It then clicks barButtonItem3 and captures
 * the report that would be previewed. The first test reads the report's printed lines, and the
 * second reads its data source after a vehicle type filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_042_VehicleCostReportFilter: the costs of the vehicles' tours, opened as MainForm's ribbon
    /// item opens it.</summary>
    public class VehicleCostReportFilterTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so ReportScreen.Start runs before each one.
        /// </summary>
        public VehicleCostReportFilterTests() { ReportScreen.Start(); }

        [Fact]
        public void TheReportListsTheExtraCostsOfTheToursVehiclesWithTheirTotal()
        {
            // The tour vehicle has no vehicle set, only today's tour date.
            var v = new TourVehicle { TourDateId = TourData.Date(TourData.Tour(), DateTime.Today).RecId };
            int id = (int)BelteTixMain.rClient.UpdateTourVehicle(v).RecId;
            // Two costs on one vehicle. Worked total: 120 + 30 = 150, which the report must print.
            BelteTixMain.rClient.UpdateTourVehicleExtraCost(id, new List<TourVehicleCost>
            {
                new TourVehicleCost { TourVehicleId = id, Remark = "Otoyol", Cost = 120 },
                new TourVehicleCost { TourVehicleId = id, Remark = "Otopark", Cost = 30 },
            });

            DevExpress.XtraReports.UI.XtraReport report = null;
            // The report is captured inside the modal callback, while the filter form is open, and
            // is read after it closes.
            ReportData.Modal(new _042_VehicleCostReportFilter(), f =>
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3")));

            Assert.IsType<_042_VehicleCostReport>(report);
            Assert.Equal(new[] { "Otoyol", "120" }, ReportScreen.Line(report, "Otoyol"));
            Assert.Equal(new[] { "Otopark", "30" }, ReportScreen.Line(report, "Otopark"));
            // Lines yields each printed line as an array, and the total prints on a line of its
            // own.
            Assert.Contains(new[] { "150" }, ReportScreen.Lines(report));
        }

        [Fact]
        public void TheVehicleTypeChosenKeepsTheCostsOfThatTypesVehiclesOnly()
        {
            var bus = new VehicleType { VehicleTypeCode = "BUS" };
            bus.RecId = (int)BelteTixMain.rClient.UpdateVehicleType(bus).RecId;
            var van = new VehicleType { VehicleTypeCode = "VAN" };
            van.RecId = (int)BelteTixMain.rClient.UpdateVehicleType(van).RecId;
            // Reloaded after both types are stored, so it holds BUS and VAN.
            BelteTixMain.VehicleTypeList = BelteTixMain.rClient.GetVehicleTypelist();
            var day = TourData.Date(TourData.Tour(), DateTime.Today);
            // One vehicle, one tour job and one 50 cost per type. The remarks tell the two jobs
            // apart.
            foreach (var (type, remark) in new[] { (bus, "Otoyol"), (van, "Otopark") })
            {
                var vehicle = new Vehicle { Code = type.VehicleTypeCode + "1", VehicleTypeId = type.RecId };
                vehicle.RecId = (int)BelteTixMain.rClient.UpdateVehicle(vehicle).RecId;
                int job = (int)BelteTixMain.rClient.UpdateTourVehicle(new TourVehicle { VehicleId = vehicle.RecId, TourDateId = day.RecId }).RecId;
                BelteTixMain.rClient.UpdateTourVehicleExtraCost(job, new List<TourVehicleCost> { new TourVehicleCost { TourVehicleId = job, Remark = remark, Cost = 50 } });
            }

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _042_VehicleCostReportFilter(), f =>
            {
                TestSession.Find<DevExpress.XtraEditors.LookUpEdit>(f, "vtypelookup").EditValue = van.RecId;
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3"));
            });

            // Read from the data source instead of the printed lines. Choosing VAN leaves only its
            // Otopark cost.
            Assert.Equal(new[] { "Otopark" }, ((System.Collections.IList)report.DataSource).Cast<VehicleCostReport>().Select(c => c.Remark));
        }
    }
}
