// BelteTix.Data.Season: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class Season
    {
        public string Code { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public int Authority { get; set; }
    }
}
