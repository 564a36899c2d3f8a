// BelteTix.Data.ReservationInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ReservationInfo
    {
        public int? Authority { get; set; }
        public string FlightBuy { get; set; }
        public int? FlightBuyCurrencyId { get; set; }
        public string FlightSale { get; set; }
        public int? FlightSaleCurrencyId { get; set; }
        public string HotelBuy { get; set; }
        public int? HotelBuyCurrencyId { get; set; }
        public string HotelSale { get; set; }
        public int? HotelSaleCurrencyId { get; set; }
        public int RecId { get; set; }
        public DateTime? SaleDate { get; set; }
        public string TransferBuy { get; set; }
        public int? TransferBuyCurrencyId { get; set; }
        public string TransferSale { get; set; }
        public int? TransferSaleCurrencyId { get; set; }
    }
}
