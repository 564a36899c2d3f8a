// BelteTix.Data.PlaceCategory: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class PlaceCategory
    {
        public static string Airport { get; set; }
        public static PlaceCategory City { get; set; }
        public static PlaceCategory Country { get; set; }
        public static PlaceCategory Hotel { get; set; }
        public static PlaceCategory Region { get; set; }
    }
}
