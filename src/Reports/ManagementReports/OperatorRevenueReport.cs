namespace BelteTix.ManagementReports
{
    /// <summary>Operatör Kar Zarar Raporu: sales, costs and profit of the reservations checking in in the period, by operator.</summary>
    public class OperatorRevenueReport : RevenueReportForm
    {
        public OperatorRevenueReport() : base("Operatör Kar Zarar Raporu", "Operator", "Operatör") { }
    }
}
