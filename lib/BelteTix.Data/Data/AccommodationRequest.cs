// BelteTix.Data.AccommodationRequest: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class AccommodationRequest
    {
        public short Adult { get; set; }
        public short Child { get; set; }
        public List<int> ChildAges { get; set; }
    }
}
