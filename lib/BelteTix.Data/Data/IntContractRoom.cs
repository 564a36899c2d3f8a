// BelteTix.Data.IntContractRoom: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class IntContractRoom
    {
        public List<IntAccommodation> Accommodations { get; set; }
        public IntHotelRoom HotelRoom { get; set; }
        public List<IntRoomPeriod> Periods { get; set; }
    }
}
