// BelteTix.Data.ReservationChangeRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Filter criteria for selecting reservations. Only MainRegions, Regions, SubRegions and
    /// StayDate are given instances at construction; Hotels, Operators, Confirme, OpConfirme,
    /// ReservationType and the other FilterDateInfo criteria start null, so code applying the
    /// filter has to treat null and empty as distinct cases.
    /// </summary>
    public class ReservationChangeRequest
    {
        /// <summary>
        /// The scalar criteria (flight ids, BoardId, DayCount, HotelGroupId, Pax, RoomTypeId and
        /// the like) are value types, so an unset criterion reads as 0 or false and cannot be told
        /// apart from an explicit 0.
        /// </summary>
        public int ArrivalFlightId { get; set; }
        public byte Ballon { get; set; }
        public int BoardId { get; set; }
        public FilterDateInfo BuySalesDate { get; set; }
        public FilterDateInfo CheckinDate { get; set; }
        public FilterDateInfo CheckOutDate { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public List<byte> Confirme { get; set; }
        public int DayCount { get; set; }
        public int DepartureFlightId { get; set; }
        public string GroupCode1 { get; set; }
        public string GroupCode2 { get; set; }
        public string GroupCode3 { get; set; }
        public string GroupCode4 { get; set; }
        public string GroupCode5 { get; set; }
        public int HotelGroupId { get; set; }
        public List<int> Hotels { get; set; }
        public bool IsGetJustProductCard { get; set; }
        public List<int> MainRegions { get; set; } = new List<int>();
        public List<byte> OpConfirme { get; set; }
        public List<int> Operators { get; set; }
        public FilterDateInfo OptionDate { get; set; }
        public string PacketCode { get; set; }
        public byte Pax { get; set; }
        public int PrivatePrice { get; set; }
        public FilterDateInfo RecordDate { get; set; }
        public List<int> Regions { get; set; } = new List<int>();
        public int ReservationStatus { get; set; }
        public List<int> ReservationType { get; set; }
        public int RoomTypeId { get; set; }
        public FilterDateInfo SalesDate { get; set; }
        public string SpoCode { get; set; }
        /// <summary>
        /// StayDate alone among the date criteria starts with a FilterDateInfo instance, so its
        /// members can be set without assigning it first.
        /// </summary>
        public FilterDateInfo StayDate { get; set; } = new FilterDateInfo();
        public List<int> SubRegions { get; set; } = new List<int>();
        public string Voucher { get; set; }
    }
}
