// BelteTix.Data.OperatorLogo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class OperatorLogo : StateObject
    {
        public byte[] Logo { get; set; }
        public int OperatorId { get; set; }
        public State State { get; set; }
    }
}
