// BelteTix.Data.GolfReservationDetail: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class GolfReservationDetail
    {
        public int? CourseId { get; set; }
        public int? GameTypeId { get; set; }
        public int RecId { get; set; }
        public int ReservationId { get; set; }
        public State State { get; set; }
    }
}
