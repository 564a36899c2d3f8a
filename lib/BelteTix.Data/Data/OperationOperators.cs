// BelteTix.Data.OperationOperators: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class OperationOperators
    {
        public int Adult { get; set; }
        public int Baby { get; set; }
        public int Chd { get; set; }
        public string OperatorCode { get; set; }
        public int PaidChd { get; set; }
    }
}
