// Stand-in for Renlator.WebApiClient's extension methods that the program calls.
using System.ComponentModel;

namespace Renlator.WebApiClient
{
    public static class Extensions
    {
        /// <summary>Adds the item to the list under the list's lock, so threads can fill one list.</summary>
        public static void ThreadSafeAdd<T>(this BindingList<T> list, T item)
        {
            lock (list)
                list.Add(item);
        }

        public static int ReplaceZero(this int value) => value;

        /// <summary>A missing value counts as zero.</summary>
        public static int ReplaceZero(this int? value) => value ?? 0;
    }
}
