// Stand-in for the client library BelteTix.WebApiClient and the company's Web API service behind it:
// the service's work is done in-process on the local store of the service URL (see Store.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        public RestClient(string serviceUrl)
        {
            ServiceUrl = serviceUrl;
        }

        public string ServiceUrl { get; }

        /// <summary>The user code the client works for; record and update users are stamped with it.</summary>
        public string UserName { get; set; }

        public string Password { get; set; }

        public string TempPath { get; set; }

        /// <summary>The database the client works on (changeDb, login); each is its own store under the service URL's folder.</summary>
        public string DataBase
        {
            get { return dataBase; }
            set { dataBase = value; store = null; }
        }
        string dataBase;

        Store store;
        internal Store Db => store ?? (store = Store.For(ServiceUrl, DataBase));

        // ---- the service's generic work on stored rows ----

        List<T> All<T>() => Db.All<T>();

        T First<T>(Func<T, bool> match) => Db.All<T>().FirstOrDefault(match);

        T ById<T>(long id) where T : class => id <= 0 ? null : Db.Get<T>(id);

        T Save<T>(T row) where T : class
        {
            long id = IdOf(row);
            var before = id > 0 ? Db.Get<T>(id) : null;
            var saved = Db.Save(row, UserName);
            WriteLog(saved, before);
            return saved;
        }

        static readonly HashSet<string> unlogged = new HashSet<string> { "RecordDate", "RecordUser", "UpdateDate", "UpdateUser", "State" };

        /// <summary>The change log of a saved row (what LogList and the log mails read): one line for a
        /// new row, else one line for each plain stored field whose value, as the log writes it, changed (an empty text that
        /// becomes null or the reverse is no change; a [JsonIgnore] second name of a field is not logged again).</summary>
        void WriteLog<T>(T saved, T before) where T : class
        {
            if (saved == null || typeof(T) == typeof(AgencyLog)) return;
            var lines = new List<AgencyLog>();
            AgencyLog Line(string field, object oldValue, object newValue) => new AgencyLog
            {
                TableName = typeof(T).Name, MasterId = (int)IdOf(saved), FieldName = field, LongName = field,
                OldValue = Convert.ToString(oldValue), NewValue = Convert.ToString(newValue),
                UserCode = UserName, ActionDate = DateTime.Now, PcName = Environment.MachineName
            };
            if (before == null)
                lines.Add(Line("Yeni Kayıt", null, IdOf(saved)));
            else
                foreach (var p in typeof(T).GetProperties().Where(p => p.GetIndexParameters().Length == 0 && !unlogged.Contains(p.Name) && !p.IsDefined(typeof(Newtonsoft.Json.JsonIgnoreAttribute), true)
                    && (p.PropertyType.IsValueType || p.PropertyType == typeof(string))))
                {
                    object o = p.GetValue(before, null), n = p.GetValue(saved, null);
                    if (Convert.ToString(o) != Convert.ToString(n)) lines.Add(Line(p.Name, o, n));
                }
            if (lines.Count > 0) Db.SaveAll(lines, UserName);
        }

        List<T> SaveAll<T>(IEnumerable<T> rows) where T : class => Db.SaveAll(rows, UserName);

        int Remove<T>(Func<T, bool> match) => Db.Delete(match);

        List<T> Change<T>(Func<T, bool> match, Action<T> change) => Db.Change(match, change);

        static long IdOf(object row) => Entity.Id(row);

        /// <summary>True when d lies in [begin, end]; a missing bound does not limit. Days count
        /// whole: the end day is included.</summary>
        static bool In(DateTime? d, DateTime? begin, DateTime? end)
        {
            if (d == null)
                return begin == null && end == null;
            return (begin == null || d.Value.Date >= begin.Value.Date) && (end == null || d.Value.Date <= end.Value.Date);
        }

        /// <summary>True when the periods [b1, e1] and [b2, e2] share a day; a missing bound is open.</summary>
        static bool Overlaps(DateTime? b1, DateTime? e1, DateTime? b2, DateTime? e2)
        {
            return (b1 == null || e2 == null || b1.Value.Date <= e2.Value.Date) && (b2 == null || e1 == null || b2.Value.Date <= e1.Value.Date);
        }

        // ---- asynchronous calls ----

        /// <summary>Does the work on a worker thread and calls back with its result on the
        /// caller's synchronization context (the window's message loop), or on the worker when
        /// the caller has none.</summary>
        static void Async<T>(Func<T> work, Action<T> callback)
        {
            var context = SynchronizationContext.Current;
            Task.Run(() =>
            {
                T result = default(T);
                Exception error = null;
                try
                {
                    result = work();
                }
                catch (Exception e)
                {
                    error = e;
                }
                Action deliver = () =>
                {
                    if (error != null)
                        throw new InvalidOperationException(error.Message, error);
                    callback?.Invoke(result);
                };
                if (context != null)
                    context.Post(_ => deliver(), null);
                else
                    deliver();
            });
        }

        static Task<T> Run<T>(Func<T> work) => Task.Run(work);
    }
}
