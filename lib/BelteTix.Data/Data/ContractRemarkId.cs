// BelteTix.Data.ContractRemarkId: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ContractRemarkId
    {
        public int AccType { get; set; }
        public int BoardId { get; set; }
        public string BoardCode { get; set; }
        public int BuyContractId { get; set; }
        public int BuySale { get; set; }
        public short MinStayDay { get; set; }
        public int? OptionDay { get; set; }
        public int PaymentDay { get; set; }
        public int QuotaContractId { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public int SeasonId { get; set; }
        public int BoardCostId { get; set; }
        public int ChildCalc { get; set; }
        public int? HotelId { get; set; }
        public byte QuotaType { get; set; }
        public string Description { get; set; }
    }
}
