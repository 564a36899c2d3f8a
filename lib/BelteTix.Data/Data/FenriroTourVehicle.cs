// BelteTix.Data.FenriroTourVehicle: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// One vehicle job row of a tour: vehicle, plate, guide, route, meeting place and time, pax
    /// counts and regions, with an isChanged flag instead of a State.
    /// </summary>
    public class FenriroTourVehicle
    {
        public int BreakPoint { get; set; }
        /// <summary>
        /// A plain bool the class never sets itself; it stays false unless outside code sets it.
        /// </summary>
        public bool isChanged { get; set; }
        public int? MainRecId { get; set; }
        public int RecId { get; set; }
        public int TourVehicleJobId { get; set; }
        public string GroupCode { get; set; }
        public int? GuideId { get; set; }
        public int? MeetingPlaceId { get; set; }
        /// <summary>
        /// MeetingTime and TransferDate are non-nullable and read DateTime.MinValue when unset,
        /// while the ids around them may be null.
        /// </summary>
        public DateTime MeetingTime { get; set; }
        public string OperationCode { get; set; }
        public string Remark { get; set; }
        public int? RouteId { get; set; }
        public DateTime TransferDate { get; set; }
        public string TransferRemark { get; set; }
        public int Adult { get; set; }
        public int Child { get; set; }
        public string Direction { get; set; }
        public string MainRegion { get; set; }
        public bool OutOfCapacity { get; set; }
        public string Plate { get; set; }
        public string Region { get; set; }
        public string TabelaNo { get; set; }
        public string TransferType { get; set; }
        public int? VehicleId { get; set; }
        public int? VehicleType { get; set; }
    }
}
