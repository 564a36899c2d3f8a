// BelteTix.Data.IntHotelRoom: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntHotelRoom
    {
        public int? HotelId { get; set; }
        public int MaxAdult { get; set; }
        public int MaxChildren { get; set; }
        public int MaxGuest { get; set; }
        public int MinPaidAdult { get; set; }
        public string Remark { get; set; }
        public IntRoom Room { get; set; }
        public int SourceId { get; set; }
    }
}
