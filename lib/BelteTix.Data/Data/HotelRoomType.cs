// BelteTix.Data.HotelRoomType: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class HotelRoomType : StateObject
    {
        public int? HotelId { get; set; }
        public int MaxAdult { get; set; }
        public int MaxChildren { get; set; }
        public int MaxGuest { get; set; }
        public int MinPaidAdult { get; set; }
        public bool Passive { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// With ReferenceLoopHandling.Ignore, Json.NET skips RoomType when it leads back to an
        /// object already being written. RoomType and RoomTypeId are separate members, and nothing
        /// here keeps them in step.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public RoomType RoomType { get; set; }
        public int? RoomTypeId { get; set; }
        public State State { get; set; }
        /// <summary>
        /// PacketRoomTypes and PacketSpoRoomTypes also skip a looping reference for each list item
        /// as it is written. The lists have no initializer and are null until assigned.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketRoomType> PacketRoomTypes { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketSpoRoomType> PacketSpoRoomTypes { get; set; }
        public int RoomTypeInformationId { get; set; }
    }
}
