// BelteTix.Data.VehicleCompany: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class VehicleCompany
    {
        public int RecId { get; set; }
        public string FirmaCode { get; set; }
        public int Authority { get; set; }
    }
}
