// BelteTix.Data.UserGroupRight: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class UserGroupRight
    {
        public int ActionId { get; set; }
        public int Authorized { get; set; }
        public string FormName { get; set; }
    }
}
