// BelteTix.Data.TransferCustomers: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// All members are plain auto-properties with no checks. A new instance holds null strings, 0
    /// ints, false bools and a null Operator.
    /// </summary>
    public class TransferCustomers
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        /// <summary>
        /// Age is kept as text and BirthDate as DateTime?. The class does not derive one from the
        /// other, so they can disagree.
        /// </summary>
        public string Age { get; set; }
        public string ArrHotel { get; set; }
        public string ArrTrfRegion { get; set; }
        public DateTime? BirthDate { get; set; }
        public bool CIPSend { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public string Comment { get; set; }
        public int? Country { get; set; }
        public int? CustomerId { get; set; }
        public string DepHotel { get; set; }
        public string ETDSCode { get; set; }
        public string ExtraService { get; set; }
        public string Fax { get; set; }
        public string FirstName { get; set; }
        public string Flight { get; set; }
        public DateTime? FlightDate { get; set; }
        public string FlightTime { get; set; }
        public string GroupCode { get; set; }
        /// <summary>
        /// IsCame is text, while IsCameDate is a non-nullable DateTime, so an unset IsCameDate
        /// reads DateTime.MinValue rather than null.
        /// </summary>
        public string IsCame { get; set; }
        public DateTime IsCameDate { get; set; }
        public string LastName { get; set; }
        public string MobilPhone { get; set; }
        public string NoShow { get; set; }
        public bool OnlyTransfer { get; set; }
        public string OperationRemark { get; set; }
        public Operator Operator { get; set; }
        public int orderno { get; set; }
        /// <summary>
        /// PassNo, PassSerialNo, PhoneNumber and TcNo are int, so none can hold a value above
        /// 2,147,483,647. Phone and MobilPhone, by contrast, keep text of any length.
        /// </summary>
        public int PassNo { get; set; }
        public int PassSerialNo { get; set; }
        public string Phone { get; set; }
        public int PhoneNumber { get; set; }
        public string Plate { get; set; }
        public int RegionId { get; set; }
        public int? ReservationDetailId { get; set; }
        public int ReservationId { get; set; }
        public string Seat { get; set; }
        public int Seperate { get; set; }
        public int Sira { get; set; }
        public int TcNo { get; set; }
        public int? Terminal { get; set; }
        public string Titler { get; set; }
        /// <summary>
        /// TourVehicleId is int and reads 0 when unset, while ReservationDetailId is int? and reads
        /// null.
        /// </summary>
        public int TourVehicleId { get; set; }
        public DateTime? TransferDate { get; set; }
        public string TransferRemark { get; set; }
        public string TransferType { get; set; }
        public string TrGuide { get; set; }
        public string TrGuideCode { get; set; }
        public string VehicleRemark { get; set; }
        public string Voucher { get; set; }
        public string VoucherRemark { get; set; }
    }
}
