// Stand-in for the client library's error kinds (BelteTix.WebApiClient.ErrorType): the value that
// a returnMessage's ErrorType holds when the service call went through.
namespace BelteTix.WebApiClient
{
    public enum ErrorType : byte
    {
        Normal = 0,
    }
}
