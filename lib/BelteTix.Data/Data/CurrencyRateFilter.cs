// BelteTix.Data.CurrencyRateFilter: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class CurrencyRateFilter
    {
        public DateTime CurDate { get; set; }
        public int CurrencyId { get; set; }
    }
}
