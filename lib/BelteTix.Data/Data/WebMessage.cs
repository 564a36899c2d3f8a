// BelteTix.Data.WebMessage: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class WebMessage
    {
        public string Description { get; set; }
        public int Id { get; set; }
        public ReservationDetailDto Item { get; set; }
    }
}
