// Stand-in for the company's Web API service: the calls of the special-offer price dialogs
// (hotels, contracts, promotions and packets area), done on the local store.
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>A special offer's price period with its room prices.</summary>
        public PacketPeriod GetSpoPeriod(int recId) => ById<PacketPeriod>(recId);

        /// <summary>The source ids of the contracts imported from another company's system (0: none).</summary>
        public List<int> GetContractSourceIds() => All<Contract>().Where(c => c.SourceId > 0).Select(c => c.SourceId).Distinct().ToList();

        /// <summary>The source ids of the packets imported from another company's system (0: none).</summary>
        public List<int> GetPacketSourceIds() => All<Packet>().Where(p => p.SourceId > 0).Select(p => p.SourceId).Distinct().ToList();
    }
}
