using System.Configuration;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("BelteTix.Tests.ConfiguredTestFramework", "BelteTix.Tests")]

namespace BelteTix.Tests
{
    /// <summary>xunit's own framework, reading the test domain's configuration (App.config: the network
    /// address, the agency database) before any test runs: under Mono the first read decides which file
    /// the configuration comes from, and a read first made from another assembly's code found none.</summary>
    public class ConfiguredTestFramework : XunitTestFramework
    {
        public ConfiguredTestFramework(IMessageSink messageSink) : base(messageSink)
        {
            ConfigurationManager.GetSection("appSettings");
            ConfigurationManager.GetSection("connectionStrings");
        }
    }
}
