// BelteTix.Data.GetInhouseListRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class GetInhouseListRequest
    {
        public string balloon { get; set; }
        public DateTime beginDate { get; set; }
        public byte buySale { get; set; }
        public byte checkin { get; set; }
        public int CurrencyId { get; set; }
        public bool dayBuy { get; set; }
        public bool daySale { get; set; }
        public string ebBuy { get; set; }
        public string ebSale { get; set; }
        public DateTime endDate { get; set; }
        public string exBuy { get; set; }
        public string exSale { get; set; }
        public List<int> hotelCOnfirme { get; set; }
        public int hotelGroupId { get; set; }
        public int hotelId { get; set; }
        public string kbBuy { get; set; }
        public string kbSale { get; set; }
        public int mainRegionId { get; set; }
        public List<int> operatorConfirme { get; set; }
        public int operatorGrpupId { get; set; }
        public List<int> operators { get; set; }
        public string otherBuy { get; set; }
        public string otherSale { get; set; }
        public DateTime saleDateBegin { get; set; }
        public DateTime saleDateEnd { get; set; }
        public DateTime stayDateBegin { get; set; }
        public DateTime stayDateEnd { get; set; }
        public int subRegionId { get; set; }
    }
}
