// BelteTix.Data.CustomerInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// A flat guest row joining customer fields with reservation, hotel, voucher and transfer data;
    /// unlike Customer it carries no State.
    /// </summary>
    public class CustomerInfo
    {
        public int? Age { get; set; }
        public string ArrivalFlight { get; set; }
        public DateTime? ArrivalTransferDate { get; set; }
        public int? Authority { get; set; }
        public DateTime? BirthDate { get; set; }
        /// <summary>
        /// BuyLock and SaleLock read false until set.
        /// </summary>
        public bool BuyLock { get; set; }
        public byte? CalcAge { get; set; }
        public string DepartureFlight { get; set; }
        public DateTime? DepartureTransferDate { get; set; }
        public string FirstName { get; set; }
        public int? HotelID { get; set; }
        /// <summary>
        /// IsOnlyTransfer is a nullable int, not a bool, so it can hold null as well as any whole
        /// number.
        /// </summary>
        public int? IsOnlyTransfer { get; set; }
        public string LastName { get; set; }
        public string PassNo { get; set; }
        public int RecId { get; set; }
        public int? ReservationDetailId { get; set; }
        public int? ReservationId { get; set; }
        public int ReservationType { get; set; }
        public bool SaleLock { get; set; }
        public string Titler { get; set; }
        public string Voucher { get; set; }
    }
}
