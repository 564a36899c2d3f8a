// BelteTix.Data.ContractRoomType: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// A contract room type, with its accommodation types, price periods and the HotelRoomType it
    /// maps to, plus occupancy limits.
    /// </summary>
    public class ContractRoomType : StateObject
    {
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<AccommodationType> AccommodationTypes { get; set; } = new List<AccommodationType>();
        public int? BuySale { get; set; }
        public int ContractId { get; set; }
        /// <summary>
        /// ContractPeriod.ContractRoomType points back here, so Ignore lets a room type be written
        /// with its periods without a loop; the list starts empty, not null.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<ContractPeriod> ContractPeriods { get; set; } = new List<ContractPeriod>();
        public int? HotelId { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public HotelRoomType HotelRoomType { get; set; }
        public int? HotelRoomTypeId { get; set; }
        /// <summary>
        /// MaxAdult, MaxChildren, MaxGuest, MinPaidAdult and StayDay are plain ints and read 0 when
        /// unset.
        /// </summary>
        public int MaxAdult { get; set; }
        public int MaxChildren { get; set; }
        public int MaxGuest { get; set; }
        public int MinPaidAdult { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public int StayDay { get; set; }
    }
}
