/*
 * Checks IntegrationBuilder against a partner served from the test folder. A correct login yields
 * an authorized AgencyIntegrationService, and a wrong password yields an unauthorized provider
 * whose calls return a failed answer instead of throwing. An unknown AppName throws, and
 * CreateContract refuses a contract with no stored connection.
 */
using System;
using System.IO;
using System.Linq;
using BelteTix.Data;
using BelteTix.Integrations;
using BelteTix.WebApiClient;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The integration services IntegrationBuilder builds from a configuration.</summary>
    public class IntegrationServicesTests
    {
        /// <summary>
        /// Only the password varies between tests. The AppName "Agency" selects the service type,
        /// and BaseUrl points at a Partner folder inside the test folder.
        /// </summary>
        static IntegrationConfig Agency(string password)
            => new IntegrationConfig { AppName = "Agency", BaseUrl = Path.Combine(TestSession.Folder, "Partner"), Username = TestSession.AdminCode, Password = password };

        [Fact]
        public void The_agency_service_is_built_from_its_configuration_and_logs_in_to_the_partner()
        {
            TestSession.Start();
            var builder = new IntegrationBuilder();
            var provider = builder.CreateProvider(Agency(TestSession.AdminPassword));
            Assert.IsType<AgencyIntegrationService>(provider);
            Assert.True(provider.isAuthorized);
            Assert.Equal(TestSession.AdminCode, ((AgencyIntegrationService)provider)._client.UserName);
        }

        [Fact]
        public void A_refused_login_sends_nothing_and_an_unknown_service_is_not_built()
        {
            TestSession.Start();
            var builder = new IntegrationBuilder();
            var provider = builder.CreateProvider(Agency("wrong"));
            Assert.False(provider.isAuthorized);
            // The call on an unauthorized provider comes back as a failed answer holding exactly
            // one error, rather than as an exception.
            var answer = provider.AddContract(1);
            Assert.False(answer.IsSuccess);
            Assert.Equal("Login işlemi başarısız", answer.Errors.Single().Description);

            var e = Assert.Throws<Exception>(() => builder.CreateProvider(new IntegrationConfig { AppName = "Unknown" }));
            Assert.Equal("nesne bulunamadı", e.Message);
        }

        [Fact]
        public void A_contract_with_no_connection_stored_for_it_is_not_sent()
        {
            ContractsData.Start();
            var contract = ContractsData.StoreContract(ContractsData.StoreSunset());
            // The contract is stored through ContractsData, but no connection is stored for it,
            // which is the case being refused.
            var answer = new IntegrationBuilder().CreateContract(contract.RecId);
            Assert.False(answer.IsSuccess);
            Assert.Equal("Bu kontrat için bağlantı bilgisi bulunamadı", answer.Errors.Single().Description);
        }
    }
}
