// BelteTix.Data.SupplierInvoice: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class SupplierInvoice
    {
        public int Deleted { get; set; }
        public State State { get; set; }
    }
}
