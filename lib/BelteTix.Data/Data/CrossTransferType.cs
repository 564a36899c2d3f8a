// BelteTix.Data.CrossTransferType: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CrossTransferType
    {
        /// <summary>The operator whose cross record this is.</summary>
        public int OperatorRecId { get; set; }
        public string Code { get; set; }
        public string Direction { get; set; }
        public string OperatorTransferType { get; set; }
        public int? TransferTypeId { get; set; }
    }
}
