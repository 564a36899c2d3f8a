// BelteTix.Data.ShopCustomer: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ShopCustomer
    {
        public int Control { get; set; }
        public DateTime Ddate { get; set; }
        public int RecId { get; set; }
        public DateTime ShopDate { get; set; }
        public int ShopId { get; set; }
        public Ticket Ticket { get; set; }
        public int TicketCustomerId { get; set; }
        public int TicketShopCustomerId { get; set; }
        public DateTime TourDate1 { get; set; }
        public int TourId { get; set; }
    }
}
