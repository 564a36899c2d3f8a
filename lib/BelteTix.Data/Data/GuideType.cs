// BelteTix.Data.GuideType: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class GuideType
    {
        public string GuideTypeRemark { get; set; }
        public string GuidTypeCode { get; set; }
        public int RecId { get; set; }
        public int Authority { get; set; }
    }
}
