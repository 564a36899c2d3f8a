// Stand-in for the Web API service: the shared filters and answers that its methods are made of.
// A filter names a stored property of the row type, as the data model names it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>One condition on a stored row.</summary>
        internal delegate bool Cond(object row);

        static readonly Dictionary<(Type, string), PropertyInfo> props = new Dictionary<(Type, string), PropertyInfo>();

        /// <summary>The row type's property of that name: the exact name, else the data model's
        /// spelling of it ("TourId" as "Tour", "HotelId" as "OtelId", "CurrencyId" as "CurrId"...);
        /// null when the type has none.</summary>
        static PropertyInfo Prop(Type t, string name)
        {
            lock (props)
            {
                PropertyInfo p;
                if (!props.TryGetValue((t, name), out p))
                    props[(t, name)] = p = Spellings(name).Select(n => t.GetProperty(n, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)).FirstOrDefault(x => x != null);
                return p;
            }
        }

        static IEnumerable<string> Spellings(string name)
        {
            yield return name;
            var forms = new List<string> { name };
            foreach (var (a, b) in new[] { ("Hotel", "Otel"), ("Currency", "Curr"), ("CheckOut", "Checkout"), ("Checkin", "CheckIn"), ("SaleDate", "SalesDate"),
                                           ("BeginDate", "StayDateBegin"), ("EndDate", "StayDateEnd"), ("BeginDate", "DateBegin"), ("EndDate", "DateEnd"),
                                           ("ServiceType", "ServiceTypeId"), ("Cancel", "Deleted"), ("Status", "ReservationStatus"), ("ReservationDetail", "ResDetail") })
                if (name.Contains(a))
                    forms.Add(name.Replace(a, b));
            foreach (var f in forms)
            {
                yield return f;
                if (f.EndsWith("Id") && f.Length > 2)
                    yield return f.Substring(0, f.Length - 2);
                if (f.EndsWith("Date") && !f.EndsWith("Date1"))
                    yield return f + "1";
            }
        }

        /// <summary>The value of a row's named property (a path "A.B" reads through).</summary>
        internal static object V(object row, string name)
        {
            foreach (var part in name.Split('.'))
            {
                var p = row == null ? null : Prop(row.GetType(), part);
                if (p == null)
                    return null;
                row = p.GetValue(row);
            }
            return row;
        }

        /// <summary>True when the row's type has the named property (in some spelling).</summary>
        internal static bool Has(object row, string name) => row != null && Prop(row.GetType(), name) != null;

        /// <summary>Sets the row's named property; a property the type does not have is left out.</summary>
        internal static void Set(object row, string name, object value)
        {
            var p = Prop(row.GetType(), name);
            if (p == null || !p.CanWrite)
                return;
            var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            if (value == null || t.IsInstanceOfType(value))
                p.SetValue(row, value);
            else if (t.IsEnum)
                p.SetValue(row, Enum.ToObject(t, Convert.ToInt64(value)));
            else
                p.SetValue(row, Convert.ChangeType(value is bool b && t != typeof(bool) ? (b ? 1 : 0) : value, t));
        }

        internal static decimal N(object row, string name) => Num(V(row, name));

        static decimal Num(object v)
        {
            if (v == null)
                return 0;
            if (v is bool b)
                return b ? 1 : 0;
            if (v is Enum)
                return Convert.ToInt64(v);
            decimal d;
            return v is IConvertible && decimal.TryParse(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        static bool IsNumber(object v) => v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is double || v is decimal || v is bool || v is Enum;

        internal static DateTime? D(object row, string name)
        {
            var v = V(row, name);
            return v as DateTime?;
        }

        internal static string S(object row, string name) => Convert.ToString(V(row, name))?.Trim() ?? "";

        /// <summary>Stored value and asked value are the same: numbers by value (bool as 1/0),
        /// text trimmed and without regard to case, dates by day.</summary>
        static bool Same(object stored, object asked)
        {
            if (asked == null)
                return stored == null;
            if (stored == null)
                return false;
            if (IsNumber(asked) || IsNumber(stored))
                return Num(stored) == Num(asked);
            if (asked is DateTime a && stored is DateTime s)
                return a.Date == s.Date;
            return string.Equals(Convert.ToString(stored).Trim(), Convert.ToString(asked).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        static bool Empty(object v) => v == null || (v is string s && s.Trim().Length == 0) || (IsNumber(v) && !(v is bool) && Num(v) <= 0)
                                       || (v is DateTime d && (d == DateTime.MinValue || d.Year < 1900));

        // ---- conditions ----

        /// <summary>The property equals the value.</summary>
        internal static Cond Eq(string name, object value) => r => Same(V(r, name), value);

        /// <summary>The property equals the value, unless the value is empty (0, -1, null, ""),
        /// which asks for all.</summary>
        internal static Cond Opt(string name, object value) => Empty(value) ? (Cond)(r => true) : Eq(name, value);

        /// <summary>The property is one of the values; an empty or missing list asks for all.</summary>
        internal static Cond In(string name, IEnumerable values)
        {
            var list = values?.Cast<object>().Where(v => v != null).ToList();
            if (list == null || list.Count == 0)
                return r => true;
            return r => { var v = V(r, name); return list.Any(x => Same(v, x)); };
        }

        /// <summary>The date property falls in [begin, end] by day; a missing bound is open.</summary>
        internal static Cond Dates(string name, DateTime? begin, DateTime? end)
        {
            begin = Empty(begin) ? null : begin;
            end = Empty(end) ? null : end;
            if (begin == null && end == null)
                return r => true;
            return r => !Has(r, name) || In(D(r, name), begin, end);
        }

        /// <summary>The row's period [begin property, end property] shares a day with [begin, end].</summary>
        internal static Cond Period(string beginName, string endName, DateTime? begin, DateTime? end)
        {
            begin = Empty(begin) ? null : begin;
            end = Empty(end) ? null : end;
            return r => Overlaps(D(r, beginName), D(r, endName), begin, end);
        }

        /// <summary>The text property holds the text (any case); empty text asks for all.</summary>
        internal static Cond Like(string name, string text) =>
            string.IsNullOrWhiteSpace(text) ? (Cond)(r => true) : r => S(r, name).IndexOf(text.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;

        /// <summary>The row is not passive (Passive false or 0).</summary>
        internal static Cond Active(string name = "Passive") => r => Num(V(r, name)) == 0;

        internal static Cond Not(Cond c) => r => !c(r);

        internal static Cond Where<T>(Func<T, bool> f) => r => f((T)r);

        // ---- rows ----

        List<T> Rows<T>(params Cond[] conds) => All<T>().Where(r => conds.All(c => c(r))).ToList();

        T Row<T>(params Cond[] conds) => All<T>().FirstOrDefault(r => conds.All(c => c(r)));

        bool Any<T>(params Cond[] conds) => All<T>().Any(r => conds.All(c => c(r)));

        decimal Sum<T>(string name, params Cond[] conds) => Rows<T>(conds).Sum(r => N(r, name));

        int Count<T>(params Cond[] conds) => Rows<T>(conds).Count;

        // ---- answers ----

        internal static returnMessage Msg(int errorType, string message, long recId = 0)
        {
            var m = new returnMessage();
            Set(m, "ErrorType", errorType);
            Set(m, "Message", message ?? "");
            Set(m, "RecId", recId);
            return m;
        }

        internal static returnMessage Ok(long recId = 0, string message = "") => Msg(0, message, recId);

        /// <summary>A business rule the user is shown (ErrorType 3).</summary>
        internal static returnMessage Fail(string message, int errorType = 3) => Msg(errorType, message);

        internal static bool IsOk(returnMessage m) => Num(V(m, "ErrorType")) == 0;

        /// <summary>Stores the row and answers with its id.</summary>
        returnMessage Put<T>(T row) where T : class
        {
            if (row == null)
                return Fail("Kayıt yok");
            if (Entity.IsDeleted(row))
                return Del<T>(IdOf(row));
            return Ok(IdOf(Save(row)));
        }

        /// <summary>Stores every row (rows marked deleted are removed) and answers with the last id.</summary>
        returnMessage PutAll<T>(IEnumerable<T> rows) where T : class
        {
            var saved = SaveAll(rows);
            return Ok(saved.Count == 0 ? 0 : IdOf(saved.Last()));
        }

        /// <summary>Removes the row of that id and logs the deletion.</summary>
        returnMessage Del<T>(long id)
        {
            var row = All<T>().FirstOrDefault(r => IdOf(r) == id);
            if (Remove<T>(r => IdOf(r) == id) == 0)
                return Fail("Kayıt bulunamadı", 1);
            LogDeleted(row, id);
            return Ok(id);
        }

        /// <summary>Removes the rows that match.</summary>
        returnMessage DelWhere<T>(params Cond[] conds) => Ok(Remove<T>(r => conds.All(c => c(r))));

        /// <summary>Sets the named properties of the stored rows that match.</summary>
        returnMessage SetWhere<T>(Cond match, params (string name, object value)[] values)
        {
            var changed = Change<T>(r => match(r), r => { foreach (var v in values) Set(r, v.name, v.value); });
            return changed.Count > 0 ? Ok(IdOf(changed.Last())) : Fail("Kayıt bulunamadı", 1);
        }

        static Cond IdIs(long id) => r => IdOf(r) == id;

        static Cond IdIn(IEnumerable<int> ids)
        {
            var set = new HashSet<long>((ids ?? Enumerable.Empty<int>()).Select(i => (long)i));
            return r => set.Contains(IdOf(r));
        }
    }
}
