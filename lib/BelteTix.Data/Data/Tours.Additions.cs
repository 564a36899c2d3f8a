// Data-model types that the tour, ticket, guide, shop and payment screens use and the rest of the model lacks.
namespace BelteTix.Data
{
    /// <summary>The row shape of GuideOperation's vehicle binding source (bound to the type, no rows).</summary>
    public class Vehicle2 { }
}
