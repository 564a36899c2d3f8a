// BelteTix.Data.FreeRoomRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class FreeRoomRequest
    {
        public DateTime CheckinDateBegin { get; set; }
        public DateTime CheckinDateEnd { get; set; }
        public DateTime CheckOutDateBegin { get; set; }
        public DateTime CheckOutDateEnd { get; set; }
        public int GroupId { get; set; }
        public int HotelId { get; set; }
        public List<int> MainRegions { get; set; } = new List<int>();
        public int MarketId { get; set; }
        public int OperatorId { get; set; }
        public DateTime RecorDateEnd { get; set; }
        public DateTime RecordDateBegin { get; set; }
        public List<int> Regions { get; set; } = new List<int>();
        public List<int> SubRegions { get; set; } = new List<int>();
    }
}
