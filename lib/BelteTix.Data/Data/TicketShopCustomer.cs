// BelteTix.Data.TicketShopCustomer: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class TicketShopCustomer : StateObject
    {
        public int TicketShopId { get; set; }
        public int TicketCustomerId { get; set; }
        public int InShop { get; set; }
        public int? Control { get; set; }
        public double ShopAdult { get; set; }
        public int? ShopTeen { get; set; }
        public int ShopChild { get; set; }
        public int ShopInfant { get; set; }
        public double Amount { get; set; }
        public int? CurrencyId { get; set; }
        public List<CustomerShopping> CustomerShoppings { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
