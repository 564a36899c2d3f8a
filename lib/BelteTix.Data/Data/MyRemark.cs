// BelteTix.Data.MyRemark: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class MyRemark
    {
        public string Remark { get; set; }
        public string Voucher { get; set; }
    }
}
