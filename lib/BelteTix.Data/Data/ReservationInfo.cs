// BelteTix.Data.ReservationInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ReservationInfo : Reservation
    {
        public double? FlightBuy { get; set; }
        public int? FlightBuyCurrencyId { get; set; }
        public double? FlightSale { get; set; }
        public int? FlightSaleCurrencyId { get; set; }
        public double? HotelBuy { get; set; }
        public int? HotelBuyCurrencyId { get; set; }
        public double? HotelSale { get; set; }
        public int? HotelSaleCurrencyId { get; set; }
        public double? TransferBuy { get; set; }
        public int? TransferBuyCurrencyId { get; set; }
        public double? TransferSale { get; set; }
        public int? TransferSaleCurrencyId { get; set; }
    }
}
