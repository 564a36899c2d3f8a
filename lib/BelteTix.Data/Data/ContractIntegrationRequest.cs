// BelteTix.Data.ContractIntegrationRequest: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class ContractIntegrationRequest
    {
        public List<int> Contracts { get; set; }
        public int OperatorId { get; set; }
        public PacketSendStatus SendStatus { get; set; }
    }
}
