// BelteTix.Data.TransferOperationDetailObject: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// These are plain auto-properties with no checks. Members prefixed Dep or Trg have unprefixed
    /// or Src-prefixed counterparts, such as GuideId/DepGuideId and
    /// SrcTransferDate/TrgTransferDate. Filling one side leaves the other at null or its default.
    /// </summary>
    public class TransferOperationDetailObject
    {
        public string Color { get; set; }
        public string DutyCode { get; set; }
        public string GroupCode { get; set; }
        public int? GuideId { get; set; }
        public string OperationCode { get; set; }
        public DateTime? PickUpTime { get; set; }
        public int? RecId { get; set; }
        /// <summary>
        /// ReservationDetailId and ReservationId are plain int and read 0 when unset, while most
        /// other ids here are int? and read null.
        /// </summary>
        public int ReservationDetailId { get; set; }
        /// <summary>
        /// SrcNoShow and TrgNoShow are int?, so each has a null state besides its numbers.
        /// </summary>
        public int? SrcNoShow { get; set; }
        /// <summary>
        /// SrcTransferDate is a non-nullable DateTime and reads DateTime.MinValue when unset.
        /// TrgTransferDate, SrcFlightDate and the other dates are DateTime? and read null.
        /// </summary>
        public DateTime SrcTransferDate { get; set; }
        public string Titler { get; set; }
        public int? TourGuideId { get; set; }
        public int? TourVehicleId { get; set; }
        public int? TransferArrId { get; set; }
        public string TvRemark { get; set; }
        /// <summary>
        /// VehicleType is int while DepVehicleType is int?, so an unset value reads 0 on one side
        /// and null on the other.
        /// </summary>
        public int VehicleType { get; set; }
        public string Voucher { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int ReservationId { get; set; }
        public int? OperatorId { get; set; }
        public int? HotelId { get; set; }
        public string TransferRegion { get; set; }
        public string MainRegion { get; set; }
        public DateTime? SrcFlightDate { get; set; }
        public int? SrcTransferType { get; set; }
        public int? SrcFlightId { get; set; }
        public int? SrcHotelId { get; set; }
        public int? SrcRegionId { get; set; }
        public int? ArrAirFromId { get; set; }
        public int? ArrAirToId { get; set; }
        public DateTime? FlightTime { get; set; }
        public string TpRemark { get; set; }
        public string TransferRemark { get; set; }
        public int? TransferDepId { get; set; }
        public int? DepTourVehicleId { get; set; }
        public int? DepOperatorId { get; set; }
        public int? TrgNoShow { get; set; }
        public DateTime? TrgTransferDate { get; set; }
        public DateTime? TrgFlightDate { get; set; }
        public int? TrgTransferType { get; set; }
        public int? TrgFlightId { get; set; }
        public int? TrgHotelId { get; set; }
        public int? DepAirFromId { get; set; }
        public int? DepAirToId { get; set; }
        public DateTime? DepFlightTime { get; set; }
        public DateTime? DepPickUpTime { get; set; }
        public string DepTpRemark { get; set; }
        public string DepTransferRemark { get; set; }
        public int? DepGuideId { get; set; }
        public int? DepTourGuideId { get; set; }
        public string DepGroupCode { get; set; }
        public string DepDutyCode { get; set; }
        public string DepOperationCode { get; set; }
        public string DepTvRemark { get; set; }
        public int? DepVehicleType { get; set; }
        /// <summary>
        /// BuyTransferPrice and SaleTransferPrice are double?, so null stays distinct from 0. The
        /// class holds both values and computes no margin between them.
        /// </summary>
        public double? BuyTransferPrice { get; set; }
        public double? SaleTransferPrice { get; set; }
    }
}
