// BelteTix.Data.FormGroup: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class FormGroup : StateObject
    {
        public string Code { get; set; }
        public List<FormGroupDetail> FormGroupDetails { get; set; }
        public string FormName { get; set; }
        public string GroupCode { get; set; }
        public string GroupName { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public State State { get; set; }
    }
}
