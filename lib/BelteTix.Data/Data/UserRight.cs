// BelteTix.Data.UserRight: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    /// <summary>A user's right for one action (an islemTipi value) on the records of one authority.</summary>
    public class UserRight
    {
        public int RecId { get; set; }
        public int UserId { get; set; }
        public int AuthorityId { get; set; }
        public Authority Authority1 { get; set; }
        public int ActionId { get; set; }
        public int Authorized { get; set; }
        public string FormName { get; set; }
    }
}
