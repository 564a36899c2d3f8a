// BelteTix.Data.CrossCurrency: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CrossCurrency : StateObject
    {
        public int CurrencyId { get; set; }
        public string CurrencyName { get; set; }
        public int OperatorId { get; set; }
        public State State { get; set; }
        public int RecId { get; set; }
    }
}
