// BelteTix.Data.ReservationDetailCustomer: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// Holds one customer's link into a reservation detail. It carries ids and navigation objects
    /// for Customer, ReservationDetail and ReservationCustomer, mirrored Src/Trg flight, hotel,
    /// region and transfer fields, and buy and sale amounts in mixed numeric types.
    /// </summary>
    public class ReservationDetailCustomer : StateObject
    {
        /// <summary>
        /// Transfer prices are decimal while BuyAmount and SaleAmount are double?, so combining
        /// them needs an explicit cast, for example (double)ArrTransferPrice + (BuyAmount ?? 0).
        /// </summary>
        public decimal ArrTransferPrice { get; set; }
        public double? BuyAmount { get; set; }
        public double BuyPacketExt { get; set; }
        /// <summary>
        /// Json.NET skips this property when writing it would revisit an object already on the
        /// current serialization path, rather than throwing a self-referencing loop error. The same
        /// holds for ReservationDetail and ReservationCustomer below.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Customer Customer { get; set; }
        /// <summary>
        /// Nothing here ties CustomerId to the Customer object, so setting one leaves the other as
        /// it was.
        /// </summary>
        public int? CustomerId { get; set; }
        public decimal DepTransferPrice { get; set; }
        public int RecId { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public ReservationDetail ReservationDetail { get; set; }
        public int? ReservationDetailId { get; set; }
        /// <summary>
        /// Neither list is initialized, so ReservationExtraServices and DetailCustomerServices are
        /// null until assigned and need a null check before iteration.
        /// </summary>
        public List<ReservationExtraService> ReservationExtraServices { get; set; }
        public double? SaleAmount { get; set; }
        public double SalePacketExt { get; set; }
        public int? Seperate { get; set; }
        public int? SrcFlightId { get; set; }
        public int? SrcHotelId { get; set; }
        public int? SrcRegionId { get; set; }
        public byte? SrcTransfer { get; set; }
        public DateTime? SrcTransferDate { get; set; }
        public int? SrcTransferType { get; set; }
        public State State { get; set; }
        public int? TransferArrId { get; set; }
        public int? TransferDepId { get; set; }
        public int? TrgFlightId { get; set; }
        public int? TrgHotelId { get; set; }
        public int? TrgRegionId { get; set; }
        public byte? TrgTransfer { get; set; }
        public DateTime? TrgTransferDate { get; set; }
        public int? TrgTransferType { get; set; }
        /// <summary>
        /// Non-nullable DateTime fields such as this one read as DateTime.MinValue when never set.
        /// The nullable Src/Trg transfer dates read as null instead.
        /// </summary>
        public DateTime ArrivalFlightDate { get; set; }
        public int ArrivalFlightId { get; set; }
        public int? ArrivalFlights { get; set; }
        public string ArrivalTime { get; set; }
        public DateTime DepartureFlightDate { get; set; }
        public int DepartureFlightId { get; set; }
        public List<DetailCustomerService> DetailCustomerServices { get; set; }
        public int ExtraInt2 { get; set; }
        public string FilightArrival { get; set; }
        public int FlightDetailId { get; set; }
        public string Index { get; set; }
        public DateTime? Input { get; set; }
        public int OnlineId { get; set; }
        public int OperatorId { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public ReservationCustomer ReservationCustomer { get; set; }
        public string ReservationDetailAditional1 { get; set; }
        public string ReservationDetailAditional2 { get; set; }
        public string ReservationDetailAditional3 { get; set; }
        public DateTime ReservationDetailAditional4 { get; set; }
        public int RoomId { get; set; }
        public int Status { get; set; }
        public int You { get; set; }
        public DateTime FlightDate { get; set; }
        public int FlightId { get; set; }
        public string LeavingTime { get; set; }
        public int? DepartureFlights { get; set; }
        public string DepartureTime { get; set; }
        public string FilightDeparture { get; set; }
        public int Id { get; set; }
    }
}
