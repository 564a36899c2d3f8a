// BelteTix.Data.SpecialExchangeRate: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class SpecialExchangeRate
    {
        public decimal? BankBuy { get; set; }
        public DateTime BeginDate { get; set; }
        public int CurrencyId { get; set; }
        public DateTime EndDate { get; set; }
        public int RecId { get; set; }
        public double Rate { get; set; }
    }
}
