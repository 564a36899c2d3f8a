// BelteTix.Data.TuiReservationGuest: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class TuiReservationGuest
    {
        public int Age { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string SrcarrivalCode { get; set; }
        public string SrctransportID { get; set; }
        public DateTime SrctransportTime { get; set; }
        public string Title { get; set; }
        public string TrgarrivalCode { get; set; }
        public string TrgtransportID { get; set; }
        public DateTime TrgtransportTime { get; set; }
    }
}
