// BelteTix.Data.ReservationData: a reservation record seen through its change State (some
// screens cast reservation details to it).
namespace BelteTix.Data
{
    public interface ReservationData
    {
        State State { get; set; }
    }
}
