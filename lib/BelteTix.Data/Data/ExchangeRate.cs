// BelteTix.Data.ExchangeRate: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ExchangeRate : StateObject
    {
        public int BankId { get; set; }
        public double? Buying { get; set; }
        public int? CurrId { get; set; }
        public double EFectiveBuying { get; set; }
        public double EfectiveSelling { get; set; }
        public DateTime ExchangeDate { get; set; }
        public double? PosCurrency { get; set; }
        public int RecId { get; set; }
        public DateTime RecordDate { get; set; }
        public string RecordUser { get; set; }
        public double? Selling { get; set; }
        public State State { get; set; }
        public DateTime UpdateDate { get; set; }
        public string UpdateUser { get; set; }
    }
}
