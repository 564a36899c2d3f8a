namespace BelteTix.ManagementReports
{
    /// <summary>Otel Kar Zarar Raporu: sales, costs and profit of the reservations checking in in the period, by hotel.</summary>
    public class HotelRevenueReport : RevenueReportForm
    {
        public HotelRevenueReport() : base("Otel Kar Zarar Raporu", "Hotel", "Otel") { }
    }
}
