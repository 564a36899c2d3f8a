// BelteTix.Data additions for the contract catalogue export: records of the program's own data
// model, as the catalogue screens and the Web API use them.
namespace BelteTix.Data
{
    /// <summary>The agency a hotel is contracted through; its local currency heads the hotel's prices.</summary>
    public class Agency
    {
        public int LocalCurrency { get; set; }
    }
}
