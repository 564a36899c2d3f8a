// BelteTix.Data.GetOnlyTransfersRequest: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class GetOnlyTransfersRequest
    {
        public FilterDateInfo checkin { get; set; }
        public FilterDateInfo checkOut { get; set; }
        public string firsName { get; set; }
        public string lastName { get; set; }
        public List<int> operatorIdList { get; set; }
        public FilterDateInfo record { get; set; }
        public List<int> RecordStatus { get; set; } = new List<int>();
        public FilterDateInfo update { get; set; }
        public string voucherNo { get; set; }
    }
}
