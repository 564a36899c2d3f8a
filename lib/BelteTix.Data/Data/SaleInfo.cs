// BelteTix.Data.SaleInfo: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class SaleInfo
    {
        public bool Check { get; set; }
        public int Id { get; set; }
        public bool isSuccess { get; set; }
        public List<RoomType> RoomTypes { get; set; }
    }
}
