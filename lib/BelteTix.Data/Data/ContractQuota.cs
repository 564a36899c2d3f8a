// BelteTix.Data.ContractQuota: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// One quota block of a contract, with its period, room count and the rooms, accommodations,
    /// markets, operators and operator groups it covers.
    /// </summary>
    public class ContractQuota : StateObject
    {
        public DateTime? BeginDate { get; set; }
        /// <summary>
        /// These child lists start null, unlike Contract.ContractQuotas, which starts empty; the
        /// operator and group rows point back through QuotaId rather than an object reference, so
        /// no loop handling is set here.
        /// </summary>
        public List<ContQuotaAcc> ContQuotaAccs { get; set; }
        public List<ContQuotaMarket> ContQuotaMarkets { get; set; }
        public List<ContQuotaOperatorList> ContQuotaOperatorLists { get; set; }
        public List<ContQuotaOperator> ContQuotaOperators { get; set; }
        public List<ContQuotaOpGroup> ContQuotaOpGroups { get; set; }
        public List<ContQuotaRoom> ContQuotaRooms { get; set; }
        public int ContractId { get; set; }
        public DateTime? EndDate { get; set; }
        public string GroupRemark { get; set; }
        public int Guaranty { get; set; }
        public string MarketRemark { get; set; }
        public string OperatorRemark { get; set; }
        public int? Quota { get; set; }
        public int QuotaType { get; set; }
        public int RecId { get; set; }
        public string RoomRemark { get; set; }
        public State State { get; set; }
    }
}
