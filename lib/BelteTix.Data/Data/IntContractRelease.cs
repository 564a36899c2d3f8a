// BelteTix.Data.IntContractRelease: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class IntContractRelease
    {
        public DateTime? BeginDate { get; set; }
        public byte? DayNumber { get; set; }
        public DateTime? EndDate { get; set; }
        public int RecId { get; set; }
        public string RoomRemark { get; set; }
        public List<IntReleaseRoom> Rooms { get; set; }
    }
}
