// BelteTix.Data.GuideCommControl: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class GuideCommControl
    {
        public bool CollectControl { get; set; }
        public int CommisionId { get; set; }
        public int CommLock { get; set; }
        public int? ComRecId { get; set; }
        public Currency Currency { get; set; }
        public int? Lock { get; set; }
        public int RecId { get; set; }
        public int Adult { get; set; }
        public int Amount { get; set; }
        public int Baby { get; set; }
        public int CancelAdult { get; set; }
        public int CancelBaby { get; set; }
        public int CancelChild { get; set; }
        public int Child { get; set; }
        public int NetPrice { get; set; }
    }
}
