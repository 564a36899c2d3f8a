// BelteTix.Data.CurrencyConvertRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class CurrencyConvertRequest
    {
        public int Amount { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public int SourceCurrencyId { get; set; }
    }
}
