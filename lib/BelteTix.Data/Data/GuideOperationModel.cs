// BelteTix.Data.GuideOperationModel: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Holds one row per guide, with four operations side by side. The Recent group and the Prv1,
    /// Prv2 and Prv3 groups each repeat the MeetingTime, Route, TourDate, TourType, TVRecId and
    /// Type fields of GuideOperationBase, with the same types. So each group can take the values of
    /// one GuideOperationBase.
    /// </summary>
    public class GuideOperationModel
    {
        public int ColorNumber { get; set; }
        public int GuideId { get; set; }
        public DateTime? RecentMeetingTime { get; set; }
        public string RecentRoute { get; set; }
        public DateTime? RecentTourDate { get; set; }
        public string RecentTourType { get; set; }
        public int RecentTVRecId { get; set; }
        public string RecentType { get; set; }
        public int RowId { get; set; }
        /// <summary>
        /// The TVRecId fields are non-nullable ints, so an unfilled group reads 0 there while its
        /// dates and strings stay null.
        /// </summary>
        public DateTime? Prv1MeetingTime { get; set; }
        public string Prv1Route { get; set; }
        public DateTime? Prv1TourDate { get; set; }
        public string Prv1TourType { get; set; }
        public int Prv1TVRecId { get; set; }
        public string Prv1Type { get; set; }
        public DateTime? Prv2MeetingTime { get; set; }
        public string Prv2Route { get; set; }
        public DateTime? Prv2TourDate { get; set; }
        public string Prv2TourType { get; set; }
        public int Prv2TVRecId { get; set; }
        public string Prv2Type { get; set; }
        public DateTime? Prv3MeetingTime { get; set; }
        public string Prv3Route { get; set; }
        public DateTime? Prv3TourDate { get; set; }
        public string Prv3TourType { get; set; }
        public int Prv3TVRecId { get; set; }
        public string Prv3Type { get; set; }
    }
}
