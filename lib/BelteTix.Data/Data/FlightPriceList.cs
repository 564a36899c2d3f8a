// BelteTix.Data.FlightPriceList: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class FlightPriceList
    {
        public int ArrivalContractId { get; set; }
        public double ArrivalPrice { get; set; }
        public decimal CommisionPrice { get; set; }
        public double FlightMarkupPrice { get; set; }
        public int InsuranceId { get; set; }
        public double InsuranceMarkupPrice { get; set; }
        public double InsurancePrice { get; set; }
    }
}
