// BelteTix.Data.ReservationB2BMarkup: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ReservationB2BMarkup
    {
        public double? Amount { get; set; }
        public double? Percent { get; set; }
    }
}
