// BelteTix.Data.StopSaleByDate: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class StopSaleByDate
    {
        public int? Accommodation { get; set; }
        public string AccommodationRemark { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime Date { get; set; }
        public DateTime EndDate { get; set; }
        public int? HotelId { get; set; }
        public int OperatorId { get; set; }
        public int RoomTypeId { get; set; }
        public int StopType { get; set; }
        public DateTime? SaveDate { get; set; }
        public int? RoomNumber { get; set; }
    }
}
