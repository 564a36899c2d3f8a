// BelteTix.Data.IntRoomPeriod: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class IntRoomPeriod
    {
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public int IsAccommodation { get; set; }
        public double Price { get; set; }
        public int RecId { get; set; }
    }
}
