// BelteTix.Data.ReservationStatus: status of a reservation detail.
namespace BelteTix.Data
{
    public enum ReservationStatus
    {
        Beklemede,
        Sip,
    }
}
