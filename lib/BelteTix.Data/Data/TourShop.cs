// BelteTix.Data.TourShop: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class TourShop : StateObject
    {
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public int? Neccesary { get; set; }
        public bool Passive { get; set; }
        public int RecId { get; set; }
        public int ShopId { get; set; }
        public int? ShopType { get; set; }
        public State State { get; set; }
        public int TourId { get; set; }
    }
}
