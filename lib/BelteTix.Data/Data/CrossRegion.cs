// BelteTix.Data.CrossRegion: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CrossRegion : StateObject
    {
        public int OperatorRecId { get; set; }
        public string OperatorRegionCode { get; set; }
        public int RecId { get; set; }
        public int RegionRecId { get; set; }
        public State State { get; set; }
        public string ImportCode { get; set; }
    }
}
