// BelteTix.Data.GuideOperationModel: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class GuideOperationModel
    {
        public int ColorNumber { get; set; }
        public int GuideId { get; set; }
        public DateTime RecentMeetingTime { get; set; }
        public string RecentRoute { get; set; }
        public DateTime RecentTourDate { get; set; }
        public int RecentTourType { get; set; }
        public int RecentTVRecId { get; set; }
        public int RecentType { get; set; }
        public int RowId { get; set; }
    }
}
