// BelteTix.Data.StopSaleRoom: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class StopSaleRoom : StateObject
    {
        public byte? Accommodation { get; set; }
        public string AccommodationRemark { get; set; }
        public int RecId { get; set; }
        public int RoomInformationId { get; set; }
        public int? RoomTypeId { get; set; }
        public State State { get; set; }
        public int StopSaleId { get; set; }
        public List<StopSaleRoomAccAccomodation> StopSaleRoomAccAccomodations { get; set; } = new List<StopSaleRoomAccAccomodation>();
    }
}
