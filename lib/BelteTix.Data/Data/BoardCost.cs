// BelteTix.Data.BoardCost: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class BoardCost : StateObject
    {
        public int? BoardId { get; set; }
        public int ContractId { get; set; }
        public bool MainBoard { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Contract Contract { get; set; }
    }
}
