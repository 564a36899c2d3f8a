// BelteTix.Data.ChargeInvoice: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ChargeInvoice
    {
        public bool IlkSatir { get; set; }
        public SupplierInvoice SupplierInvoice { get; set; }
        public TicketCharge TicketCharge { get; set; }
    }
}
