// BelteTix.Data.CIPPassenger: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class CIPPassenger
    {
        public DateTime DateOfBirth { get; set; }
        public string Name { get; set; }
        public string PassengerClass { get; set; }
        public string PassengerType { get; set; }
        public int RecId { get; set; }
    }
}
