// BelteTix.Data.TransferOperation: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TransferOperation
    {
        public int? TransferType { get; set; }
        public int TourVehicleId { get; set; }
    }
}
