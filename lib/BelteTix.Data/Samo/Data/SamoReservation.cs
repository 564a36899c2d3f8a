// BelteTix.Samo.Data.SamoReservation: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Samo.Data
{
    public class SamoReservation
    {
        public BelteTix.Data.Hotel Hotel { get; set; }
        public string Meal { get; set; }
        public string Room { get; set; }
    }
}
