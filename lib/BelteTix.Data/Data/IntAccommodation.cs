// BelteTix.Data.IntAccommodation: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class IntAccommodation
    {
        public double Adult { get; set; }
        public int? Child { get; set; }
        public double? Multiple { get; set; }
        public int RecId { get; set; }
        public List<IntContractRoomPrice> SpecialPrices { get; set; }
        public double? Value { get; set; }
    }
}
