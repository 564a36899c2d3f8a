using System.Reflection;
using BelteTix.WebApiClient;

namespace BelteTix.Tests
{
    /// <summary>Puts rows the tour, ticket and reservation-tool screens read (tour dates, invoice matches, ticket customers...)
    /// into the session's store as the company's service would have them, where the Web API has no
    /// call that stores that kind by itself.</summary>
    static class StoreSeed
    {
        public static T Row<T>(T row) where T : class
        {
            var db = typeof(RestClient).GetProperty("Db", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(BelteTixMain.rClient, null);
            var save = db.GetType().GetMethod("Save").MakeGenericMethod(typeof(T));
            return (T)save.Invoke(db, new object[] { row, TestSession.AdminCode });
        }
    }
}
