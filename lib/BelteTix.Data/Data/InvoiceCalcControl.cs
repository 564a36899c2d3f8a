// BelteTix.Data.InvoiceCalcControl: record of the program's own data model, as the screens and the Web API use it.
using System;
using Newtonsoft.Json;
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
        /// <summary>The line's direction and service kind under the names the Excel payment import (ImportRenlatorExcel) reads: RoundTrip and ServiceType.</summary>
        [JsonIgnore] public int SrvRoundTrip => RoundTrip ?? 0;
        [JsonIgnore] public int SrvTypeId => ServiceType ?? 0;
        public State State { get; set; }
        /// <summary>The line's key, which its payments name (CollectPayment.CollectPaymentId), and its rate (CurrencyAmount), under the names the Excel payment import (ImportRenlatorExcel) reads.</summary>
        [JsonIgnore] public int CollectPaymentId => RecId;
        [JsonIgnore] public double? SrvRate => CurrencyAmount;
    }
}
