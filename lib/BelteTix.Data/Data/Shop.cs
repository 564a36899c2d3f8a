// BelteTix.Data.Shop: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class Shop
    {
        public int RecId { get; set; }
        public string ShopCode { get; set; }
        public string ShopName { get; set; }
        public int Authority { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public bool? Passive { get; set; }
    }
}
