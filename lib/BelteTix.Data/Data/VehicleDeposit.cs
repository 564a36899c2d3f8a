// BelteTix.Data.VehicleDeposit: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class VehicleDeposit : StateObject
    {
        public int Amount { get; set; }
        public int CurrencyId { get; set; }
        public DateTime DepositDate { get; set; }
        public bool Passive { get; set; }
        public State State { get; set; }
        public int VehicleId { get; set; }
    }
}
