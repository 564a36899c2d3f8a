// BelteTix.Data.PriceListDetail: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Only auto-properties, with no logic.
    /// </summary>
    public class PriceListDetail
    {
        public double? Amount { get; set; }
        public double? AmountOrg { get; set; }
        public double BasicPrice { get; set; }
        public int BoardCostId { get; set; }
        /// <summary>
        /// BuySale is a string here, int in PriceRequest and byte? in PayRecControl, so copying it
        /// between these types needs a conversion.
        /// </summary>
        public string BuySale { get; set; }
        public double? CalculatedAmount { get; set; }
        public int ContractId { get; set; }
        public int CurrencyId { get; set; }
        /// <summary>
        /// Date and StayDate are both non-nullable and read as DateTime.MinValue when unset.
        /// </summary>
        public DateTime Date { get; set; }
        public int Extra { get; set; }
        public int Guaranty { get; set; }
        public double? LocalAmount { get; set; }
        public int Order { get; set; }
        public int? PacketId { get; set; }
        public string PacketRemark { get; set; }
        public int PacketType { get; set; }
        public double Rate { get; set; }
        public double SalePrice { get; set; }
        public DateTime StayDate { get; set; }
        public int StayDay { get; set; }
        public string Type { get; set; }
        public int AdultTotal { get; set; }
        /// <summary>
        /// SaleAmount is an int while SalePrice is a double.
        /// </summary>
        public int SaleAmount { get; set; }
    }
}
