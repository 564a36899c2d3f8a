// Records of the program's own data model that the Web API answers with and that no other part
// declares (second round of the Web API and data model agreement).
namespace BelteTix.Data
{
    /// <summary>The golf course's contract that prices a game (GetGolfContract): the contract and the game's price.</summary>
    public class GolfContractPrice
    {
        public int ContractId { get; set; }
        public decimal AgencyPrice { get; set; }
    }
}
