// ReservationRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ReservationRequest
    {
        public System.Array ChildAgesDef { get; set; }
        public object Foreign { get; set; }
        public bool IsSale { get; set; }
        public ReservationDetailInfo ReservationDetailInfo { get; set; }
        public object ReservationRoomPriceInfoSale { get; set; }
    }
}
