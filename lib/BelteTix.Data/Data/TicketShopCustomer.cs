// BelteTix.Data.TicketShopCustomer: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class TicketShopCustomer : StateObject
    {
        public double Amount { get; set; }
        public int? CurrencyId { get; set; }
        public List<CustomerShopping> CustomerShoppings { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
