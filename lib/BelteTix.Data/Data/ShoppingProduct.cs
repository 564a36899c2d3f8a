// BelteTix.Data.ShoppingProduct: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ShoppingProduct
    {
        public int ShopId { get; set; }
        public int TourId { get; set; }
        public DateTime ShopDate { get; set; }
        public string ShopName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public decimal ProductAmount { get; set; }
        public int ChiefGuide { get; set; }
        public int OperatorId { get; set; }
    }
}
