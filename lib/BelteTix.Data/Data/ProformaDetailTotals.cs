// BelteTix.Data.ProformaDetailTotals: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ProformaDetailTotals
    {
        public string Currency { get; set; }
        public double? Amount { get; set; }
    }
}
