// BelteTix.Data.StopSaleMarket: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class StopSaleMarket : StateObject
    {
        public int? MarketId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int StopSaleId { get; set; }
    }
}
