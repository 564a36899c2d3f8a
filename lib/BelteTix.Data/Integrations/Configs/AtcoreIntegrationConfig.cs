// BelteTix.Integrations.Configs.AtcoreIntegrationConfig: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Integrations.Configs
{
    public class AtcoreIntegrationConfig : BelteTix.Data.IIntegrationConfig
    {
        public string BaseUrl { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string AppName { get; set; }
        public string FilePath { get; set; }
        public int OperatorId { get; set; }
    }
}
