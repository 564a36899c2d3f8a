// BelteTix.Data.PacketValidDateObject: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class PacketValidDateObject
    {
        public bool isBeginDate { get; set; }
        public List<int> PacketIds { get; set; }
        public string UpdateUser { get; set; }
        public DateTime ValidDate { get; set; }
    }
}
