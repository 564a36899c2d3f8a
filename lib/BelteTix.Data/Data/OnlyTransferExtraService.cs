// BelteTix.Data.OnlyTransferExtraService: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class OnlyTransferExtraService : StateObject
    {
        public int ArrDep { get; set; }
        public bool Deleted { get; set; }
        public int OnlyTransferCustomerId { get; set; }
        public int ServiceTypeId { get; set; }
        public State State { get; set; }
    }
}
