// BelteTix.Data.SubRegion: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class SubRegion
    {
        public string Code { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public System.Data.DataRow SubRegionName { get; set; }
        public int MainRegionId { get; set; }
    }
}
