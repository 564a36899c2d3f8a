// BelteTix.Data.ContQuotaAcc: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ContQuotaAcc : StateObject
    {
        public byte Adult { get; set; }
        public int QuotaId { get; set; }
        public State State { get; set; }
    }
}
