// BelteTix.Data.FenriroTourVehicle: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class FenriroTourVehicle
    {
        public int BreakPoint { get; set; }
        public bool isChanged { get; set; }
        public int? MainRecId { get; set; }
        public int RecId { get; set; }
        public int TourVehicleJobId { get; set; }
    }
}
