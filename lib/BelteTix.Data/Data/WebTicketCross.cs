// BelteTix.Data.WebTicketCross: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class WebTicketCross : StateObject
    {
        public string FlightCode { get; set; }
        public string FlightCrossCode { get; set; }
        public string HotelCode { get; set; }
        public string HotelCrossCode { get; set; }
        public string OperatorCode { get; set; }
        public string OperatorCrossCode { get; set; }
        public int? OperatorId { get; set; }
        public int RecId { get; set; }
        public string RegionCode { get; set; }
        public string RegionCrossCode { get; set; }
        public string ServiceCode { get; set; }
        public string ServiceCrossCode { get; set; }
        public State State { get; set; }
        public string? TourCode { get; set; }
        public string TourCrossCode { get; set; }
    }
}
