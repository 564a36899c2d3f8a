/*
 * Settings holder for IIntegrationConfig. AppName picks the connector class, and BaseUrl, Username
 * and Password are what the agency connector uses to log in.
 */
using BelteTix.Data;

namespace BelteTix.Integrations
{
    public class IntegrationConfig : IIntegrationConfig
    {
        public string AppName { get; set; }
        public string BaseUrl { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int OperatorId { get; set; }
        public string Config { get; set; }
        public int ConfiqId { get; set; }
        public string FilePath { get; set; }
        public string FileUrl { get; set; }
        public string Description { get; set; }
        public string Email { get; set; }
    }
}
