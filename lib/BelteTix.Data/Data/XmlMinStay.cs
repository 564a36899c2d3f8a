// BelteTix.Data.XmlMinStay: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class XmlMinStay
    {
        public int Day { get; set; }
        public System.DateTime? BeginDate { get; set; }
    }
}
