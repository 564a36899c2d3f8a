// BelteTix.Data.TransferArrivalRegionList: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TransferArrivalRegionList : StateObject
    {
        public int RecId { get; set; }
        public int? RegionId { get; set; }
        public State State { get; set; }
        public int TransferPriceId { get; set; }
    }
}
