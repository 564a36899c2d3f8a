// BelteTix.Data.CrossSeason: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CrossSeason : StateObject
    {
        public int OperatorId { get; set; }
        public string OperatorSeason { get; set; }
        public int SeasonId { get; set; }
        public State State { get; set; }
        public int RecId { get; set; }
    }
}
