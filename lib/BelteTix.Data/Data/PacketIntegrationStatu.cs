// BelteTix.Data.PacketIntegrationStatu: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class PacketIntegrationStatu
    {
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Packet Packet { get; set; }
    }
}
