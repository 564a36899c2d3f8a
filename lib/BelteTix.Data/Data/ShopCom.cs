// BelteTix.Data.ShopCom: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ShopCom
    {
        public int RecId { get; set; }
        public int TicketShopCustomerId { get; set; }
        public int TicketCustomerId { get; set; }
        public int ShopId { get; set; }
        public int TourId { get; set; }
        public DateTime ShopDate { get; set; }
        public int TourGuideId { get; set; }
        public int? CurrencyId { get; set; }
        public int ChiefGuide { get; set; }
        public string CurencyCode { get; set; }
        public string Remark { get; set; }
        public int SellType { get; set; }
        public int Amount { get; set; }
        public int BonusAmount { get; set; }
        public string ShopCode { get; set; }
        public string HotelName { get; set; }
        public int OperatorId { get; set; }
    }
}
