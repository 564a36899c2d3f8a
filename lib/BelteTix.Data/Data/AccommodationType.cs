// BelteTix.Data.AccommodationType: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// Holds the pricing figures of a contract room type: an adult value, a child count, six child
    /// slots (each with a begin, an end and a percent), a multiplier and the room prices attached
    /// to it. It implements StateObject and carries its own State.
    /// </summary>
    public class AccommodationType : StateObject
    {
        public double Adult { get; set; }
        /// <summary>Accommodation type code of prices given for the whole room.</summary>
        public const int AllRoom = 1;
        public int? Child { get; set; }
        /// <summary>
        /// The first five child slots use nullable byte bounds, so an unset slot reads as null.
        /// Slot six (Child6Begin/Child6End) is a plain byte and defaults to 0, so code reading the
        /// slots must handle slot six's unset case differently.
        /// </summary>
        public byte? Child1Begin { get; set; }
        public byte? Child1End { get; set; }
        public decimal Child1Percent { get; set; }
        public byte? Child2Begin { get; set; }
        public byte? Child2End { get; set; }
        public decimal Child2Percent { get; set; }
        public byte? Child3Begin { get; set; }
        public byte? Child3End { get; set; }
        public decimal Child3Percent { get; set; }
        public byte? Child4Begin { get; set; }
        public byte? Child4End { get; set; }
        public decimal Child4Percent { get; set; }
        public byte? Child5Begin { get; set; }
        public byte? Child5End { get; set; }
        public decimal Child5Percent { get; set; }
        public byte Child6Begin { get; set; }
        public byte Child6End { get; set; }
        public decimal Child6Percent { get; set; }
        public string ChildInfo { get; set; }
        /// <summary>
        /// The list starts empty, so a freshly built object never yields null here, although a
        /// setter or deserializer may still assign null. Newtonsoft skips any value or list item
        /// that would loop back to an object already being written.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<ContractRoomPrice> ContractRoomPrices { get; set; } = new List<ContractRoomPrice>();
        /// <summary>
        /// Newtonsoft omits this reference when it points back to an object already being
        /// serialized, so a cycle through it ends instead of recursing.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public ContractRoomType ContractRoomType { get; set; }
        public int ContractRoomTypeId { get; set; }
        public double? Multiplier { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public double Value { get; set; }
    }
}
