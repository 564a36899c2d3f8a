namespace BelteTix.ManagementReports
{
    /// <summary>Market Kar Zarar Raporu: sales, costs and profit of the reservations checking in in the period, by market of the operator.</summary>
    public class MarketRevenueReport : RevenueReportForm
    {
        public MarketRevenueReport() : base("Market Kar Zarar Raporu", "Market", "Market") { }
    }
}
