// BelteTix.Data.Currency: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class Currency
    {
        public string Code { get; set; }
        public string Code3 { get; set; }
        public string CurencyCode { get; set; }
        /// <summary>The euro currency record; the program sets it once the currency list is loaded.</summary>
        public static Currency CurrencyEUR { get; set; }
        /// <summary>The currency's key under the name the Excel payment import (ImportRenlatorExcel) and the contract analysis read: the same as RecId.</summary>
        [JsonIgnore] public int CurrencyId { get => RecId; set => RecId = value; }
        public bool IsBase { get; set; }
        public bool ManualUpdate { get; set; }
        public int RecId { get; set; }
        public string CurrencyName { get; set; }
        public int Authority { get; set; }
        public bool AmountPara { get; set; }
        /// <summary>The currency's code under the name the Excel payment import (ImportRenlatorExcel) reads: the same value as CurencyCode.</summary>
        [JsonIgnore] public string Unit { get => CurencyCode; set => CurencyCode = value; }
    }
}
