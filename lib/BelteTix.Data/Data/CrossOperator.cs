// BelteTix.Data.CrossOperator: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CrossOperator
    {
        /// <summary>The operator whose cross record this is.</summary>
        public int OperatorRecId { get; set; }
        public int? OperatorId { get; set; }
        public dynamic OperatorText { get; set; }
    }
}
