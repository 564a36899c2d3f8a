using System.Collections;

namespace BelteTix.ManagementReports
{
    /// <summary>Tur Gelir Gider Raporu: per tour and day, the tickets' income, the suppliers' and vehicles' costs and the profit (local currency) of the tour days in the period.</summary>
    public class TourRevenueReport : BelteTix.Reports.ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit tourDateBegin, tourDateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit tourLookUp;

        public TourRevenueReport() : base("Tur Gelir Gider Raporu")
        {
            (tourDateBegin, tourDateEnd) = PeriodFilter("tourDate", "Tur Tarihi");
            tourLookUp = LookupFilter("tourLookUp", "Tur", BelteTixMain.tourList, "TourName");
            Column("TourName", "Tur");
            Column("TourDate", "Tur Tarihi");
            Column("Tickets", "Bilet", true);
            Column("Pax", "Kişi", true);
            Column("Income", "Gelir", true);
            Column("TicketCost", "Bilet Maliyeti", true);
            Column("VehicleCost", "Araç Maliyeti", true);
            Column("Profit", "Kar", true);
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetTourRevenue(Day(tourDateBegin), Day(tourDateEnd), Id(tourLookUp), true);
    }
}
