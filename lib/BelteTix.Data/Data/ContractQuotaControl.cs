// BelteTix.Data.ContractQuotaControl: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ContractQuotaControl
    {
        public int GroupType { get; set; }
        public int Quota { get; set; }
        public string Remark { get; set; }
        public int RoomNumber { get; set; }
    }
}
