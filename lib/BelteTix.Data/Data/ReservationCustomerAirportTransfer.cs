// BelteTix.Data.ReservationCustomerAirportTransfer: whether a customer has an airport transfer.
namespace BelteTix.Data
{
    public enum ReservationCustomerAirportTransfer
    {
        Var,
    }
}
