// BelteTix.Data.GuideInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class GuideInfo : StateObject
    {
        public string Note { get; set; }
        public DateTime ArrivalDate { get; set; }
        public int GuideId { get; set; }
        public int HotelId { get; set; }
        public DateTime InfoDate { get; set; }
        public int InfoType { get; set; }
        public int Pax { get; set; }
        public int RecId { get; set; }
        public int? SelectedGuide { get; set; }
        public State State { get; set; }
    }
}
