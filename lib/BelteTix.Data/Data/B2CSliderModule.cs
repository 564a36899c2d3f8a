// BelteTix.Data.B2CSliderModule: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class B2CSliderModule : StateObject
    {
        public State State { get; set; }
        public int RecId { get; set; }
    }
}
