// BelteTix.Data.Market: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class Market
    {
        public string Code { get; set; }
        public int? ParentId { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public int Authority { get; set; }
        public int MarketInformationId { get; set; }
    }
}
