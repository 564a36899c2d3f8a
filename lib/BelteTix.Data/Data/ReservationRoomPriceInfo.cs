// BelteTix.Data.ReservationRoomPriceInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ReservationRoomPriceInfo
    {
        public int OrderBy { get; set; }
        public decimal AppliedBuyBoardPricePerDay { get; set; }
        public decimal AppliedBuyRoomPricePerDay { get; set; }
        public decimal AppliedSaleBoardPricePerDay { get; set; }
        public decimal AppliedSaleRoomPricePerDay { get; set; }
    }
}
