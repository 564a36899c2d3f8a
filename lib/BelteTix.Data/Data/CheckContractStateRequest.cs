// BelteTix.Data.CheckContractStateRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class CheckContractStateRequest
    {
        public List<int> boardList { get; set; }
        public short buysale { get; set; }
        public bool checkAcc { get; set; }
        public DateTime contractDate { get; set; }
        public DateTime contractDateEnd { get; set; }
        public int currencyId { get; set; }
        public int hotelId { get; set; }
        public List<int> operatorList { get; set; }
        public int QuotaType { get; set; }
        public int recId { get; set; }
        public int seassonId { get; set; }
        public DateTime stayDateBegin { get; set; }
        public DateTime stayDateEnd { get; set; }
    }
}
