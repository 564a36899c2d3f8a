// BelteTix.Data.OnlyTransferInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class OnlyTransferInfo
    {
        public int? Authority { get; set; }
        public int Deleted { get; set; }
        public int? HandingFeePrice { get; set; }
        public bool IsChanged { get; set; }
        public bool Lock { get; set; }
        public int RecId { get; set; }
        public bool ResLock { get; set; }
        public string Voucher { get; set; }
    }
}
