// BelteTix.Data.CommissionTotal: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CommissionTotal
    {
        public int CommType { get; set; }
        public string CommTypeStr { get; set; }
        public string CommCurrency { get; set; }
        public double CommAmount { get; set; }
    }
}
