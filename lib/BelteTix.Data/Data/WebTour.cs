// BelteTix.Data.WebTour: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class WebTour : StateObject
    {
        public int Category { get; set; }
        public int SubCategory { get; set; }
        public string Code { get; set; }
        public int CurrencyId { get; set; }
        public bool IsActive { get; set; }
        public int Price { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int TourTime { get; set; }
    }
}
