// BelteTix.Data.IIntegrationConfig: connection settings of one partner integration, as the
// integration connectors read them (BelteTix.Integrations.IntegrationConfig implements it).
namespace BelteTix.Data
{
    public interface IIntegrationConfig
    {
        string AppName { get; set; }
        string BaseUrl { get; set; }
        string Username { get; set; }
        string Password { get; set; }
    }
}
