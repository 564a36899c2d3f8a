// BelteTix.Data.ReservationRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class ReservationRequest
    {
        public System.Array ChildAgesDef { get; set; }
        public List<Foreign> Foreign { get; set; } = new List<Foreign>();
        public bool IsSale { get; set; }
        public ReservationDetailInfo ReservationDetailInfo { get; set; }
        public List<ReservationRoomPriceInfo> ReservationRoomPriceInfoSale { get; set; }
    }
}
