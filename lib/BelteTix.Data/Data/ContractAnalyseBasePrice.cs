// BelteTix.Data.ContractAnalyseBasePrice: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ContractAnalyseBasePrice
    {
        public double BasicRoomPrice { get; set; }
        public int BoardId { get; set; }
        public int ContractTypeId { get; set; }
        public DateTime Date { get; set; }
        public bool MainBoard { get; set; }
        public double Multiplier { get; set; }
        public double RoomPriceRP { get; set; }
        public int RoundType { get; set; }
        public double? Value { get; set; }
        public double? ValueRP { get; set; }
        public int CurrencyId { get; set; }
    }
}
