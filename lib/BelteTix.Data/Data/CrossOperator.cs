// BelteTix.Data.CrossOperator: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CrossOperator
    {
        public int? OperatorId { get; set; }
        public dynamic OperatorText { get; set; }
    }
}
