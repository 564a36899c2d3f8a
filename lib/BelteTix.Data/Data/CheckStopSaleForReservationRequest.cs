// BelteTix.Data.CheckStopSaleForReservationRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class CheckStopSaleForReservationRequest
    {
        public DateTime beginDate { get; set; }
        public List<int> boardList { get; set; }
        public DateTime endDate { get; set; }
        public int hotelId { get; set; }
        public bool isCheckin { get; set; }
        public List<int> operatorList { get; set; }
        public Dictionary<int, string> roomList { get; set; }
    }
}
