// BelteTix.Data.InvoiceCalcControl: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class InvoiceCalcControl : StateObject
    {
        public string AccReceiptNo { get; set; }
        public double? Amount { get; set; }
        public int? BuySale { get; set; }
        public int? ContractId { get; set; }
        public bool Control { get; set; }
        public DateTime? ControlDate { get; set; }
        public string ControlUser { get; set; }
        public double? CurrencyAmount { get; set; }
        public int? CurrencyId { get; set; }
        public int? DailyPrice { get; set; }
        public int DiscountPercent { get; set; }
        public int? ExtraPriceId { get; set; }
        public int HandingFeeId { get; set; }
        public bool? IsSystem { get; set; }
        public double LocalAmount { get; set; }
        public bool Lock { get; set; }
        public DateTime? LockDate { get; set; }
        public string LockUser { get; set; }
        public bool? PacketSelected { get; set; }
        public byte? PaymentType { get; set; }
        public byte? PrivatePrice { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public int? ResDetailId { get; set; }
        public int? RoundTrip { get; set; }
        public byte? ServiceType { get; set; }
        public int SrvRoundTrip { get; set; }
        public int SrvTypeId { get; set; }
        public State State { get; set; }
        public int CollectPaymentId { get; set; }
        public double? SrvRate { get; set; }
    }
}
