// BelteTix.Data.ReservationServiceDefination: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class ReservationServiceDefination
    {
        public List<Board> Boards { get; set; }
        public List<Country> Countries { get; set; }
        public List<CountryGroup> CountryGroups { get; set; }
        public List<Currency> CurrencyList { get; set; }
        public List<HotelCategory> HotelCategories { get; set; }
        public List<Hotel> Hotels { get; set; }
        public List<MainRegion> MainRegions { get; set; }
        public List<Region> Regions { get; set; }
        public List<RoomType> RoomTypes { get; set; }
        public List<Season> Seasons { get; set; }
        public List<SubRegion> SubRegions { get; set; }
    }
}
