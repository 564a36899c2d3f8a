// BelteTix.Data.OperatorServiceAddress: record of the program's own data model, as the screens and the Web API use it;
// the integration connectors read it as IIntegrationConfig, whose settings are not among its stored fields (no screen edits them).
namespace BelteTix.Data
{
    public class OperatorServiceAddress : StateObject, IIntegrationConfig
    {
        public int OperatorId { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        string IIntegrationConfig.AppName { get; set; }
        string IIntegrationConfig.BaseUrl { get; set; }
        string IIntegrationConfig.Username { get; set; }
        string IIntegrationConfig.Password { get; set; }
    }
}
