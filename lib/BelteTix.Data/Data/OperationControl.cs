// BelteTix.Data.OperationControl: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Plain auto-properties with no change notification; the amounts mix types, with most money
    /// fields double, FuelInvoiceAmount and the rates nullable double, and InvoiceAmount an int.
    /// </summary>
    public class OperationControl
    {
        public int? Adult { get; set; }
        public int? Baby { get; set; }
        public int? Child { get; set; }
        /// <summary>
        /// Cost with its currency id, then ExtraCost and ExtraCostLocal; the class stores these
        /// figures and derives none of them from the others.
        /// </summary>
        public double Cost { get; set; }
        public int CostCurrencyId { get; set; }
        public double ExtraCost { get; set; }
        public double ExtraCostLocal { get; set; }
        public int InvoiceCurr { get; set; }
        public double LocalAmount { get; set; }
        public int RecId { get; set; }
        public int? TourId { get; set; }
        public bool TvLock { get; set; }
        public double TvRate { get; set; }
        /// <summary>
        /// Held as int, so unlike InvoiceReturnAmount and the local amounts it carries no
        /// fractional part.
        /// </summary>
        public int InvoiceAmount { get; set; }
        public int? RouteId { get; set; }
        public double InvoiceReturnAmount { get; set; }
        public double InvoiceLocalAmount { get; set; }
        public double InvoiceLocalReturnAmount { get; set; }
        public string FuelInvoiceNo { get; set; }
        public string InvoiceNo { get; set; }
        public DateTime? FuelInvoiceDate { get; set; }
        public double? FuelInvoiceAmount { get; set; }
        public int? CostType { get; set; }
        /// <summary>
        /// Non-nullable, unlike DriverId, so an unset second driver reads 0 rather than null.
        /// </summary>
        public int Driver2Id { get; set; }
        public int? DriverId { get; set; }
        public string DutyCode { get; set; }
        public string GroupCode { get; set; }
        public int? GuideId { get; set; }
        public int? MeetingPlaceId { get; set; }
        public DateTime? MeetingTime { get; set; }
        public string OperationCode { get; set; }
        public int? TourGuideId { get; set; }
        public int? VehicleId { get; set; }
        /// <summary>
        /// VehicleType and VehicleTypeId are two separate nullable ints; nothing here keeps them
        /// equal.
        /// </summary>
        public int? VehicleType { get; set; }
        public DateTime? TourDate { get; set; }
        public int? SubRegionId { get; set; }
        public int Capacity { get; set; }
        public int? CompanyId { get; set; }
        public string Mark { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Mark, Model, Plate and Capacity are stored as their own fields beside VehicleId; the
        /// class does not fill them from it.
        /// </summary>
        public string Plate { get; set; }
        public int? VehicleTypeId { get; set; }
        public string TvRemark { get; set; }
        public int TvTaskType { get; set; }
        public int TransferType { get; set; }
        public int PayChild { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public double? InvoiceRate { get; set; }
        public string InvoiceRemark { get; set; }
        /// <summary>
        /// The InvoiceReturn fields mirror the invoice fields (currency, number, rate, remark,
        /// date); InvoiceReturnCurr is non-nullable, so it reads 0 when unset.
        /// </summary>
        public int InvoiceReturnCurr { get; set; }
        public string InvoiceReturnNo { get; set; }
        public double? InvoiceReturnRate { get; set; }
        public string InvoiceReturnRemark { get; set; }
        public DateTime? InvoiceReturnDate { get; set; }
    }
}
