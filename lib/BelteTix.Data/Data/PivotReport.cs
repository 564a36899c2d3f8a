// BelteTix.Data.PivotReport: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class PivotReport : PivotReportName, StateObject
    {
        public int Category { get; set; }
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Remark { get; set; }
        public State State { get; set; }
        public string UserCode { get; set; }
        public string XmlData { get; set; }
    }
}
