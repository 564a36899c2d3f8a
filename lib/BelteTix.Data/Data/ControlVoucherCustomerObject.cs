// BelteTix.Data.ControlVoucherCustomerObject: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ControlVoucherCustomerObject
    {
        public short? Age { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
