// BelteTix.Data.ContractMinStay: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class ContractMinStay : StateObject
    {
        public DateTime BeginDate { get; set; }
        public int BoardId { get; set; }
        public int ChdMpId { get; set; }
        public List<ConMinStayRoom> ConMinStayRooms { get; set; }
        public int ContractId { get; set; }
        public DateTime EndDate { get; set; }
        public int? HotelRoomTypeId { get; set; }
        public int MinStay { get; set; }
        public int RecId { get; set; }
        public string RoomRemark { get; set; }
        public int RoomTypeId { get; set; }
        public State State { get; set; }
    }
}
