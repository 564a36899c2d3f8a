// BelteTix.Data.TourCharge: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class TourCharge : StateObject
    {
        public DateTime? BeginDate { get; set; }
        public int? BoardId { get; set; }
        public int? ChargeType { get; set; }
        public int? Day { get; set; }
        public DateTime? EndDate { get; set; }
        public int? Necessary { get; set; }
        public bool Passive { get; set; }
        public int? ProductId { get; set; }
        public int RecId { get; set; }
        public DateTime RecordDate { get; set; }
        public string RecordUser { get; set; }
        public int ServisId { get; set; }
        public State State { get; set; }
        public int? SubRegion { get; set; }
        public int SupplierId { get; set; }
        public int? TourId { get; set; }
    }
}
