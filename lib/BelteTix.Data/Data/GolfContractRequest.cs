// BelteTix.Data.GolfContractRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class GolfContractRequest
    {
        public int CourseId { get; set; }
        public DateTime GameDate { get; set; }
        public int GameTypeId { get; set; }
        public bool IsSaleContract { get; set; }
        public int OperatorId { get; set; }
    }
}
