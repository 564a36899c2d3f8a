// BelteTix.Data.TransferOperationDetailObject: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class TransferOperationDetailObject
    {
        public string Color { get; set; }
        public string DutyCode { get; set; }
        public string GroupCode { get; set; }
        public int? GuideId { get; set; }
        public string OperationCode { get; set; }
        public DateTime? PickUpTime { get; set; }
        public int? RecId { get; set; }
        public int ReservationDetailId { get; set; }
        public int? SrcNoShow { get; set; }
        public DateTime SrcTransferDate { get; set; }
        public string Titler { get; set; }
        public int? TourGuideId { get; set; }
        public int? TourVehicleId { get; set; }
        public int? TransferArrId { get; set; }
        public string TvRemark { get; set; }
        public int VehicleType { get; set; }
        public string Voucher { get; set; }
    }
}
