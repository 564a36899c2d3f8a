// Stand-in for the company's Web API service (BelteTix.WebApiClient.RestClient): the extra services of a
// transfer-only booking's guest as the transfer operation's guest panel reads them.
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The codes of the guest's extra services of the side (ArrDep 0 arrival, 1 departure) not marked deleted,
        /// joined by commas as the transfer-only card shows them; null when it has none.</summary>
        string OnlyTransferServices(OnlyTransferCustomer c, int side)
        {
            var codes = (c.OnlyTransferExtraServices ?? new List<OnlyTransferExtraService>()).Where(s => s.ArrDep == side && !s.Deleted).Select(s => ById<ServiceType>(s.ServiceTypeId)?.Code).ToList();
            return codes.Count == 0 ? null : string.Join(",", codes);
        }
    }
}
