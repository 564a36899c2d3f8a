// Stand-in for the company's Web API service and its database: every row the service keeps lives
// in one JSON file (Newtonsoft.Json) in the folder that the client's service URL names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace BelteTix.WebApiClient
{
    /// <summary>
    /// The service's data for one service URL: rows kept per entity type in one JSON file. Every
    /// read reloads the file when another client (or process) wrote it since; every write saves it
    /// at once. Reads hand out copies, as a service does.
    /// </summary>
    internal sealed class Store
    {
        public const string FileName = "store.json";
        public const string FirstRunFileName = "FirstRunStore.json";

        static readonly Dictionary<string, Store> open = new Dictionary<string, Store>(StringComparer.OrdinalIgnoreCase);

        internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new StoreContractResolver(),
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            MissingMemberHandling = MissingMemberHandling.Ignore,
            Error = (s, e) => e.ErrorContext.Handled = true,
        };
        static readonly Newtonsoft.Json.JsonSerializer serializer = Newtonsoft.Json.JsonSerializer.Create(Settings);

        readonly object gate = new object();
        JObject rows = new JObject();
        JObject nextIds = new JObject();
        DateTime stamp;
        long length = -1;
        string text;

        Store(string folder)
        {
            Folder = folder;
            FilePath = Path.Combine(folder, FileName);
        }

        public string Folder { get; }
        public string FilePath { get; }

        /// <summary>The store of a service URL: a rooted path or file:// URI is the folder itself;
        /// any other URL maps to a folder under the user's local application data named after its
        /// host, port and path.</summary>
        public static Store For(string serviceUrl, string dataBase = null)
        {
            string folder = FolderFor(serviceUrl);
            if (!string.IsNullOrWhiteSpace(dataBase))
                folder = Path.Combine(folder, new string(dataBase.Trim().Select(c => char.IsLetterOrDigit(c) || c == '.' || c == '-' ? c : '_').ToArray()));
            lock (open)
            {
                Store s;
                if (!open.TryGetValue(folder, out s))
                    open[folder] = s = new Store(folder);
                return s;
            }
        }

        public static string FolderFor(string serviceUrl)
        {
            if (string.IsNullOrWhiteSpace(serviceUrl))
                throw new ArgumentException("The service URL is empty.", nameof(serviceUrl));
            string url = serviceUrl.Trim();
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile)
                return Path.GetFullPath(uri.LocalPath);
            if (Path.IsPathRooted(url))
                return Path.GetFullPath(url);
            string name = url;
            if (uri != null)
                name = uri.Host + (uri.IsDefaultPort ? "" : "_" + uri.Port) + uri.AbsolutePath;
            var safe = new string(name.Select(c => char.IsLetterOrDigit(c) || c == '.' || c == '-' ? c : '_').ToArray()).Trim('_');
            string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            return Path.Combine(root, "BelteTix", "WebApiStore", safe.Length == 0 ? "default" : safe);
        }

        // ---- file ----

        void Refresh()
        {
            if (!File.Exists(FilePath))
                Seed();
            var info = new FileInfo(FilePath);
            // A file time may be as coarse as a second: a file written lately is read again.
            if (info.LastWriteTimeUtc == stamp && info.Length == length && (DateTime.UtcNow - stamp).TotalSeconds > 2)
                return;
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    string read;
                    using (var fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var rd = new StreamReader(fs))
                        read = rd.ReadToEnd();
                    // The text this store last read or wrote is what it holds already.
                    if (read != text)
                    {
                        var doc = read.Length == 0 ? new JObject() : JObject.Parse(read);
                        rows = doc["Rows"] as JObject ?? new JObject();
                        nextIds = doc["NextIds"] as JObject ?? new JObject();
                        text = read;
                    }
                    info.Refresh();
                    stamp = info.LastWriteTimeUtc;
                    length = info.Length;
                    return;
                }
                catch (Exception) when (attempt < 10)
                {
                    System.Threading.Thread.Sleep(50); // another client is writing the file
                }
            }
        }

        /// <summary>A new store starts from the first-run data shipped beside this assembly.</summary>
        void Seed()
        {
            Directory.CreateDirectory(Folder);
            string dir = Path.GetDirectoryName(typeof(Store).Assembly.Location) ?? "";
            string seed = Path.Combine(dir, FirstRunFileName);
            try
            {
                if (File.Exists(seed))
                    File.Copy(seed, FilePath, false);
                else
                {
                    rows = new JObject();
                    nextIds = new JObject();
                    Save();
                }
            }
            catch (IOException) when (File.Exists(FilePath))
            {
                // another client seeded it at the same moment
            }
        }

        void Save()
        {
            Directory.CreateDirectory(Folder);
            string tmp = FilePath + "." + Guid.NewGuid().ToString("N") + ".tmp";
            // Written from the held tables as they are (a new document holding them would copy them all first).
            var sw = new StringWriter();
            using (var w = new JsonTextWriter(sw) { Formatting = Formatting.Indented })
            {
                w.WriteStartObject();
                w.WritePropertyName("NextIds");
                nextIds.WriteTo(w);
                w.WritePropertyName("Rows");
                rows.WriteTo(w);
                w.WriteEndObject();
            }
            text = sw.ToString();
            File.WriteAllText(tmp, text);
            if (File.Exists(FilePath))
                File.Copy(tmp, FilePath, true);
            else
                File.Move(tmp, FilePath);
            File.Delete(tmp);
            var info = new FileInfo(FilePath);
            stamp = info.LastWriteTimeUtc;
            length = info.Length;
        }

        static string Key(Type t) => t.FullName;

        JArray Table(Type t)
        {
            var a = rows[Key(t)] as JArray;
            if (a == null)
                rows[Key(t)] = a = new JArray();
            return a;
        }

        // ---- reads ----

        IList Load(Type t)
        {
            var a = rows[Key(t)] as JArray ?? new JArray();
            return (IList)a.ToObject(typeof(List<>).MakeGenericType(t), serializer);
        }

        public List<T> All<T>()
        {
            lock (gate)
            {
                Refresh();
                var list = (List<T>)Load(typeof(T));
                Attach(typeof(T), list, 0);
                return list;
            }
        }

        public T Get<T>(long id) where T : class
        {
            lock (gate)
            {
                Refresh();
                return Read<T>((rows[Key(typeof(T))] as JArray)?.FirstOrDefault(r => IdOf(r) == id));
            }
        }

        T Read<T>(JToken json) where T : class
        {
            var row = json?.ToObject<T>(serializer);
            if (row != null)
                Attach(typeof(T), new List<T> { row }, 0);
            return row;
        }

        /// <summary>Fills the parents' child lists from the child rows' own tables (a child row
        /// points at its parent with a "ParentTypeId" property).</summary>
        void Attach(Type t, IList parents, int depth)
        {
            if (parents.Count == 0 || depth > 4)
                return;
            foreach (var link in Link.Of(t))
            {
                var byParent = Load(link.Child).Cast<object>().GroupBy(c => link.ParentId(c)).ToDictionary(g => g.Key, g => g.ToList());
                var used = new List<object>();
                foreach (var parent in parents)
                {
                    List<object> kids;
                    if (!byParent.TryGetValue(Entity.Id(parent), out kids) && link.List.GetValue(parent) != null)
                        continue; // rows kept inside the parent (first-run data) stay as they are
                    var list = link.NewList();
                    foreach (var k in kids ?? new List<object>())
                    {
                        list.Add(k);
                        used.Add(k);
                    }
                    link.List.SetValue(parent, list);
                }
                Attach(link.Child, used, depth + 1);
            }
        }

        // ---- writes ----

        /// <summary>Inserts the row (a new id when its id is 0; record date and user set) or
        /// replaces the stored row of that id (update date and user set). Child rows go to their
        /// own tables (or stay in the row where they don't point back at it) with their own ids;
        /// children marked deleted are removed. Returns the stored copy.</summary>
        public T Save<T>(T row, string user) where T : class
        {
            if (row == null)
                throw new ArgumentNullException(nameof(row));
            lock (gate)
            {
                Refresh();
                BeginSave();
                var saved = SaveOne(row, typeof(T), user);
                EndSave();
                Save();
                return Read<T>(saved);
            }
        }

        public List<T> SaveAll<T>(IEnumerable<T> list, string user) where T : class
        {
            lock (gate)
            {
                Refresh();
                BeginSave();
                var saved = new List<JObject>();
                foreach (var row in list ?? Enumerable.Empty<T>())
                {
                    if (row == null)
                        continue;
                    if (Entity.IsDeleted(row))
                    {
                        long id = Entity.Id(row);
                        RemoveWhere(typeof(T), r => IdOf(r) == id);
                        continue;
                    }
                    saved.Add(SaveOne(row, typeof(T), user));
                }
                EndSave();
                Save();
                return saved.Select(Read<T>).ToList();
            }
        }

        JObject SaveOne(object given, Type type, string user)
        {
            // The service works on its own copy: the caller's object is left as it was sent.
            var row = JObject.FromObject(given, serializer).ToObject(type, serializer);
            var table = Table(type);
            long id = Entity.Id(row);
            bool insert = id <= 0 || !table.Any(r => IdOf(r) == id);
            if (id <= 0)
            {
                long temp = id;
                Entity.SetId(row, id = NewId(type));
                if (temp < 0)
                    tempIds[(type.Name, temp)] = id;
            }
            else if (insert)
                BumpId(type, id);
            JObject stored = insert ? null : (JObject)table.First(r => IdOf(r) == id);
            Entity.Stamp(row, user, insert, stored);
            foreach (var link in Link.Of(type))
            {
                var list = link.List.GetValue(row) as IList;
                foreach (var child in list ?? new object[0])
                {
                    if (child == null)
                        continue;
                    if (Entity.IsDeleted(child))
                    {
                        long cid = Entity.Id(child);
                        if (cid > 0)
                            RemoveWhere(link.Child, r => IdOf(r) == cid);
                        continue;
                    }
                    link.SetParentId(child, id);
                    SaveOne(child, link.Child, user);
                }
                link.List.SetValue(row, null); // kept in the child's own table
            }
            AssignChildIds(row, user, new HashSet<object>(ReferenceComparer.Instance));
            Entity.ClearState(row, new HashSet<object>(ReferenceComparer.Instance));
            var json = JObject.FromObject(row, serializer);
            if (insert)
                table.Add(json);
            else
                stored.Replace(json);
            touched.Add(json);
            return json;
        }

        // ---- temporary ids ----

        /// <summary>The new ids given in one save to rows sent with a temporary (negative) id, by type name.</summary>
        readonly Dictionary<(string, long), long> tempIds = new Dictionary<(string, long), long>();
        /// <summary>The rows stored in one save.</summary>
        readonly List<JObject> touched = new List<JObject>();

        void BeginSave()
        {
            tempIds.Clear();
            touched.Clear();
        }

        /// <summary>A row of the save that points at a sibling sent with a temporary id ("ContractPeriodId" -1 for the
        /// ContractPeriod sent as -1) now points at the id that sibling was stored with.</summary>
        void EndSave()
        {
            if (tempIds.Count > 0)
                foreach (var json in touched)
                    MapTempIds(json);
            tempIds.Clear();
            touched.Clear();
        }

        void MapTempIds(JToken token)
        {
            if (token is JArray a)
            {
                foreach (var item in a)
                    MapTempIds(item);
                return;
            }
            if (!(token is JObject o))
                return;
            foreach (var p in o.Properties())
            {
                if (p.Value is JValue v && v.Type == JTokenType.Integer && p.Name.Length > 2 && p.Name.EndsWith("Id") && !p.Name.Equals("RecId", StringComparison.OrdinalIgnoreCase))
                {
                    long old = v.Value<long>(), now;
                    if (old < 0 && tempIds.TryGetValue((p.Name.Substring(0, p.Name.Length - 2), old), out now))
                        p.Value = new JValue(now);
                }
                else
                    MapTempIds(p.Value);
            }
        }

        /// <summary>Child rows kept inside their parent's row get ids too; children marked
        /// deleted are dropped.</summary>
        void AssignChildIds(object row, string user, HashSet<object> seen)
        {
            if (!seen.Add(row))
                return;
            foreach (var p in Entity.ListProperties(row.GetType()))
            {
                var list = p.GetValue(row) as IList;
                if (list == null || list.IsReadOnly)
                    continue;
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    var child = list[i];
                    if (child == null || !Entity.HasId(child.GetType()))
                        continue;
                    if (Entity.IsDeleted(child))
                    {
                        if (!list.IsFixedSize)
                            list.RemoveAt(i);
                        continue;
                    }
                    if (Entity.Id(child) <= 0)
                    {
                        long temp = Entity.Id(child), id = NewId(child.GetType());
                        Entity.SetId(child, id);
                        if (temp < 0)
                            tempIds[(child.GetType().Name, temp)] = id;
                        Entity.Stamp(child, user, true, null);
                    }
                    AssignChildIds(child, user, seen);
                }
            }
        }

        long NewId(Type t)
        {
            long max = Table(t).Select(IdOf).DefaultIfEmpty(0).Max();
            long next = Math.Max(max, (long?)nextIds[Key(t)] ?? 0) + 1;
            nextIds[Key(t)] = next;
            return next;
        }

        void BumpId(Type t, long id)
        {
            if (((long?)nextIds[Key(t)] ?? 0) < id)
                nextIds[Key(t)] = id;
        }

        /// <summary>Removes the rows of type T that match; returns how many went.</summary>
        public int Delete<T>(Func<T, bool> match)
        {
            lock (gate)
            {
                Refresh();
                int n = RemoveWhere(typeof(T), r => match(r.ToObject<T>(serializer)));
                if (n > 0)
                    Save();
                return n;
            }
        }

        /// <summary>Removes the matching rows of a table and, with them, their child rows.</summary>
        int RemoveWhere(Type t, Func<JToken, bool> match)
        {
            var table = Table(t);
            var gone = table.Where(match).ToList();
            foreach (var r in gone)
                r.Remove();
            var ids = new HashSet<long>(gone.Select(IdOf));
            if (ids.Count > 0)
                foreach (var link in Link.Of(t))
                    RemoveWhere(link.Child, c => ids.Contains(IdOf(c, link.ForeignKey.Name)));
            return gone.Count;
        }

        /// <summary>Changes the stored rows of type T that match and saves them; returns the
        /// changed rows.</summary>
        public List<T> Change<T>(Func<T, bool> match, Action<T> change)
        {
            lock (gate)
            {
                Refresh();
                var table = Table(typeof(T));
                var changed = new List<T>();
                foreach (JObject r in table.ToList())
                {
                    var row = r.ToObject<T>(serializer);
                    if (!match(row))
                        continue;
                    change(row);
                    r.Replace(JObject.FromObject(row, serializer));
                    changed.Add(row);
                }
                if (changed.Count > 0)
                    Save();
                return changed;
            }
        }

        static long IdOf(JToken row, string name)
        {
            var v = (row as JObject)?[name];
            long id;
            return v == null || v.Type == JTokenType.Null || !long.TryParse(v.ToString(), out id) ? 0 : id;
        }

        static long IdOf(JToken row)
        {
            var o = row as JObject;
            var v = o?["RecId"] ?? o?["RecID"] ?? o?["Id"] ?? o?["ID"];
            if (v == null || v.Type == JTokenType.Null)
                return 0;
            long id;
            return long.TryParse(v.ToString(), out id) ? id : 0;
        }

        internal sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public new bool Equals(object a, object b) => ReferenceEquals(a, b);
            public int GetHashCode(object o) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
        }
    }

    /// <summary>A parent's list of child rows that live in their own table: the child type has
    /// an id and a property naming the parent ("ContractId" for a Contract's rows).</summary>
    internal sealed class Link
    {
        static readonly Dictionary<Type, List<Link>> links = new Dictionary<Type, List<Link>>();

        public PropertyInfo List { get; private set; }
        public Type Child { get; private set; }
        public PropertyInfo ForeignKey { get; private set; }

        public static List<Link> Of(Type t)
        {
            lock (links)
            {
                List<Link> l;
                if (!links.TryGetValue(t, out l))
                    links[t] = l = Find(t).ToList();
                return l;
            }
        }

        /// <summary>Lists whose rows name their parent otherwise than "(parent type)Id": a product's
        /// daily plan rows name the product (ProductId); their HotelId is the hotel the plan stays at.
        /// A stay's invoice lines name the stay ResDetailId.</summary>
        static readonly Dictionary<string, string> ForeignKeyNames = new Dictionary<string, string> { ["Hotel.ProductDailyPlans"] = "ProductId", ["ReservationDetail.InvoiceCalcControls"] = "ResDetailId" };

        static IEnumerable<Link> Find(Type t)
        {
            foreach (var p in Entity.ListProperties(t))
            {
                if (!p.CanWrite)
                    continue;
                var e = p.PropertyType.GetGenericArguments()[0];
                if (!e.IsClass || e == typeof(string) || !Entity.HasId(e))
                    continue;
                string fkName;
                if (!ForeignKeyNames.TryGetValue(t.Name + "." + p.Name, out fkName)) fkName = t.Name + "Id";
                var fk = e.GetProperty(fkName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                var ft = fk == null ? null : Nullable.GetUnderlyingType(fk.PropertyType) ?? fk.PropertyType;
                if (fk == null || !fk.CanWrite || !(ft == typeof(int) || ft == typeof(long) || ft == typeof(short)))
                    continue;
                if (!p.PropertyType.IsAssignableFrom(typeof(List<>).MakeGenericType(e)))
                    continue;
                yield return new Link { List = p, Child = e, ForeignKey = fk };
            }
        }

        public IList NewList() => (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(Child));

        public long ParentId(object child)
        {
            var v = ForeignKey.GetValue(child);
            return v == null ? 0 : Convert.ToInt64(v);
        }

        public void SetParentId(object child, long id)
        {
            var t = Nullable.GetUnderlyingType(ForeignKey.PropertyType) ?? ForeignKey.PropertyType;
            ForeignKey.SetValue(child, Convert.ChangeType(id, t));
        }
    }

    /// <summary>Every public read/write property is kept, whatever serialization attributes the
    /// data model carries, but a JsonIgnore one (a second name of a value kept under another);
    /// members that are not data (delegates, images, controls) are left out.</summary>
    internal sealed class StoreContractResolver : DefaultContractResolver
    {
        protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
        {
            return base.CreateProperties(type, MemberSerialization.OptOut)
                .Where(p => p.Readable && p.Writable && IsData(p.PropertyType))
                .ToList();
        }

        static bool IsData(Type t)
        {
            if (typeof(Delegate).IsAssignableFrom(t))
                return false;
            string ns = t.Namespace ?? "";
            return !(ns.StartsWith("System.Drawing") || ns.StartsWith("System.Windows") || ns.StartsWith("DevExpress") || t == typeof(Type));
        }
    }

    /// <summary>Reflection over the data model's rows: id, deleted state, record stamps.</summary>
    internal static class Entity
    {
        static readonly string[] idNames = { "RecId", "RecID", "Id", "ID" };

        public static PropertyInfo IdProperty(Type t)
        {
            foreach (var n in idNames)
            {
                var p = t.GetProperty(n, BindingFlags.Public | BindingFlags.Instance);
                if (p != null && p.CanRead && p.CanWrite && IsInteger(Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType))
                    return p;
            }
            return null;
        }

        static bool IsInteger(Type t) => t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte);

        public static bool HasId(Type t) => IdProperty(t) != null;

        public static long Id(object row)
        {
            var p = row == null ? null : IdProperty(row.GetType());
            var v = p?.GetValue(row);
            return v == null ? 0 : Convert.ToInt64(v);
        }

        public static void SetId(object row, long id)
        {
            var p = IdProperty(row.GetType());
            if (p == null)
                return;
            var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            p.SetValue(row, Convert.ChangeType(id, t));
        }

        /// <summary>A row whose State (the data model's State enum) is Deleted.</summary>
        public static bool IsDeleted(object row)
        {
            var p = row.GetType().GetProperty("State", BindingFlags.Public | BindingFlags.Instance);
            var v = p?.GetValue(row);
            if (v == null || !v.GetType().IsEnum)
                return false;
            foreach (var name in new[] { "Deleted", "Delete" })
                if (Enum.IsDefined(v.GetType(), name))
                    return Convert.ToInt64(v) == Convert.ToInt64(Enum.Parse(v.GetType(), name));
            return false;
        }

        /// <summary>A stored row is unchanged: its State (and its children's) goes back to 0.</summary>
        public static void ClearState(object row, HashSet<object> seen)
        {
            if (row == null || !seen.Add(row))
                return;
            var p = row.GetType().GetProperty("State", BindingFlags.Public | BindingFlags.Instance);
            if (p != null && p.CanWrite && p.PropertyType.IsEnum)
                p.SetValue(row, Enum.ToObject(p.PropertyType, 0));
            foreach (var lp in ListProperties(row.GetType()))
                if (lp.GetValue(row) is IList list)
                    foreach (var child in list)
                        if (child != null && !(child is string) && !child.GetType().IsValueType)
                            ClearState(child, seen);
        }

        public static IEnumerable<PropertyInfo> ListProperties(Type t)
        {
            return t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && typeof(IList).IsAssignableFrom(p.PropertyType)
                            && p.PropertyType.IsGenericType);
        }

        /// <summary>Insert: record date/user (and creation date) are set where empty. Update: the
        /// stored record date/user stay where the row lost them; update date/user are set.</summary>
        public static void Stamp(object row, string user, bool insert, JObject stored)
        {
            var now = DateTime.Now;
            if (insert)
            {
                SetIfEmpty(row, "RecordDate", now);
                SetIfEmpty(row, "CreationDate", now);
                SetIfEmpty(row, "RecordUser", user);
            }
            else
            {
                foreach (var n in new[] { "RecordDate", "CreationDate", "RecordUser" })
                {
                    var v = stored?[n];
                    if (v != null && v.Type != JTokenType.Null && IsEmpty(Read(row, n)))
                        Write(row, n, v.ToObject(PropType(row, n)));
                }
                Write(row, "UpdateDate", now);
                Write(row, "UpdateUser", user);
            }
        }

        static Type PropType(object row, string name) => row.GetType().GetProperty(name)?.PropertyType;

        static object Read(object row, string name)
        {
            var p = row.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            return p != null && p.CanRead ? p.GetValue(row) : null;
        }

        static bool IsEmpty(object v) => v == null || (v is string s && s.Length == 0) || (v is DateTime d && d == default(DateTime));

        static void SetIfEmpty(object row, string name, object value)
        {
            if (IsEmpty(Read(row, name)))
                Write(row, name, value);
        }

        static void Write(object row, string name, object value)
        {
            var p = row.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (p == null || !p.CanWrite || value == null)
                return;
            var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            if (t.IsInstanceOfType(value))
                p.SetValue(row, value);
            else if (t == typeof(string))
                p.SetValue(row, value.ToString());
        }
    }
}
