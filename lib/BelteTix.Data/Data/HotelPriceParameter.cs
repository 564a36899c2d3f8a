// BelteTix.Data.HotelPriceParameter: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class HotelPriceParameter
    {
        public int ContractId { get; set; }
        public string FilePath { get; set; }
        public string FlieUrl { get; set; }
        public int HotelId { get; set; }
        public int UserId { get; set; }
    }
}
