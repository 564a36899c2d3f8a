// BelteTix.Data.ContQuotaOpGroup: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ContQuotaOpGroup : StateObject
    {
        public int? OperatorGroupId { get; set; }
        public int QuotaId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
