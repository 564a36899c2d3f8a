namespace BelteTix.ManagementReports
{
    /// <summary>Bölge Kar Zarar Raporu: sales, costs and profit of the reservations checking in in the period, by hotel's region.</summary>
    public class RegionRevenueReport : RevenueReportForm
    {
        public RegionRevenueReport() : base("Bölge Kar Zarar Raporu", "Region", "Bölge") { }
    }
}
