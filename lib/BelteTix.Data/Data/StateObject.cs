// BelteTix.Data.StateObject: any record that carries a change State; some screens set the state
// through this view of a record.
namespace BelteTix.Data
{
    public interface StateObject
    {
        State State { get; set; }
    }
}
