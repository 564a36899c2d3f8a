// BelteTix.Data.Reservation: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// The reservation header that owns its lines (ReservationDetails) and guests
    /// (ReservationCustomers). Each property stores into its backing field through the inherited
    /// Set, as in the other notifying records.
    /// </summary>
    public class Reservation : NotifyingRecord, StateObject
    {
        public double? Amount { get => amount_; set => Set(ref amount_, value); }
        public int? Authority { get => authority_; set => Set(ref authority_, value); }
        /// <summary>
        /// BeginDate and EndDate are nullable and are stored apart from the check-in and check-out
        /// dates each ReservationDetail carries; nothing here keeps them in line.
        /// </summary>
        public DateTime? BeginDate { get => beginDate_; set => Set(ref beginDate_, value); }
        public DateTime? BuySaleDate { get => buySaleDate_; set => Set(ref buySaleDate_, value); }
        /// <summary>
        /// CheckinOperatorId and HotelId are non-nullable and default to 0, while OperatorId is
        /// nullable, so a reservation can lack an operator id but always has some hotel value.
        /// </summary>
        public int CheckinOperatorId { get => checkinOperatorId_; set => Set(ref checkinOperatorId_, value); }
        public string Code2 { get => code2_; set => Set(ref code2_, value); }
        public string Code3 { get => code3_; set => Set(ref code3_, value); }
        public DateTime? EndDate { get => endDate_; set => Set(ref endDate_, value); }
        public string GroupCode1 { get => groupCode1_; set => Set(ref groupCode1_, value); }
        public string GroupCode2 { get => groupCode2_; set => Set(ref groupCode2_, value); }
        public string GroupCode3 { get => groupCode3_; set => Set(ref groupCode3_, value); }
        public string GroupCode4 { get => groupCode4_; set => Set(ref groupCode4_, value); }
        public string GroupCode5 { get => groupCode5_; set => Set(ref groupCode5_, value); }
        public int HotelId { get => hotelId_; set => Set(ref hotelId_, value); }
        public string LockUser { get => lockUser_; set => Set(ref lockUser_, value); }
        public string OperatorCode { get => operatorCode_; set => Set(ref operatorCode_, value); }
        public int? OperatorId { get => operatorId_; set => Set(ref operatorId_, value); }
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public DateTime? RecordDate { get => recordDate_; set => Set(ref recordDate_, value); }
        public string RecordUser { get => recordUser_; set => Set(ref recordUser_, value); }
        public string Remark { get => remark_; set => Set(ref remark_, value); }
        /// <summary>
        /// ReservationContactDetail starts null; code reading its name or phone must check for
        /// that.
        /// </summary>
        public ReservationContactDetail ReservationContactDetail { get => reservationContactDetail_; set => Set(ref reservationContactDetail_, value); }
        /// <summary>
        /// ReservationCustomer.Reservation and ReservationDetail.Reservation point back here, so
        /// serializing the items of this list would revisit this reservation; the Ignore settings
        /// cut the loop where that repeated reference would be written.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<ReservationCustomer> ReservationCustomers { get => reservationCustomers_; set => Set(ref reservationCustomers_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<ReservationDetail> ReservationDetails { get => reservationDetails_; set => Set(ref reservationDetails_, value); }
        public DateTime? SaleDate { get => saleDate_; set => Set(ref saleDate_, value); }
        /// <summary>
        /// SalePrice and Amount are nullable doubles, so arithmetic on them is lifted: Amount +
        /// SalePrice is null if SalePrice was never set, even when Amount is 100.
        /// </summary>
        public double? SalePrice { get => salePrice_; set => Set(ref salePrice_, value); }
        public State State { get => state_; set => Set(ref state_, value); }
        public string Voucher { get => voucher_; set => Set(ref voucher_, value); }
    
        /// <summary>
        /// Backing fields; the two lists and the contact detail start null, unlike
        /// ReservationDetail, whose daily-detail list starts empty.
        /// </summary>
        private double? amount_;
        private int? authority_;
        private DateTime? beginDate_;
        private DateTime? buySaleDate_;
        private int checkinOperatorId_;
        private string code2_;
        private string code3_;
        private DateTime? endDate_;
        private string groupCode1_;
        private string groupCode2_;
        private string groupCode3_;
        private string groupCode4_;
        private string groupCode5_;
        private int hotelId_;
        private string lockUser_;
        private string operatorCode_;
        private int? operatorId_;
        private int recId_;
        private DateTime? recordDate_;
        private string recordUser_;
        private string remark_;
        private ReservationContactDetail reservationContactDetail_;
        private List<ReservationCustomer> reservationCustomers_;
        private List<ReservationDetail> reservationDetails_;
        private DateTime? saleDate_;
        private double? salePrice_;
        private State state_;
        private string voucher_;
    }
}
