// BelteTix.Data.CatalogRequest: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CatalogRequest
    {
        public bool FromFile { get; set; }
        public int OperatorId { get; set; }
        public int SeasonId { get; set; }
        public int SubRegionId { get; set; }
    }
}
