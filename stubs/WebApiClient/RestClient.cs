// Stand-in for the client library BelteTix.WebApiClient and the company's Web API service behind it:
// the service's work is done in-process on a local store (see Store.cs).
namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        public RestClient(string serviceUrl)
        {
            ServiceUrl = serviceUrl;
        }

        public string ServiceUrl { get; set; }
    }
}
