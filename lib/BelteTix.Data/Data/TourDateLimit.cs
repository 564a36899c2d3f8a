// BelteTix.Data.TourDateLimit: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class TourDateLimit : StateObject
    {
        public int Limit { get; set; }
        public int Limit2 { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int? SubRegionId { get; set; }
        public DateTime? TourDate { get; set; }
        public int? TourId { get; set; }
    }
}
