namespace BelteTix.Reports
{
    /// <summary>The sale proforma (_018_ProformaFilter, category 22): what the operator is billed for the
    /// stays; its grand total table has a handling fee column too.</summary>
    public class _022_ProformaReportSale : ProformaListReport
    {
        public _022_ProformaReportSale() : base("Otel Proforma", "Konaklama", "Transfer", "Extra", "Hotel Extra", "İndirim", "Handling Fee", "Döviz", "Toplam")
        {
        }
    }
}
