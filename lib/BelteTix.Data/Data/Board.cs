// BelteTix.Data.Board: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class Board : StateObject
    {
        public int Authority { get; set; }
        public string Code { get; set; }
        public int RecId { get; set; }
        public DateTime RecordDate { get; set; }
        public string RecordUser { get; set; }
        public string Remark { get; set; }
        public State State { get; set; }
        public string Name { get; set; }
        public string XlsCode { get; set; }
    }
}
