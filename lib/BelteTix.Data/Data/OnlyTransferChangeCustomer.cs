// BelteTix.Data.OnlyTransferChangeCustomer: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class OnlyTransferChangeCustomer
    {
        public int ArrVehicle { get; set; }
        public int DepVehicle { get; set; }
        public string ErrorRemark { get; set; }
        public int OnlyTransferId { get; set; }
        public int RecId { get; set; }
    }
}
