// BelteTix.Data.HotelInfoForInfoCocktail: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class HotelInfoForInfoCocktail
    {
        public int HotelId { get; set; }
        public string HotelName { get; set; }
        public string HotelRegion { get; set; }
    }
}
