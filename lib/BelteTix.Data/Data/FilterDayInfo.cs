// BelteTix.Data.FilterDayInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class FilterDayInfo
    {
        public int BeginDay { get; set; }
        public int EndDay { get; set; }
    }
}
