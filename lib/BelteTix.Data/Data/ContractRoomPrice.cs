// ContractRoomPrice: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ContractRoomPrice : StateObject
    {
        public int? AccommodationTypeId { get; set; }
        public int? ContractPeriodId { get; set; }
        public double Multiplier { get; set; }
        public int RecId { get; set; }
        public double? RoomPrice { get; set; }
        public State State { get; set; }
        public int Value { get; set; }
        public AccommodationType AccommodationType { get; set; }
        public ContractPeriod ContractPeriod { get; set; }
    }
}
