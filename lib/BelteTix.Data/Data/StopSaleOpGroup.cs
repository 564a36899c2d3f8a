// BelteTix.Data.StopSaleOpGroup: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class StopSaleOpGroup : StateObject
    {
        public int? GroupId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
