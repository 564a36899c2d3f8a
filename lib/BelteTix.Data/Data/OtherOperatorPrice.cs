// BelteTix.Data.OtherOperatorPrice: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class OtherOperatorPrice
    {
        public string CurrencyCode { get; set; }
        public double DiffPrice { get; set; }
        public double NewPrice { get; set; }
        public string OperatorName { get; set; }
    }
}
