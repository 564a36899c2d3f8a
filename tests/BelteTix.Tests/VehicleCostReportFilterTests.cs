using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Reports;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>_042_VehicleCostReportFilter: the costs of the vehicles' tours, opened as MainForm's ribbon
    /// item opens it.</summary>
    public class VehicleCostReportFilterTests
    {
        public VehicleCostReportFilterTests() { ReportScreen.Start(); }

        [Fact]
        public void TheReportListsTheExtraCostsOfTheToursVehiclesWithTheirTotal()
        {
            var v = new TourVehicle();
            int id = (int)BelteTixMain.rClient.UpdateTourVehicle(v).RecId;
            BelteTixMain.rClient.UpdateTourVehicleExtraCost(id, new List<TourVehicleCost>
            {
                new TourVehicleCost { TourVehicleId = id, Remark = "Otoyol", Cost = 120 },
                new TourVehicleCost { TourVehicleId = id, Remark = "Otopark", Cost = 30 },
            });

            DevExpress.XtraReports.UI.XtraReport report = null;
            ReportData.Modal(new _042_VehicleCostReportFilter(), f =>
                report = ReportScreen.Previewed(() => ReportScreen.Click(f, "barButtonItem3")));

            Assert.IsType<_042_VehicleCostReport>(report);
            Assert.Equal(new[] { "Otoyol", "120" }, ReportScreen.Line(report, "Otoyol"));
            Assert.Equal(new[] { "Otopark", "30" }, ReportScreen.Line(report, "Otopark"));
            Assert.Contains(new[] { "150" }, ReportScreen.Lines(report));
        }
    }
}
