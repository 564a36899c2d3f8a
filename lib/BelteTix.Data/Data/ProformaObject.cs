// BelteTix.Data.ProformaObject: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ProformaObject
    {
        public string HotelName { get; set; }
    }
}
