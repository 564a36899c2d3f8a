// BelteTix.Data.TransferObject: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TransferObject
    {
        public TransferItem Departure { get; set; }
        public TransferItem Return { get; set; }
    }
}
