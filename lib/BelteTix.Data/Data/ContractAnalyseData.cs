// BelteTix.Data.ContractAnalyseData: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Result bundle of a contract analysis: price, quota, sold and reservation sequences with the
    /// stop lists and ErrorMessage; every member is null until assigned.
    /// </summary>
    public class ContractAnalyseData
    {
        /// <summary>
        /// IEnumerable members may hold deferred queries, so each enumeration can run the query
        /// again; Stops and FreeStops are concrete lists.
        /// </summary>
        public IEnumerable<ContractAnalyseBasePrice> ContractBuyPrices { get; set; }
        public IEnumerable<ContractAnalyseBasePrice> ContractSalePrices { get; set; }
        public IEnumerable<PriceListDetail> DiscountedBuyPrices { get; set; }
        public IEnumerable<PriceListDetail> DiscountedSalePrices { get; set; }
        public string ErrorMessage { get; set; }
        public List<StopSaleByDate> FreeStops { get; set; }
        public IEnumerable<ContractAnalyseQuota> QuotaList { get; set; }
        public IEnumerable<ContractAnalyseReservation> Reservations { get; set; }
        public IEnumerable<ContractAnalyseSold> SoldList { get; set; }
        public List<StopSaleByDate> Stops { get; set; }
    }
}
