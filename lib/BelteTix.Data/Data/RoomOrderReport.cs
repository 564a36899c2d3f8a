// BelteTix.Data.RoomOrderReport: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class RoomOrderReport
    {
        public int? DetailRecId { get; set; }
        public string HotelFax { get; set; }
        public int HotelId { get; set; }
        public string OperatorName { get; set; }
        public string OpLogo { get; set; }
        public string RezType { get; set; }
        public User user { get; set; }
        public string Voucher { get; set; }
    }
}
