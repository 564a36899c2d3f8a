// BelteTix.Data.RoutePlanning: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class RoutePlanning
    {
        public string Distance { get; set; }
        public int RecId { get; set; }
        public List<RouteDetail> RouteDetails { get; set; }
    }
}
