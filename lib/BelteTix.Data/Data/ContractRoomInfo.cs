// BelteTix.Data.ContractRoomInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ContractRoomInfo
    {
        public short Adult { get; set; }
        public int Child { get; set; }
        public string ChildInfo { get; set; }
        public string Code { get; set; }
        public int HotelRoomTypeId { get; set; }
        public string RoomRemark { get; set; }
        public short MaxAdult { get; set; }
        public int RoomTypeId { get; set; }
    }
}
