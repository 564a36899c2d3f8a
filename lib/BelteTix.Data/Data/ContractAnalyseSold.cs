// BelteTix.Data.ContractAnalyseSold: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ContractAnalyseSold
    {
        public DateTime Date { get; set; }
        public DateTime Std { get; set; }
        public DateTime StayDate { get; set; }
        public int SoldRoom { get; set; }
    }
}
