// BelteTix.Data.FilterChildAgeInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class FilterChildAgeInfo
    {
        public byte BeginAge { get; set; }
        public byte EndAge { get; set; }
        public int RecId { get; set; }
    }
}
