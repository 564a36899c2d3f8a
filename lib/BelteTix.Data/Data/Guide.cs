// BelteTix.Data.Guide: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class Guide
    {
        public string GuideCode { get; set; }
        public List<GuideHotelInfo> GuideHotelInfoes { get; set; }
        public string GuideName { get; set; }
        public int RecId { get; set; }
        /// <summary>The record's key under the name the transfer operation's export reads: the same as RecId.</summary>
        public int? Id => RecId;
        public int Authority { get; set; }
        public int Passive { get; set; }
        public int ChiefGuide { get; set; }
        public string Phone { get; set; }
        /// <summary>The guide's code under the name the ticket import reads: the same value as GuideCode.</summary>
        [JsonIgnore] public string Code { get => GuideCode; set => GuideCode = value; }
        public string Code3 { get; set; }
        public int? GuideType { get; set; }
        public int? Lojman { get; set; }
    }
}
