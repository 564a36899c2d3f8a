// BelteTix.Data.ResDailyDetail: record of the program's own data model, as the screens and the Web API use it.
using System;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// One per-day price row of a reservation line. Its ReservationDetail back-reference and the
    /// ids ResDetailId and ReservationDetailId are separate auto-properties, so setting any one of
    /// them leaves the others unchanged.
    /// </summary>
    public class ResDailyDetail : StateObject
    {
        public double? Amount { get; set; }
        public double? BasicRoomPrice { get; set; }
        public int? BoardCostId { get; set; }
        public double? BuyAmount { get; set; }
        public int? BuySale { get; set; }
        public int? ContractId { get; set; }
        public int? CurrencyId { get; set; }
        public int? DayPacketId { get; set; }
        public int? Extra { get; set; }
        public double? LoacalAmount { get; set; }
        public int? PacketId { get; set; }
        public int? PacketType { get; set; }
        public double? Rate { get; set; }
        public int RecId { get; set; }
        public int? ResDetailId { get; set; }
        /// <summary>
        /// ReservationDetail.ResDailyDetails lists these rows, so serializing a row would reach the
        /// same row again through this property; Newtonsoft.Json's Ignore setting skips such a
        /// repeated reference instead of throwing.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public ReservationDetail ReservationDetail { get; set; }
        public State State { get; set; }
        public DateTime? StayDate { get; set; }
        public int? StayDay { get; set; }
        public int ReservationDetailId { get; set; }
    }
}
