// BelteTix.Data.TransferPriceDetail: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TransferPriceDetail : StateObject
    {
        public int PaxCountBegin { get; set; }
        public int PaxCountEnd { get; set; }
        public decimal Price { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int TransferPriceId { get; set; }
    }
}
