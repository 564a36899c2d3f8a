// BelteTix.Data.IntRegion: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntRegion
    {
        public string Code { get; set; }
        public IntMainRegion MainRegion { get; set; }
        public string Name { get; set; }
        public int RecId { get; set; }
        public IntSubRegion SubRegion { get; set; }
    }
}
