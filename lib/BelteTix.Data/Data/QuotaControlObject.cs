// BelteTix.Data.QuotaControlObject: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class QuotaControlObject
    {
        public int HotelId { get; set; }
        public DateTime QuotaDate { get; set; }
        public int RoomTypeId { get; set; }
        public int Blokade { get; set; }
        public string DisplayValue { get; set; }
        public int FreeSale { get; set; }
        public int isStop { get; set; }
        public int OpenSale { get; set; }
        public int QuotaRoom { get; set; }
        public int ReSalable { get; set; }
        public string RoomTypeCode { get; set; }
        public int SalableRoom { get; set; }
    }
}
