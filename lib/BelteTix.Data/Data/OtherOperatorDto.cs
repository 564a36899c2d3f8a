// BelteTix.Data.OtherOperatorDto: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class OtherOperatorDto
    {
        public int ContractId { get; set; }
        public int OperatorId { get; set; }
    }
}
