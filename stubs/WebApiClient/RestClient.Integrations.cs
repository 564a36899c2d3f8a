// Stand-in for the Web API service: the calls of the operator text integrations, invoice matching
// and imports, done on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The operator's country codes matched to our countries.</summary>
        public List<CrossCountry> GetCrossCountries(int operatorId) => Rows<CrossCountry>(Eq("OperatorId", operatorId));

        /// <summary>The operator hotel codes whose reservations are not imported: the codes listed
        /// (one a line, or comma-separated) in the operator's "Otel" exclude lists.</summary>
        public List<string> GetExcludeHotelList(int operatorId)
            => Rows<ResCrossFormatInfo>(Eq("OperatorId", operatorId), Eq("Kind", "Otel"))
                .SelectMany(f => (f.ResCrossExcludeLists ?? "").Split(new[] { '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries))
                .Select(c => c.Trim()).Where(c => c != "").Distinct().ToList();
    }
}
