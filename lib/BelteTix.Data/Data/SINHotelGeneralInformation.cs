// BelteTix.Data.SINHotelGeneralInformation: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class SINHotelGeneralInformation
    {
        public int? Authority { get; set; }
        public int FacilityTypeId { get; set; }
        public int Id { get; set; }
        public State State { get; set; }
    }
}
