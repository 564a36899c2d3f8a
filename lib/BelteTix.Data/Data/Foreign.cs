// BelteTix.Data.Foreign: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class Foreign
    {
        public decimal Amount { get; set; }
        public Currency Currency { get; set; }
        public int CurrencyID { get; set; }
        public bool IsSale { get; set; }
        public decimal Rate { get; set; }
    }
}
