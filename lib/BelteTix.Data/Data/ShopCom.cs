// BelteTix.Data.ShopCom: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ShopCom
    {
        public int ChiefGuide { get; set; }
        public string CurencyCode { get; set; }
        public string Remark { get; set; }
        public int SellType { get; set; }
        public int Amount { get; set; }
        public int BonusAmount { get; set; }
    }
}
