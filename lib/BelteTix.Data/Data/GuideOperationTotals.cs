// BelteTix.Data.GuideOperationTotals: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class GuideOperationTotals
    {
        public int GuideId { get; set; }
        public int TransferCount { get; set; }
        public string TransferRoute { get; set; }
        public int TurCount { get; set; }
        public string TurRoute { get; set; }
    }
}
