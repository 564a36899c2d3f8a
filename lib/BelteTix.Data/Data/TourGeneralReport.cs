// BelteTix.Data.TourGeneralReport: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Codes and names sit as strings beside their record ids: HotelCode, HotelName and HotelRecId,
    /// and MeetingPlaceCode and MeetingPlaceId. Nothing here ties one to the other.
    /// </summary>
    public class TourGeneralReport
    {
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public string CustomerAges { get; set; }
        public string Customers { get; set; }
        public string Driver2Code { get; set; }
        public string Driver2Name { get; set; }
        /// <summary>
        /// Only DriverCode, SellGuideCode and Shops are annotated string?. The annotation is
        /// compile-time only, so at run time any string property here may be null.
        /// </summary>
        public string? DriverCode { get; set; }
        public string DriverName { get; set; }
        public string GroupCode { get; set; }
        public string GuideCode { get; set; }
        public string GuideName { get; set; }
        public string HotelCode { get; set; }
        public string HotelName { get; set; }
        public int HotelRecId { get; set; }
        public string Mark { get; set; }
        public string MeetingPlaceCode { get; set; }
        public int MeetingPlaceId { get; set; }
        public string MpRemark { get; set; }
        public string OperationCode { get; set; }
        public string OperatorCode { get; set; }
        public string OperatorName { get; set; }
        public string Packet { get; set; }
        public string Packets { get; set; }
        public string Plate { get; set; }
        public int RecId { get; set; }
        public string RegCode { get; set; }
        public string RegName { get; set; }
        public string Room { get; set; }
        public string? SellGuideCode { get; set; }
        public string SellGuideName { get; set; }
        public string? Shops { get; set; }
        public string Suppliers { get; set; }
        /// <summary>
        /// The row carries two pax sets, TAdult/TBaby/TChild and VAdult/VBaby/VChild. Both are
        /// plain ints, so an absent value reads as 0 and cannot be told apart from a real zero.
        /// </summary>
        public int TAdult { get; set; }
        public int TBaby { get; set; }
        public int TChild { get; set; }
        public string TDGuideCode { get; set; }
        public string TDGuideName { get; set; }
        public int TicketId { get; set; }
        public int TicketNo { get; set; }
        public string TicketRemark { get; set; }
        public string TourCode { get; set; }
        /// <summary>
        /// TourDate, TransferTime and VMeetingTime are non-nullable, so unset values read as
        /// DateTime.MinValue. TourDateRecId and TourRecId are int? and can be null.
        /// </summary>
        public DateTime TourDate { get; set; }
        public int? TourDateRecId { get; set; }
        public int? TourRecId { get; set; }
        public string TourRemark { get; set; }
        public int Transfer { get; set; }
        public int TransferId { get; set; }
        public DateTime TransferTime { get; set; }
        public string TRemark { get; set; }
        public string Ulke { get; set; }
        public int VAdult { get; set; }
        public int VBaby { get; set; }
        public int VChild { get; set; }
        public string VehicleCompany { get; set; }
        /// <summary>
        /// VehicleId and VehicleType are plain ints, so both read 0 when left unset.
        /// </summary>
        public int VehicleId { get; set; }
        public int VehicleType { get; set; }
        public DateTime VMeetingTime { get; set; }
        public string VRemark { get; set; }
    }
}
