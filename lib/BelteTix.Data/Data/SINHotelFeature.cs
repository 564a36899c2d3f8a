// BelteTix.Data.SINHotelFeature: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class SINHotelFeature : StateObject
    {
        public int? Authority { get; set; }
        public int HotelId { get; set; }
        public int Id { get; set; }
        public bool IsSurcharge { get; set; }
        public State State { get; set; }
    }
}
