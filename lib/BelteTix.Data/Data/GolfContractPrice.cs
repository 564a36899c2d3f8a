// Record of the program's own data model that the Web API answers with: a golf game's contract price.
namespace BelteTix.Data
{
    /// <summary>The golf course's contract that prices a game (GetGolfContract): the contract and the game's price.</summary>
    public class GolfContractPrice
    {
        public int ContractId { get; set; }
        public decimal AgencyPrice { get; set; }
    }
}
