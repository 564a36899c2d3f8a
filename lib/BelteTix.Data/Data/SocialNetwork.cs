// BelteTix.Data.SocialNetwork: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class SocialNetwork : StateObject
    {
        public string Link { get; set; }
        public string Name { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
    }
}
