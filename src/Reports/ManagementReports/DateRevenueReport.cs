namespace BelteTix.ManagementReports
{
    /// <summary>Tarih Bazlı Kar Zarar Raporu: sales, costs and profit of the reservations checking in in the period, by check-in day.</summary>
    public class DateRevenueReport : RevenueReportForm
    {
        public DateRevenueReport() : base("Tarih Bazlı Kar Zarar Raporu", "Date", "Giriş Tarihi") { }
    }
}
