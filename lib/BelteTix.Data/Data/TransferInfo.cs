// BelteTix.Data.TransferInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// These are plain auto-properties with no checks. As a StateObject the record carries its own
    /// State value, and its customers travel in CustomerDetail, which stays null until a list is
    /// assigned.
    /// </summary>
    public class TransferInfo : StateObject
    {
        public int Adult { get; set; }
        public string ArrivalNummer { get; set; }
        /// <summary>
        /// ArrTransfer and DeppTransfer are int?, while the Transfer constant below is the int 1.
        /// ArrTransfer == TransferInfo.Transfer is false both for null and for 0, and true only for
        /// 1.
        /// </summary>
        public int? ArrTransfer { get; set; }
        /// <summary>
        /// ArrTransferCurr and DeppTransferCurr are strings, unlike CostCurrencyId, which is an
        /// int? paired with the CostCurrencyName text. The class keeps the id and the name apart.
        /// </summary>
        public string? ArrTransferCurr { get; set; }
        public int Baby { get; set; }
        public int Child { get; set; }
        public string Color { get; set; }
        public double? Cost { get; set; }
        public int? CostCurrencyId { get; set; }
        public string CostCurrencyName { get; set; }
        public List<TransferCustomers> CustomerDetail { get; set; }
        public int? DeppTransfer { get; set; }
        public string? DeppTransferCurr { get; set; }
        public string? DutyCode { get; set; }
        public string DutyCodeRow { get; set; }
        public int? FenriroTourJobId { get; set; }
        public string? FlightCode { get; set; }
        /// <summary>
        /// FlightDate is a non-nullable DateTime and reads DateTime.MinValue if unset, while
        /// FlightTime, LandingTime and PickUpTime are DateTime? and read null.
        /// </summary>
        public DateTime FlightDate { get; set; }
        public int? FlightId { get; set; }
        public DateTime? FlightTime { get; set; }
        public int? FromAirport { get; set; }
        public int FromHotelId { get; set; }
        public int? FromId { get; set; }
        public string GD { get; set; }
        public string GroupCode { get; set; }
        public string? GuideCode { get; set; }
        public string GuideName { get; set; }
        public int? HotelId { get; set; }
        public string HotelName { get; set; }
        public bool? IsOpposite { get; set; }
        public DateTime? LandingTime { get; set; }
        public string LineNummer { get; set; }
        public string MeetingPlaceCode { get; set; }
        /// <summary>
        /// MeetingTime is text, not a DateTime, so any parsing or ordering of it falls to the code
        /// that reads it.
        /// </summary>
        public string MeetingTime { get; set; }
        /// <summary>
        /// OnlyTansfer, SType and TransferType are bytes, holding 0 to 255. SType is not nullable
        /// and reads 0 when unset.
        /// </summary>
        public byte? OnlyTansfer { get; set; }
        public string OperationCode { get; set; }
        public int OperatorId { get; set; }
        public string OperatorName { get; set; }
        public DateTime? PickUpTime { get; set; }
        public string Plate { get; set; }
        public int RecId { get; set; }
        public int? Region { get; set; }
        public string RegionName { get; set; }
        public string Remark { get; set; }
        public string RouteCode { get; set; }
        public string RouteRemark { get; set; }
        public int RoutePlaningId { get; set; }
        public int? SecondVehicleId { get; set; }
        public int ServiceStatu { get; set; }
        public int? ServiceType { get; set; }
        public string ServiceTypeName { get; set; }
        public State State { get; set; }
        public byte SType { get; set; }
        public int? SubRegionId { get; set; }
        public string SubRegionName { get; set; }
        public int? ToAirport { get; set; }
        public int? ToId { get; set; }
        public int? TourVehicleId { get; set; }
        /// <summary>ArrTransfer/DepTransfer value of a guest who takes the transfer.</summary>
        public const int Transfer = 1;
        public DateTime? TransferDate { get; set; }
        public string TransferRemark { get; set; }
        public byte? TransferType { get; set; }
        public int? VehicleCompanyId { get; set; }
        public string VehicleCompanyName { get; set; }
        public int VehicleId { get; set; }
        public string VehicleRemark { get; set; }
        public int? Irid { get; set; }
        public string MpRemark { get; set; }
        public string AirPortName { get; set; }
        /// <summary>
        /// FlishtTime is a separate text member: setting it leaves the DateTime? FlightTime
        /// unchanged, and the reverse.
        /// </summary>
        public string FlishtTime { get; set; }
        public string FormGroupCode { get; set; }
        public string OperatorCode { get; set; }
        public string Tipi { get; set; }
        public string TrType { get; set; }
        /// <summary>
        /// Tarih is a DateTime? kept apart from TransferDate and FlightDate, and the class does not
        /// copy values between them.
        /// </summary>
        public DateTime? Tarih { get; set; }
        public string FromCode { get; set; }
        public string ToCode { get; set; }
        public string Privat { get; set; }
        public string SubRemark { get; set; }
        public string RegionCode { get; set; }
        public string DriverName { get; set; }
        public string DriverCode { get; set; }
    }
}
