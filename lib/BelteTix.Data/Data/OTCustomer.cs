// BelteTix.Data.OTCustomer: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class OTCustomer
    {
        public string ExtraService { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int OnlyTransferId { get; set; }
        public string Titler { get; set; }
        public string TransferRemark { get; set; }
        public string Voucher { get; set; }
        public string Age { get; set; }
    }
}
