// BelteTix.Data.IntHotel: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntHotel
    {
        public string Address { get; set; }
        public IntHotelCategory Category { get; set; }
        public string Code { get; set; }
        public int? Confirme { get; set; }
        public IntCountry Country { get; set; }
        public string Name { get; set; }
        public string Phone1 { get; set; }
        public int RecId { get; set; }
        public IntRegion Region { get; set; }
    }
}
