// BelteTix.Data.GuideType: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class GuideType
    {
        public int GuideTypeRemark { get; set; }
        public int GuidTypeCode { get; set; }
        public int RecId { get; set; }
    }
}
