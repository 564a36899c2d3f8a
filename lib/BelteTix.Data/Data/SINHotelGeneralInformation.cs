// BelteTix.Data.SINHotelGeneralInformation: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class SINHotelGeneralInformation
    {
        public int? Authority { get; set; }
        public int FacilityTypeId { get; set; }
        public int Id { get; set; }
        public State State { get; set; }
        public int HotelId { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Email { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Phone { get; set; }
        public string PostalCode { get; set; }
        public string RouteUrl { get; set; }
        public string Town { get; set; }
        public string Website { get; set; }
    }
}
