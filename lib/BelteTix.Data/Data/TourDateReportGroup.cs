// BelteTix.Data.TourDateReportGroup: record of the program's own data model, as the screens and the Web API use it.
using System;

namespace BelteTix.Data
{
    public class TourDateReportGroup
    {
        public int? TourId { get; set; }
        public DateTime? TourDate1 { get; set; }
        public int Adult { get; set; }
        public int Child { get; set; }
        public int Baby { get; set; }
        public int CancelAdult { get; set; }
        public int CancelChild { get; set; }
        public int CancelBaby { get; set; }
        public int Capacity { get; set; }
        public int TotalNetPrice { get; set; }
    }
}
