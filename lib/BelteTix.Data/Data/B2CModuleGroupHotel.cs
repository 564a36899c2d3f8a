// BelteTix.Data.B2CModuleGroupHotel: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class B2CModuleGroupHotel
    {
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public B2CHotelModuleGroupItem B2CHotelModuleGroupItem { get; set; }
        public int B2CHotelModuleGroupItemd { get; set; }
        public int HotelId { get; set; }
    }
}
