// BelteTix.Data.ContractPriceRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Price query carrying both single ids (BoardId, HotelId, HotelRoomTypeId) and id lists
    /// (Boards, Hotels, RoomTypes); the int fields read 0 and the lists null when not sent.
    /// </summary>
    public class ContractPriceRequest
    {
        public DateTime BeginDate { get; set; }
        public int BoardId { get; set; }
        public List<int> Boards { get; set; }
        public int BuySale { get; set; }
        /// <summary>
        /// ChildAgeMain and StdFam are lists, so the request can pass several values; Childs and
        /// Pax are counts held beside them.
        /// </summary>
        public List<int> ChildAgeMain { get; set; }
        public int Childs { get; set; }
        public int ContractId { get; set; }
        public int ContractId2 { get; set; }
        public DateTime EndDate { get; set; }
        public int HotelId { get; set; }
        public int HotelRoomTypeId { get; set; }
        public List<int> Hotels { get; set; }
        public int OperatorId { get; set; }
        public int Pax { get; set; }
        public int ResDetailId { get; set; }
        public List<int> RoomTypes { get; set; }
        public DateTime SaleDate { get; set; }
        public List<int> StdFam { get; set; }
    }
}
