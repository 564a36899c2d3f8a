// BelteTix.Data.ContractPeriod: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// One price period of a contract room type, linking up to its ContractRoomType and down to its
    /// ContractRoomPrices.
    /// </summary>
    public class ContractPeriod : StateObject
    {
        public int? AccommodationType { get; set; }
        public double BackRate { get; set; }
        public double? BasicRoomPrice { get; set; }
        public DateTime? BeginDate { get; set; }
        /// <summary>
        /// ContractRoomPrice.ContractPeriod points back here, so Ignore drops that loop when prices
        /// are written; the list itself starts null.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<ContractRoomPrice> ContractRoomPrices { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public ContractRoomType ContractRoomType { get; set; }
        public int ContractRoomTypeId { get; set; }
        /// <summary>
        /// Both dates are nullable, so a period may lack either bound.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
