// BelteTix.Data.TempReservationRequest: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TempReservationRequest
    {
        public int RecId { get; set; }
        public int Status { get; set; }
        public int TempType { get; set; }
    }
}
