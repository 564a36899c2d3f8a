// BelteTix.Data.PackageReservationItem2: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Plain auto-properties; unlike PackageReservationItem it has no initialised collection, so
    /// Customers is null until a caller assigns it.
    /// </summary>
    public class PackageReservationItem2
    {
        public int Adult { get; set; }
        public DateTime BeginDate { get; set; }
        public int BoardId { get; set; }
        /// <summary>
        /// Non-nullable dates, like BeginDate and EndDate, so an unset one reads DateTime.MinValue;
        /// the class does not check that check-out follows check-in.
        /// </summary>
        public DateTime CheckinDate { get; set; }
        public DateTime CheckOutDate { get; set; }
        public int Child { get; set; }
        public int ContractId { get; set; }
        public int CurrencyId { get; set; }
        public List<WebCustomer> Customers { get; set; }
        public string Departure { get; set; }
        public DateTime EndDate { get; set; }
        public int HotelId { get; set; }
        public int HotelRoomTypeId { get; set; }
        public int InsuranceId { get; set; }
        public int OperatorId { get; set; }
        public decimal Price { get; set; }
        public string Return { get; set; }
    }
}
