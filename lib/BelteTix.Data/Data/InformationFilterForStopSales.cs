// BelteTix.Data.InformationFilterForStopSales: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class InformationFilterForStopSales
    {
        public DateTime FirstBeginDate { get; set; }
        public DateTime FirstEndDate { get; set; }
        public int? HotelId { get; set; }
        public DateTime LastBeginDate { get; set; }
        public DateTime LastEndDate { get; set; }
        public SaleType Type { get; set; }
    }
}
