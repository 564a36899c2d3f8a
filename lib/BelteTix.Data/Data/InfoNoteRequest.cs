// BelteTix.Data.InfoNoteRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class InfoNoteRequest
    {
        public int FlightId { get; set; }
        public int GuideId { get; set; }
        public int HotelId { get; set; }
        public string Note { get; set; }
        public DateTime TransferDate { get; set; }
    }
}
