// BelteTix.Integrations.Configs.ZenbeTorIntegrationConfig: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Integrations.Configs
{
    public class ZenbeTorIntegrationConfig
    {
        public string DataSource { get; set; }
        public string InitialCatalog { get; set; }
        public string Password { get; set; }
        public string Username { get; set; }
    }
}
