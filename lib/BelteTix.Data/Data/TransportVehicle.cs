// BelteTix.Data.TransportVehicle: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// A vehicle's job on one transport date, with its pax counts, route, driver and meeting
    /// details. Unlike TransferPrice, it uses plain auto-properties, so no write passes through a
    /// Set method.
    /// </summary>
    public class TransportVehicle : StateObject
    {
        public int Adult { get; set; }
        public int Baby { get; set; }
        public int Child { get; set; }
        public string DeclaretionType { get; set; }
        public int? DriverId { get; set; }
        public bool Deleted { get; set; }
        public string Guide { get; set; }
        public bool Locked { get; set; }
        public string MeetingPlace { get; set; }
        /// <summary>
        /// MeetingTime is a string, not a DateTime, so this class enforces no time format.
        /// </summary>
        public string MeetingTime { get; set; }
        public int OperatorId { get; set; }
        public int OrderNo { get; set; }
        public int RecId { get; set; }
        public DateTime RecordDate { get; set; }
        public string RecordUser { get; set; }
        public string Remark { get; set; }
        public int RouteId { get; set; }
        public bool Sms { get; set; }
        public int SourceVehicleType { get; set; }
        public State State { get; set; }
        public DateTime TransportDate { get; set; }
        public DateTime UpdateDate { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// VehicleId and Vehicle2Id are non-nullable and read 0 when never assigned, while DriverId
        /// and VehicleType use null for no value.
        /// </summary>
        public int Vehicle2Id { get; set; }
        public int VehicleId { get; set; }
        public int? VehicleType { get; set; }
    }
}
