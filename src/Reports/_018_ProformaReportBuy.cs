namespace BelteTix.Reports
{
    /// <summary>The buy proforma (_018_ProformaFilter, category 18): what the hotel bills for the stays;
    /// its grand total table sums accommodation, transfer, extra, hotel extra and discount by currency.</summary>
    public class _018_ProformaReportBuy : ProformaListReport
    {
        public _018_ProformaReportBuy() : base("Otel Proforma", "Konaklama", "Transfer", "Extra", "Hotel Extra", "İndirim", "Döviz", "Toplam")
        {
        }
    }
}
