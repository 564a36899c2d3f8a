// BelteTix.Data.CabinClass: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class CabinClass
    {
        public int RecId { get; set; }
        public string ClassCode { get; set; }
        public string Remark { get; set; }
    }
}
