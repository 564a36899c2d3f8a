namespace BelteTix.Reports
{
    /// <summary>The vehicle cost report (_042_VehicleCostReportFilter): each cost of the vehicles with its
    /// remark, amount and currency, and the total.</summary>
    public class _042_VehicleCostReport : ListReport
    {
        public _042_VehicleCostReport() : base("Araç Maliyet Raporu")
        {
            Column("Remark", "Açıklama", weight: 3);
            Column("Cost", "Tutar", "n2", total: true);
            Column("CurrId", "Döviz");
        }
    }
}
