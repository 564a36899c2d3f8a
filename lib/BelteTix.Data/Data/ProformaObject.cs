// BelteTix.Data.ProformaObject: record of the program's own data model, as the screens and the Web API use it.
using System;

namespace BelteTix.Data
{
    public class ProformaObject
    {
        public string HotelName { get; set; }
        public string Voucher { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public int? Adult { get; set; }
        public int? Child { get; set; }
        public double? Amount { get; set; }
        public double? BuyAmount { get; set; }
    }
}
