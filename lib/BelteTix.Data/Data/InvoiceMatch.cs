// BelteTix.Data.InvoiceMatch: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class InvoiceMatch : StateObject
    {
        public int AccInt { get; set; }
        public bool AccomTaxIncluded { get; set; }
        public double? AccomTaxRatio { get; set; }
        public int? BuySale { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        /// <summary>
        /// Control and Lock pair with ControlDate and LockDate, which are non-nullable and read
        /// DateTime.MinValue until set. InvoiceDate and RecordDate are nullable and read null
        /// instead.
        /// </summary>
        public bool Control { get; set; }
        public DateTime ControlDate { get; set; }
        public string ControlUser { get; set; }
        /// <summary>
        /// CurrAmount, LocalAmount and Rate are separate nullable doubles. Nothing here derives
        /// LocalAmount from CurrAmount and Rate, so a caller that needs them consistent must set
        /// all three.
        /// </summary>
        public double? CurrAmount { get; set; }
        public int? CurrencyId { get; set; }
        public int? InvoiceControlId { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public string InvoiceNo { get; set; }
        public double? LocalAmount { get; set; }
        public bool Lock { get; set; }
        public DateTime LockDate { get; set; }
        public string LockUser { get; set; }
        public int? OnlyTransferId { get; set; }
        public double? Rate { get; set; }
        public int RecId { get; set; }
        public DateTime? RecordDate { get; set; }
        public string RecordUser { get; set; }
        /// <summary>
        /// Remark alone carries the string? annotation. It only changes compiler warnings where
        /// nullable context is enabled, since any string property can hold null at run time.
        /// </summary>
        public string? Remark { get; set; }
        public int ResDetailId { get; set; }
        public int? ReturnType { get; set; }
        public int SourceId { get; set; }
        public int? SourceType { get; set; }
        public State State { get; set; }
        public int? TourVehicleId { get; set; }
        public int? Type { get; set; }
    }
}
