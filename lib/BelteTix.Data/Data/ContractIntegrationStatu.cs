// BelteTix.Data.ContractIntegrationStatu: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class ContractIntegrationStatu
    {
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Contract Contract { get; set; }
    }
}
