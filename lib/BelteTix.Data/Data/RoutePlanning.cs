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
        public int? Id { get; set; }
        public string Remark { get; set; }
        public int RouteType { get; set; }
        public int? StartRegion { get; set; }
    }
}
