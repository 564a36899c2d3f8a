// BelteTix.Data.Currency: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class Currency
    {
        public string Code { get; set; }
        public string Code3 { get; set; }
        public string CurencyCode { get; set; }
        /// <summary>The euro currency record; the program sets it once the currency list is loaded.</summary>
        public static Currency CurrencyEUR { get; set; }
        public int CurrencyId { get; set; }
        public bool IsBase { get; set; }
        public bool ManualUpdate { get; set; }
        public int RecId { get; set; }
        public string CurrencyName { get; set; }
        public int Authority { get; set; }
        public bool AmountPara { get; set; }
        public string Unit { get; set; }
    }
}
