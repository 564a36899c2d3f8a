// BelteTix.Data.ContractAnalyseReservation: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ContractAnalyseReservation
    {
        public DateTime CheckIn { get; set; }
        public double GrossTotal { get; set; }
        public double NetTotal { get; set; }
    }
}
