// Stand-in for the company's Web API service: the calls of the special-offer price dialogs
// (hotels, contracts, promotions and packets area), done on the local store.
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>A special offer's price period with its room prices.</summary>
        public PacketPeriod GetSpoPeriod(int recId) => ById<PacketPeriod>(recId);
    }
}
