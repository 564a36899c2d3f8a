// BelteTix.Data.ContractMarket: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ContractMarket : StateObject
    {
        public int ContractId { get; set; }
        public Market Market { get; set; }
        public int? MarketId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
