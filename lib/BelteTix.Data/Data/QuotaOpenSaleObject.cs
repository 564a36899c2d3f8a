// BelteTix.Data.QuotaOpenSaleObject: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class QuotaOpenSaleObject
    {
        public int HotelId { get; set; }
        public DateTime OpenDate { get; set; }
        public int OperatorId { get; set; }
        public int Quota { get; set; }
        public int RoomTypeId { get; set; }
    }
}
