// BelteTix.Data.Driver: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class Driver
    {
        public string DriverName { get; set; }
        public string DriverCode { get; set; }
        public int RecId { get; set; }
        public int Authority { get; set; }
        public string Phone { get; set; }
    }
}
