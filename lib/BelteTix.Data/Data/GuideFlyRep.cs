// BelteTix.Data.GuideFlyRep: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class GuideFlyRep
    {
        public double? ATotal { get; set; }
        public int CYPPax { get; set; }
        public int ISRPax { get; set; }
        public int ISTPax { get; set; }
        public double? TotalPax { get; set; }
        public string GuideName { get; set; }
    }
}
