// BelteTix.Data.CodeCaption: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CodeCaption : StateObject
    {
        public string Caption { get; set; }
        public System.Collections.Generic.List<CodeDefault> CodeDefaults { get; set; } = new System.Collections.Generic.List<CodeDefault>();
        public string CodeName { get; set; }
        public byte? Forced { get; set; }
        public State State { get; set; }
        public string TableName { get; set; }
        public int RecId { get; set; }
    }
}
