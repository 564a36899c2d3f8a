// BelteTix.Data.B2CSliderModule: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class B2CSliderModule : StateObject
    {
        public State State { get; set; }
        public int RecId { get; set; }
        public string Name { get; set; }
        public string PhotoPath { get; set; }
        public string ExternalUrl { get; set; }
        public string Language { get; set; }
        public int RotationNumber { get; set; }
    }
}
