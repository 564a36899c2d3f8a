/*
 * Builds the vehicle occupancy filter: a date period and an optional vehicle lookup go to the
 * client's occupancy query. Each row sets a job's people against the vehicle's capacity, with the
 * empty seats and the occupancy percent.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Araç Doluluk Raporu: the people on each vehicle job starting in the period against the vehicle's seats.</summary>
    public class _043_VehicleForecastReportFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit dateBegin, dateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit vehicleLookUp;

        public _043_VehicleForecastReportFilter() : base("Araç Doluluk Raporu")
        {
            (dateBegin, dateEnd) = PeriodFilter("date", "Tarih");
            vehicleLookUp = LookupFilter("vehicleLookUp", "Araç", BelteTixMain.VehicleList, "Code");
            Column("Date", "Tarih");
            Column("Vehicle", "Araç");
            Column("Plate", "Plaka");
            Column("Job", "İş");
            Column("Capacity", "Kapasite", true);
            Column("Pax", "Kişi", true);
            Column("Empty", "Boş", true);
            // Occupancy is a percent for each row, so unlike the seat and people counts it carries
            // no true flag.
            Column("Occupancy", "Doluluk %");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetVehicleOccupancy(Day(dateBegin), Day(dateEnd), Id(vehicleLookUp));
    }
}
