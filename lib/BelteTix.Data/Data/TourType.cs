// BelteTix.Data.TourType: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TourType
    {
        public int RecId { get; set; }
        public int TourTypeCde { get; set; }
        public int TourTypeName { get; set; }
    }
}
