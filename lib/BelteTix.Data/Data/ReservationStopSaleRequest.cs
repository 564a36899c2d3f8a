// BelteTix.Data.ReservationStopSaleRequest: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class ReservationStopSaleRequest
    {
        public bool IsStopSale { get; set; }
        public int RecId { get; set; }
        public List<int> Stops { get; set; }
        public string StopSale { get; set; }
    }
}
