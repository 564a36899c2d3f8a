// BelteTix.Data.CrossFlight: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class CrossFlight
    {
        /// <summary>The operator whose cross record this is.</summary>
        public int OperatorRecId { get; set; }
        public List<CrossFlightEntegras> CrossFlightEntegrass { get; set; }
        public int? FlightId { get; set; }
        public dynamic OperatorFlight { get; set; }
    }
}
