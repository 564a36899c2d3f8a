// Stand-in for the client library's JSON body writer (BelteTix.WebApiClient.JsonSerializer): a
// RestSharp serializer that writes request bodies with Newtonsoft.Json.
using RestSharp.Serializers;

namespace BelteTix.WebApiClient
{
    public class JsonSerializer : ISerializer
    {
        public string ContentType { get; set; } = "application/json";

        public string Serialize(object obj) => Newtonsoft.Json.JsonConvert.SerializeObject(obj);
    }
}
