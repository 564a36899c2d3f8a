// BelteTix.Data.SeasonCompareDTO: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Holds the two sides, 1 and 2, of one comparison. Difference and the averages are stored
    /// values that nothing here derives from the prices or day counts.
    /// </summary>
    public class SeasonCompareDTO
    {
        public double Difference { get; set; }
        public string HotelName { get; set; }
        /// <summary>
        /// The four lists start out empty, so reading them never meets null unless null is
        /// assigned.
        /// </summary>
        public List<ComparePacketDTO> packets1 { get; set; } = new List<ComparePacketDTO>();
        public List<ComparePacketDTO> packets2 { get; set; } = new List<ComparePacketDTO>();
        public double Period1Average { get; set; }
        public int Period1Days { get; set; }
        public double Period1Price { get; set; }
        public double Period2Average { get; set; }
        public int Period2Days { get; set; }
        public double Period2Price { get; set; }
        public List<ComparePeriodDTO> periods1 { get; set; } = new List<ComparePeriodDTO>();
        public List<ComparePeriodDTO> periods2 { get; set; } = new List<ComparePeriodDTO>();
        public string RoomType1 { get; set; }
        public string RoomType2 { get; set; }
        public string Season1 { get; set; }
        public string Season2 { get; set; }
    }
}
