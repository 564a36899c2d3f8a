// BelteTix.Data.ReservationDetailDto: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Plain transfer shape for one room of a reservation. Unlike ReservationDto.Customers, its
    /// Customers list starts as null, so code adding to it must create the list first.
    /// </summary>
    public class ReservationDetailDto
    {
        /// <summary>
        /// Head counts are short, so each holds at most 32767.
        /// </summary>
        public short Adult { get; set; }
        public short Baby { get; set; }
        /// <summary>
        /// CheckinDate and CheckoutDate are non-nullable and default to DateTime.MinValue, while
        /// CheckIn and CheckOut below are separate nullable fields. Nothing here keeps the two
        /// pairs in step.
        /// </summary>
        public DateTime CheckinDate { get; set; }
        public DateTime CheckoutDate { get; set; }
        public short Child { get; set; }
        public List<ReservationCustomerDto> Customers { get; set; }
        public string IntegrationMessage { get; set; }
        public int RecId { get; set; }
        public string Voucher { get; set; }
        public string Board { get; set; }
        public int BoardId { get; set; }
        public string Category { get; set; }
        public DateTime? CheckIn { get; set; }
        public DateTime? CheckOut { get; set; }
        public string Code1 { get; set; }
        public int HotelId { get; set; }
        public string HotelName { get; set; }
        public bool IsValidated { get; set; }
        public string Operator { get; set; }
        public int? OperatorId { get; set; }
        public string ReservationRemark { get; set; }
        public int ReservationType { get; set; }
        public int RoomId { get; set; }
        public string RoomName { get; set; }
        public DateTime? SaleDate { get; set; }
        public string SourceId { get; set; }
    }
}
