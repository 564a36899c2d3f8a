// BelteTix.Data.HotelPriceItem: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class HotelPriceItem
    {
        public int BoardId { get; set; }
        public int ContractId { get; set; }
        public decimal CurrencyPrice { get; set; }
        public Flight Flight { get; set; }
        public int HotelId { get; set; }
        public int HotelRoomTypeId { get; set; }
    }
}
