// BelteTix.Data.User: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class User
    {
        public string Password { get; set; }
        public string UserCode { get; set; }
    }
}
