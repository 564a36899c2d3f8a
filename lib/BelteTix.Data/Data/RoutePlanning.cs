// BelteTix.Data.RoutePlanning: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class RoutePlanning
    {
        public double? Distance { get; set; }
        public int RecId { get; set; }
        public List<RouteDetail> RouteDetails { get; set; }
        public string Code { get; set; }
        public int? EndRegion { get; set; }
        /// <summary>The record's key under the name the transfer operation's export reads: the same as RecId.</summary>
        public int? Id => RecId;
        public string Remark { get; set; }
        public int RouteType { get; set; }
        public int? StartRegion { get; set; }
    }
}
