// BelteTix.Data.GroupCodeControlFilter: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class GroupCodeControlFilter
    {
        public string GroupCode { get; set; }
        public int RecId { get; set; }
        public int TaskType { get; set; }
        public DateTime TourDate { get; set; }
    }
}
