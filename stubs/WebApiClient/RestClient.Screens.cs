// Stand-in for the company's Web API service: the calls of the screens the program's main window
// opens (code lists, users and their rights), on the local store.
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        public returnMessage UpdateUser(User user) => Put(user);

        public returnMessage DeleteRegion(int recId) => Del<Region>(recId);
    }
}
