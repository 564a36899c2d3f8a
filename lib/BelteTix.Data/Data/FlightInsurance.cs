// BelteTix.Data.FlightInsurance: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class FlightInsurance
    {
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public double InsurancePrice { get; set; }
        public int CurrencyId { get; set; }
    }
}
