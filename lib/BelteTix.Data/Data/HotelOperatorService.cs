// BelteTix.Data.HotelOperatorService: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class HotelOperatorService : StateObject
    {
        public int HotelId { get; set; }
        public int IntegrationId { get; set; }
        public int OperatorId { get; set; }
        public int RecId { get; set; }
        public int? ServiceId { get; set; }
        public State State { get; set; }
    }
}
