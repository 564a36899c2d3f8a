// BelteTix.Data.Service: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class Service
    {
        public int? RecId { get; set; }
        public string ServiceCode { get; set; }
        public string ServiceName { get; set; }
        public int Authority { get; set; }
        public int Passive { get; set; }
    }
}
