// BelteTix.Data.AccomodationbyExcel: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class AccomodationbyExcel
    {
        public byte Adult { get; set; }
        public byte Child { get; set; }
        public List<FilterChildAgeInfo> ChildInfo { get; set; } = new List<FilterChildAgeInfo>();
    }
}
