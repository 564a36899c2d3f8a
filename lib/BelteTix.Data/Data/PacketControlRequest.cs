// BelteTix.Data.PacketControlRequest: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class PacketControlRequest
    {
        public int BuySale { get; set; }
        public int CurrencyId { get; set; }
        public int HotelId { get; set; }
        public List<int> Operators { get; set; }
        public int PacketType { get; set; }
        public double Percent { get; set; }
        public int RecId { get; set; }
        public List<int> Rooms { get; set; }
        public FilterDateInfo Sale { get; set; }
        public FilterDateInfo Stay { get; set; }
    }
}
