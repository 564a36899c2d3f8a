// BelteTix.Data.UsedPacketInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class UsedPacketInfo
    {
        public bool Active { get; set; }
        public int BuySale { get; set; }
        public bool Check { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
    }
}
