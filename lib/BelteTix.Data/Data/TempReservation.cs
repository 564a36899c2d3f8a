// BelteTix.Data.TempReservation: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class TempReservation : StateObject
    {
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string JData { get; set; }
        public string Operator { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public State State { get; set; }
        public int Status { get; set; }
        public int TempType { get; set; }
        public string Voucher { get; set; }
    }
}
