// BelteTix.Data.ReservationB2BMarkup: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ReservationB2BMarkup
    {
        public decimal? Amount { get; set; }
        public decimal? Percent { get; set; }
    }
}
