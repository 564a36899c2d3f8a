// BelteTix.Data.IntegrationServiceConfig: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntegrationServiceConfig : StateObject
    {
        public string Address { get; set; }
        public string Description { get; set; }
        public int IntegrationId { get; set; }
        public string Name { get; set; }
        public int? OperatorId { get; set; }
        public string Password { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public string Username { get; set; }
        public string Config { get; set; }
        public int? ConfigType { get; set; }
        public IntegrationUser IntegrationUser { get; set; }
    }
}
