// BelteTix.Data.ResCrossFormatInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ResCrossFormatInfo
    {
        public string ResCrossExcludeLists { get; set; }
        public int OperatorId { get; set; }
        public string Kind { get; set; }
    }
}
