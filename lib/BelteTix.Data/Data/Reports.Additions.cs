// Records of the program's own data model that the report screens (area "reports") use and no
// other part declares.
namespace BelteTix.Data
{
    /// <summary>A total of the commission report (_055): the commission amount of one currency and type.</summary>
    public class CommissionReportTotalsDto
    {
        public string Currency { get; set; }
        public string Type { get; set; }
        public double Amount { get; set; }
    }
}
