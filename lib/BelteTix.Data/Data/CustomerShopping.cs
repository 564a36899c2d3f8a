// BelteTix.Data.CustomerShopping: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CustomerShopping : StateObject
    {
        public double Amount { get; set; }
        public int CurrencyId { get; set; }
        public int ProductId { get; set; }
        public State State { get; set; }
        public int TicketShopCustomerId { get; set; }
    }
}
