// BelteTix.Data.GolfReservationDetail: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class GolfReservationDetail : StateObject
    {
        public int? CourseId { get; set; }
        public int? GameTypeId { get; set; }
        public int RecId { get; set; }
        public int ReservationId { get; set; }
        public State State { get; set; }
        public int? ContractId { get; set; }
        public int CustomerId { get; set; }
        public DateTime? GameDate { get; set; }
        public int? HotelReservationDetailId { get; set; }
        public decimal Price { get; set; }
        public int? PurchasePacketId { get; set; }
        public int? SaleContractId { get; set; }
        public int? SalePacketId { get; set; }
        public decimal SalePrice { get; set; }
    }
}
