// BelteTix.Data.StopSaleBoard: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class StopSaleBoard : StateObject
    {
        public int BoardId { get; set; }
        public State State { get; set; }
        public int StopId { get; set; }
        public int RecId { get; set; }
    }
}
