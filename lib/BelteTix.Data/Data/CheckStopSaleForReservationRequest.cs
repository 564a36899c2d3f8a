// BelteTix.Data.CheckStopSaleForReservationRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class CheckStopSaleForReservationRequest
    {
        public DateTime beginDate { get; set; }
        public string boardList { get; set; }
        public DateTime endDate { get; set; }
        public int hotelId { get; set; }
        public bool isCheckin { get; set; }
        public string operatorList { get; set; }
        public string roomList { get; set; }
    }
}
