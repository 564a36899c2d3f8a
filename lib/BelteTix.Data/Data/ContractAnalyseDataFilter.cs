// BelteTix.Data.ContractAnalyseDataFilter: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class ContractAnalyseDataFilter
    {
        public double Adult { get; set; }
        public DateTime BeginDate { get; set; }
        public int BoardId { get; set; }
        public int BuyContractId { get; set; }
        public int BuySale { get; set; }
        public int Child { get; set; }
        public string ConfirmStatus { get; set; }
        public DateTime EndDate { get; set; }
        public int HotelId { get; set; }
        public List<int> OperatorList { get; set; }
        public int RoomTypeId { get; set; }
        public int SaleContractId { get; set; }
        public DateTime SaleDate { get; set; }
        public int SelectedBuySale { get; set; }
    }
}
