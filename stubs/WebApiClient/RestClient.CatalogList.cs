// Stand-in for the Web API's catalogue-row calls that the contract catalogue list needs.
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>Stores the catalogue rows as their contracts' catalogue entries (a new RecId for each new row) and returns them as stored.</summary>
        public List<ContractCatalogResponse> UpdateContractCatalogResponses(List<ContractCatalogResponse> rows)
            => SaveAll(rows.Select(r => { var e = Copy<ContractCatalog>(r); e.ContractId = r.ContractId ?? 0; return e; })).Select(e => Copy<ContractCatalogResponse>(e)).ToList();
    }
}
