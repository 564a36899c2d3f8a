// BelteTix.Data.HotelPriceItem: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>A package price: the hotel stay, the flights there and back with their seat prices and markups,
    /// the insurance, the whole package price (CurrencyPrice) and the other flights that fit the package.</summary>
    public class HotelPriceItem
    {
        public int BoardId { get; set; }
        public int ContractId { get; set; }
        public decimal CurrencyPrice { get; set; }
        public Flight Flight { get; set; }
        public int HotelId { get; set; }
        public int HotelRoomTypeId { get; set; }
        public string HotelName { get; set; }
        public string RegionName { get; set; }
        public string RoomTypeName { get; set; }
        public string BoardName { get; set; }
        public int CurrencyId { get; set; }
        public double HotelPrice { get; set; }
        public string DepartureFlightNumber { get; set; }
        public double FlightDeparturePrice { get; set; }
        public double FlightDepartureMarkup { get; set; }
        public string ReturnFlightNumber { get; set; }
        public double FlightReturnPrice { get; set; }
        public double FlightReturnMarkup { get; set; }
        public double FlightInsurancePrice { get; set; }
        public double FlightInMarkupPrice { get; set; }
        public List<AlternativeFlight> AlternativeFlights { get; set; }
    }
}
