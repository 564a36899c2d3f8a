using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Rezervasyon Kar Zarar: each reservation's sales, costs and profit in the local currency,
    /// for the reservations checking in in the period.</summary>
    public class ReservationRevenueReport : BelteTix.ManagementReports.RevenueReportForm
    {
        public ReservationRevenueReport() : base("Rezervasyon Kar Zarar", "Reservation", "Otel")
        {
            gridView1.Columns["Code"].Caption = "Voucher";
        }
    }
}
