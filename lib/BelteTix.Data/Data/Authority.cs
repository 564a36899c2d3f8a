// BelteTix.Data.Authority: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class Authority : StateObject
    {
        public string Code { get; set; }
        public string FormName { get; set; }
        public int MainAuthority { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public State State { get; set; }
        public int? BranchId { get; set; }
    }
}
