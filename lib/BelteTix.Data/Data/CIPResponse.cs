// BelteTix.Data.CIPResponse: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CIPResponse
    {
        public string message { get; set; }
        public bool success { get; set; }
    }
}
