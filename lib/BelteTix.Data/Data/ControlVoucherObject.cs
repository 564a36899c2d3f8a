// BelteTix.Data.ControlVoucherObject: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class ControlVoucherObject
    {
        public int Adult { get; set; }
        public int Baby { get; set; }
        public DateTime CheckinDate { get; set; }
        public DateTime CheckoutDate { get; set; }
        public int Child { get; set; }
        public int CrossBoardId { get; set; }
        public int CrossHotelId { get; set; }
        public int CrossRoomTypeId { get; set; }
        public List<ControlVoucherCustomerObject> Customers { get; set; }
        public int ResType { get; set; }
        public int RoomNumber { get; set; }
        public DateTime SalesDate { get; set; }
        public string Voucher { get; set; }
    }
}
