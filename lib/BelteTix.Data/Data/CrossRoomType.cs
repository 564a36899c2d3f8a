// BelteTix.Data.CrossRoomType: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// One operator-side room type cross record: the operator's room code and pax counts matched to
    /// a hotel room type, with dates, a season and its own State.
    /// </summary>
    public class CrossRoomType : StateObject
    {
        /// <summary>
        /// These two dates may be null, unlike SalesBegin and SalesEnd, which read
        /// DateTime.MinValue when never set.
        /// </summary>
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public HotelRoomType HotelRoomType { get; set; }
        public int HotelRoomTypeRecId { get; set; }
        /// <summary>
        /// The operator pax counts are bytes, so 0 to 255, and null when unset.
        /// </summary>
        public byte? OperatorAdult { get; set; }
        public byte? OperatorChild { get; set; }
        public int? OperatorGroupId { get; set; }
        public byte? OperatorInfant { get; set; }
        public int OperatorRecId { get; set; }
        public string OperatorRoomCode { get; set; }
        public int RecId { get; set; }
        public DateTime SalesBegin { get; set; }
        public DateTime SalesEnd { get; set; }
        public int Season { get; set; }
        public string SourceId { get; set; }
        public State State { get; set; }
        public int ChildEnd { get; set; }
    }
}
