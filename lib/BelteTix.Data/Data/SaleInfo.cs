// BelteTix.Data.SaleInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class SaleInfo
    {
        public bool Check { get; set; }
        public int Id { get; set; }
        public bool isSuccess { get; set; }
        public List<InformationRoomType> RoomTypes { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string ErrorDescription { get; set; }
        public InformationHotel Hotel { get; set; }
        public bool isError { get; set; }
        public List<InformationMarket> Markets { get; set; }
        public SaleType Type { get; set; }
    }
}
