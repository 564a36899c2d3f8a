// BelteTix.Data.GuideInfoTime: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class GuideInfoTime : StateObject
    {
        public string CompanyCode { get; set; }
        public DateTime InfoDate { get; set; }
        public DateTime LogDate { get; set; }
        public byte[] LogInfo { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
