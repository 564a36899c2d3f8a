// BelteTix.Data.RoomOrderFilter: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class RoomOrderFilter
    {
        public List<int> DetailIds { get; set; }
        public bool GetSelectedDetails { get; set; }
        public List<byte> param { get; set; }
        public int RecId { get; set; }
    }
}
