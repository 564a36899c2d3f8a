// BelteTix.Data.TourType: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TourType
    {
        public int RecId { get; set; }
        public string TourTypeCde { get; set; }
        public string TourTypeName { get; set; }
        public int Authority { get; set; }
    }
}
