// BelteTix.Data.VehicleType: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class VehicleType
    {
        public int MaxCapacity { get; set; }
        public int MinCapacity { get; set; }
        public int RecId { get; set; }
        public string VehicleCode { get; set; }
        public string Remark { get; set; }
        public bool UseAtOperation { get; set; }
        public string VehicleTypeCode { get; set; }
        public int Authority { get; set; }
    }
}
