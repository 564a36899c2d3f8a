// BelteTix.Data.PayRecControl: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Only auto-properties with no logic, so nothing here checks or links values. Unset value-type
    /// members read as 0, false or DateTime.MinValue, while the nullable ones read as null, which
    /// tells "not given" apart from zero.
    /// </summary>
    public class PayRecControl
    {
        public double? Amount { get; set; }
        public byte? BuySale { get; set; }
        public DateTime CheckinDate { get; set; }
        public DateTime CheckOutDate { get; set; }
        /// <summary>
        /// CurrencyAmount is paired with CurrencyId. An unset CurrencyId reads as 0.
        /// </summary>
        public double CurrencyAmount { get; set; }
        public int CurrencyId { get; set; }
        public string? DocumentNo { get; set; }
        public double EBRate { get; set; }
        public double? ExtraAmount { get; set; }
        /// <summary>
        /// The currency id is a plain int while the amounts around it are double?, so an unset
        /// currency reads as 0 even when its amount is null.
        /// </summary>
        public int ExtraCurr { get; set; }
        public double? ExtraLocalAmount { get; set; }
        public double? HandlingAmount { get; set; }
        public int HandlingCurr { get; set; }
        public double? HandlingLocalAmount { get; set; }
        public double? HotelExtraAmount { get; set; }
        public int HotelExtraCurr { get; set; }
        public double? HotelExtraLocalAmount { get; set; }
        public int? HotelId { get; set; }
        public double? LocalAmount { get; set; }
        /// <summary>
        /// Lock is a plain bool, but PaymentLock below is bool? and can also be null.
        /// </summary>
        public bool Lock { get; set; }
        public double MAmount { get; set; }
        public double MAmountEB { get; set; }
        public int? OnlyTransferId { get; set; }
        public int? OperatorId { get; set; }
        public bool? PaymentLock { get; set; }
        public int RecId { get; set; }
        public int ResId { get; set; }
        /// <summary>
        /// TotAmount is decimal while the other amounts are double; C# has no implicit conversion
        /// between the two, so mixing them needs an explicit cast.
        /// </summary>
        public decimal TotAmount { get; set; }
        public double? TransferAmount { get; set; }
        public int TransferCurr { get; set; }
        public double? TransferLocalAmount { get; set; }
        public string Voucher { get; set; }
        /// <summary>
        /// The head counts are nullable, so null and 0 people are different values.
        /// </summary>
        public int? Adult { get; set; }
        public int? Child { get; set; }
        public int? Baby { get; set; }
        public double? KbAmount { get; set; }
        public double? KbLocalAmount { get; set; }
        public double? OriginalAmount { get; set; }
        public double? InvoiceDiffAmount { get; set; }
        public int InvoiceDiffCurr { get; set; }
        /// <summary>
        /// PayRecTotal defaults to 0 when unset, whereas ServisTotal can be null.
        /// </summary>
        public double PayRecTotal { get; set; }
        public double? ServisTotal { get; set; }
    }
}
