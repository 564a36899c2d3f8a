// BelteTix.Data.GuideOperationBase: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class GuideOperationBase
    {
        public int GuideId { get; set; }
        public DateTime? MeetingTime { get; set; }
        public string Route { get; set; }
        public DateTime? TourDate { get; set; }
        public string TourType { get; set; }
        public int TVRecId { get; set; }
        public string Type { get; set; }
    }
}
