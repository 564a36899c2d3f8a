// Stand-in for the Web API service: the calls of the main window, its settings screens and shared helpers.
using System.Linq;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>A record the company has exactly one of (its parameters, its error settings): the stored one, made on first use.</summary>
        T One<T>() where T : class, new()
        {
            if (!All<T>().Any())
                Put(new T());
            return All<T>().First();
        }
    }
}
