// BelteTix.Data.TourDate: record of the program's own data model, as the screens and the Web API use it.
using System;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// A member cannot share the name of its enclosing type, so the date is held in TourDate1.
    /// </summary>
    public class TourDate : StateObject
    {
        public int Adult { get; set; }
        public int Baby { get; set; }
        public int CancelAdult { get; set; }
        public int CancelBaby { get; set; }
        public int CancelChild { get; set; }
        public int Capacity { get; set; }
        public int Child { get; set; }
        public int? Lock { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int? SubRegionId { get; set; }
        public int TotalNetPrice { get; set; }
        /// <summary>
        /// Json.NET skips Tour when that tour is already being serialized, which ends the Tour →
        /// TourDates → TourDate loop. SubRegion has no such attribute.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Tour Tour { get; set; }
        public DateTime? TourDate1 { get; set; }
        public int? TourId { get; set; }
        public SubRegion SubRegion { get; set; }
    }
}
