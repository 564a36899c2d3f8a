// BelteTix.Data.QuotaControlObject: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class QuotaControlObject
    {
        public int HotelId { get; set; }
        public DateTime QuotaDate { get; set; }
        public int RoomTypeId { get; set; }
        public string Blokade { get; set; }
        public decimal DisplayValue { get; set; }
        public string FreeSale { get; set; }
        public bool isStop { get; set; }
        public string OpenSale { get; set; }
        public int QuotaRoom { get; set; }
        public string ReSalable { get; set; }
        public int RoomTypeCode { get; set; }
        public string SalableRoom { get; set; }
    }
}
