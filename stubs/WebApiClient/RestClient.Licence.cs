// Stand-in for the maker's task/licence API (reached with new RestClient("http://taskapi.example/Api")).
// The licence check stays in force: this stand-in never finds a product legal.
using System;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>Asks the licence server whether the product of this task user is legal. No
        /// licence server can be reached: the answer is always false, delivered asynchronously.</summary>
        public void IsProductLegalAsync(string taskUserCode, Action<bool> callback)
        {
            Async(() => false, callback);
        }

        /// <summary>Sends the customer's user, version and machine to the task API. Nothing is
        /// recorded: no licence server takes it, and no check reads it.</summary>
        public void UpdateCustomerInformationTask(string taskUserCode, string userCode, string version, string machineName)
        {
        }
    }
}
