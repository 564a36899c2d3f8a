// BelteTix.Data.ContQuotaOperatorList: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ContQuotaOperatorList : StateObject
    {
        public int? OperatorId { get; set; }
        public int QuotaId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
