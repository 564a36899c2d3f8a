// BelteTix.Data.CodeDefault: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class CodeDefault
    {
        public List<DefaultAccTypeDetail> DefaultAccTypeDetails { get; set; } = new List<DefaultAccTypeDetail>();
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Remark { get; set; }
        public string Kind { get; set; }
        public int RoomTypeId { get; set; }
    }
}
