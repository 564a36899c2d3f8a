// BelteTix.Data.VehicleKilometer: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class VehicleKilometer : StateObject
    {
        public int VehicleId { get; set; }
        public DateTime DateBegin { get; set; }
        public DateTime DateEnd { get; set; }
        public State State { get; set; }
    }
}
