// BelteTix.Data.IntContractRoomPrice: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntContractRoomPrice
    {
        public int AccommodationId { get; set; }
        public double Multiple { get; set; }
        public int PeriodId { get; set; }
        public double Price { get; set; }
        public int RecId { get; set; }
        public decimal Value { get; set; }
    }
}
