// BelteTix.Data.ResCrossMain: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ResCrossMain : StateObject
    {
        public string FilePath { get; set; }
        public Operator Operator { get; set; }
        public int? OperatorRecId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public byte? Type { get; set; }
        public int? Authority { get; set; }
        public string ForNoComeFlight { get; set; }
        public string ForNoReturnFlight { get; set; }
        public string Name { get; set; }
        public string OperatorGuid { get; set; }
        public string OperatorSign { get; set; }
    }
}
