// BelteTix.Data.TransferPriceForVehicleRequest: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class TransferPriceForVehicleRequest
    {
        public List<int> Customers { get; set; }
        public int ReservationId { get; set; }
        public List<int> Reservations { get; set; }
        public byte TransferType { get; set; }
    }
}
