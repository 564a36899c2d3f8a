// BelteTix.Data.ExtraPrice: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ExtraPrice
    {
        public int ExtraType { get; set; }
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Remark { get; set; }
        public int Authority { get; set; }
    }
}
