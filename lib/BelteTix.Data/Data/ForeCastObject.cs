// BelteTix.Data.ForeCastObject: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ForeCastObject
    {
        public int AccommodationType { get; set; }
        public int? BuyHotelId { get; set; }
        public int? BuyInvContractId { get; set; }
        public int? BuyInvContractId2 { get; set; }
        public DateTime DefaultDate { get; set; }
        public int OperatorId { get; set; }
        public int RoomTypeId { get; set; }
        public DateTime SaleDate { get; set; }
        public short? RoomNumber { get; set; }
    }
}
