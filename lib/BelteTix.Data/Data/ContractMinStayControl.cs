// BelteTix.Data.ContractMinStayControl: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ContractMinStayControl
    {
        public DateTime CheckinDate { get; set; }
        public int HotelRoomType { get; set; }
        public int Night { get; set; }
        public int SaleContractId { get; set; }
    }
}
