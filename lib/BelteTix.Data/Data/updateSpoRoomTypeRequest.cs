// BelteTix.Data.updateSpoRoomTypeRequest: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class updateSpoRoomTypeRequest
    {
        public bool accCreat { get; set; }
        public int contractID { get; set; }
        public List<PacketSpoRoomType> oListbool { get; set; }
        public bool periodCreat { get; set; }
        public bool specialPrice { get; set; }
    }
}
