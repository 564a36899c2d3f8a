// IntContractRoom: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntContractRoom
    {
        public object Accommodations { get; set; }
        public IntHotelRoom HotelRoom { get; set; }
        public object Periods { get; set; }
    }
}
