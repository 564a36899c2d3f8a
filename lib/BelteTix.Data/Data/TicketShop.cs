// BelteTix.Data.TicketShop: record of the program's own data model, as the screens and the Web API use it.
using System;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class TicketShop : StateObject
    {
        public int Approval { get; set; }
        public int Deleted { get; set; }
        public int? Neccessary { get; set; }
        public int OrderNumber { get; set; }
        public string Remark { get; set; }
        public DateTime? ShopDate { get; set; }
        public int ShopId { get; set; }
        public DateTime ShopTime { get; set; }
        public int? ShopType { get; set; }
        public State State { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Ticket Ticket { get; set; }
        public int TicketId { get; set; }
        public int TourShopId { get; set; }
        public int RecId { get; set; }
    }
}
