// BelteTix.Data.ReservationCustomer: record of the program's own data model, as the screens and the Web API use it.
using System;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// One guest on a reservation, holding transfer data in mirrored Src and Trg groups (flight,
    /// hotel, region, transfer flag, date and type) plus price and rate fields.
    /// </summary>
    public class ReservationCustomer : StateObject
    {
        public int? ArrId { get; set; }
        public int? ArrTransfer { get; set; }
        /// <summary>
        /// Customer and Reservation both carry ReferenceLoopHandling.Ignore because
        /// Reservation.ReservationCustomers lists this object, so serializing the guest would
        /// otherwise return to it through the reservation.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Customer Customer { get; set; }
        public int? CustomerId { get; set; }
        public int? DepId { get; set; }
        public int? DepTransfer { get; set; }
        public int RecId { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Reservation Reservation { get; set; }
        public int ReservationId { get; set; }
        public int? SrcFlightId { get; set; }
        public int? SrcHotelId { get; set; }
        public int? SrcRegionId { get; set; }
        /// <summary>
        /// SrcTransfer and TrgTransfer are byte?, so testing against
        /// ReservationCustomerAirportTransfer.Var needs a cast such as
        /// (byte)ReservationCustomerAirportTransfer.Var; a null flag compares unequal.
        /// </summary>
        public byte? SrcTransfer { get; set; }
        public DateTime? SrcTransferDate { get; set; }
        public int? SrcTransferType { get; set; }
        public State State { get; set; }
        public int? TrgFlightId { get; set; }
        public int? TrgHotelId { get; set; }
        public int? TrgRegionId { get; set; }
        public byte? TrgTransfer { get; set; }
        public DateTime? TrgTransferDate { get; set; }
        public int? TrgTransferType { get; set; }
        public int? Discount { get; set; }
        public int Id { get; set; }
        public int? NetCurrencyRate { get; set; }
        /// <summary>
        /// NetSalePrice and SalePrice are ints, so assigning a fractional price needs an explicit
        /// conversion, which drops the fraction: 12.9 becomes 12.
        /// </summary>
        public int NetSalePrice { get; set; }
        public int? NetTlRate { get; set; }
        public int OpenAccountId { get; set; }
        public int? SaleCurrencyRate { get; set; }
        public int SalePrice { get; set; }
        public int? SaleTlRate { get; set; }
        public string SuppCurCode { get; set; }
    }
}
