// BelteTix.Data.MyTour: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class MyTour
    {
        public string Serial { get; set; }
        public int? TicketNo { get; set; }
        public int? Adult { get; set; }
        public int? Child { get; set; }
        public int Baby { get; set; }
        public double? TourPrice { get; set; }
        public double? NetPrice { get; set; }
    }
}
