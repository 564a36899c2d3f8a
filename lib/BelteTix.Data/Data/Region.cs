// BelteTix.Data.Region: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class Region : StateObject
    {
        public int Authority { get; set; }
        public string Code3 { get; set; }
        public int MainRegionId { get; set; }
        public int RecId { get; set; }
        public DateTime RecordDate { get; set; }
        public string RecordUser { get; set; }
        public string RegionCode { get; set; }
        public int RegionId { get; set; }
        public string RegionName { get; set; }
        public State State { get; set; }
        public int SubRegionId { get; set; }
        public SubRegion SubRegion { get; set; }
        public int AirPort { get; set; }
        /// <summary>The record's key under the name the transfer operation's export reads: the same as RecId.</summary>
        public int? Id => RecId;
        public string Code { get; set; }
    }
}
