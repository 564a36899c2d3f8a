// BelteTix.Data.TransferOperationRemarkRequest: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class TransferOperationRemarkRequest
    {
        public List<int> RecIdList { get; set; } = new List<int>();
        public string Remark { get; set; }
        public string TransferRemark { get; set; }
        public string VehicleRemark { get; set; }
    }
}
