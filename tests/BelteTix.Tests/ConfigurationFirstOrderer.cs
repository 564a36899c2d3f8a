using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("BelteTix.Tests.ConfigurationFirstOrderer", "BelteTix.Tests")]

namespace BelteTix.Tests
{
    /// <summary>Runs the tests that read the test domain's configuration (App.config: the network address,
    /// the exchange-rate bulletins) before the others, then the rest in xunit's order: under Mono, once the SOAP
    /// proxy of the text integration tests has run in the test domain, the domain's configuration reads
    /// as empty.</summary>
    public class ConfigurationFirstOrderer : ITestCollectionOrderer
    {
        static readonly string[] first = { "GermanyToolsTests", "ExchangeRateTests" };

        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
            => testCollections.OrderBy(c => first.Any(c.DisplayName.Contains) ? 0 : 1);
    }
}
