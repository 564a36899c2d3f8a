// BelteTix.Data.ContractCatalogRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ContractCatalogRequest
    {
        public DateTime BeginDate { get; set; }
        public byte BuySale { get; set; }
        public bool? Combine { get; set; }
        public DateTime EndDate { get; set; }
        public int HotelGroupId { get; set; }
        public int HotelId { get; set; }
        public bool IsReservationPrice { get; set; }
        public byte IsUsed { get; set; }
        public int MainRegionId { get; set; }
        public int MarketId { get; set; }
        public int OperatorGroupId { get; set; }
        public int OperatorId { get; set; }
        public int RegionId { get; set; }
        public int SeasonId { get; set; }
        public int SubRegionId { get; set; }
    }
}
