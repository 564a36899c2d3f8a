// BelteTix.Data.ContractRoomPrice: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class ContractRoomPrice : StateObject
    {
        public int? AccommodationTypeId { get; set; }
        public int? ContractPeriodId { get; set; }
        public double? Multiplier { get; set; }
        public int RecId { get; set; }
        public double? RoomPrice { get; set; }
        public State State { get; set; }
        public int? Value { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public AccommodationType AccommodationType { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public ContractPeriod ContractPeriod { get; set; }
    }
}
