// BelteTix.Data.ForecastReleaseLine: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ForecastReleaseLine
    {
        public int BeginDate { get; set; }
        public int ContractId { get; set; }
        public int EndDate { get; set; }
    }
}
