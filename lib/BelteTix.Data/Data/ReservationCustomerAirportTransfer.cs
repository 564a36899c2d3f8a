// BelteTix.Data.ReservationCustomerAirportTransfer: whether a guest takes the airport transfer (SrcTransfer/TrgTransfer 1).
namespace BelteTix.Data
{
    public enum ReservationCustomerAirportTransfer
    {
        Var = 1,
    }
}
