// Stand-in for Renlator.WebApiClient's session (AppData, AuthUser, Configuration): the user the
// library works for and the client of the program's store its calls go through.
using BelteTix.Data;
using BelteTix.WebApiClient;

namespace Renlator.WebApiClient
{
    /// <summary>The logged-in user of the library and the Web API client of the store it works on.</summary>
    public class AuthUser
    {
        public AuthUser(RestClient client, string userName, string fullName)
        {
            Client = client;
            UserName = userName;
            FullName = fullName;
        }

        public RestClient Client { get; }
        public string UserName { get; }
        public string FullName { get; }
    }

    /// <summary>The library's session: its user and company, and the services bound to that user's store.</summary>
    public static class AppData
    {
        public static AuthUser AuthUser { get; set; }
        public static Company Company { get; set; }
        public static ExchangeRateClient ExchangeRateClient => new ExchangeRateClient(AuthUser);
        public static AgencyService AgencyService => new AgencyService(AuthUser);
    }

    /// <summary>The library's display options.</summary>
    public static class Configuration
    {
        /// <summary>True: the catalogue list shows no balancing total row.</summary>
        public static bool catalogTotalView { get; set; }
    }

    /// <summary>State of a row held on the client: new (to be priced and saved) or unchanged.</summary>
    public enum DbRowSatus
    {
        None = 0,
        Inserted = 1,
    }

    /// <summary>The file kind of an export.</summary>
    public enum Extent
    {
        Excel,
        Pdf,
    }

    /// <summary>A queue of contracts waiting for the library's processing (held by the screen, no members called).</summary>
    public class ContractQueue
    {
    }

    /// <summary>How the library answers a record that already exists (held by the screen, no members called).</summary>
    public class DialogHandling
    {
    }
}
