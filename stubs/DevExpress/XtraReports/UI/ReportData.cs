// Part of the DevExpress.XtraReports stand-in: reading rows of a report's data source, field values
// by path ("Customer.Code1"), and evaluating the report expression language that calculated
// fields, expression bindings and summaries use ([Field], 'text', numbers, + - * / %, comparisons,
// And/Or/Not, Iif, Sum/Count/Avg/Min/Max over the rows in scope, ToStr, PadLeft, GetDay, GetMonth,
// GetYear, DateDiffDay, IsNull, Len, Trim, Upper, Lower, Round, Abs, Concat, Now, Today).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    internal sealed class EvalContext
    {
        public object Row;
        public XtraReport Report;
        public IList<object> Scope;
    }

    internal static class ReportData
    {
        /// <summary>The rows of a data source (list, table, data set, binding source), or of member of it.</summary>
        public static IList<object> Rows(object source, string member)
        {
            if (source == null) return new List<object>();
            if (source is BindingSource bs)
                return string.IsNullOrEmpty(member) ? bs.List.Cast<object>().ToList() : Rows(bs.List, member);
            if (source is DataSet ds)
            {
                // Only the part of the member before the first dot names a table, so a relation
                // path such as Table.Relation gives the whole table's rows here, where a
                // DevExpress report bound to such a path reads the related child rows.
                var table = string.IsNullOrEmpty(member) ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[member.Split('.')[0]];
                return table == null ? new List<object>() : table.DefaultView.Cast<object>().ToList();
            }
            if (source is DataTable dt) return dt.DefaultView.Cast<object>().ToList();
            if (source is IListSource ls) return Rows(ls.GetList(), member);
            if (!string.IsNullOrEmpty(member))
            {
                if (source is IEnumerable list && !(source is string))
                {
                    // A member of a list: the member's rows of every item, in order.
                    var first = list.Cast<object>().FirstOrDefault();
                    if (first != null && HasField(first, member))
                        return list.Cast<object>().SelectMany(i => Rows(FieldValue(i, member), null)).ToList();
                    return list.Cast<object>().ToList();
                }
                return Rows(FieldValue(source, member), null);
            }
            if (source is string) return new List<object> { source };
            if (source is IEnumerable e) return e.Cast<object>().ToList();
            if (source is Type) return new List<object>();
            return new List<object> { source };
        }

        static bool HasField(object row, string path) => Property(row, path.Split('.')[0]) != null;

        static PropertyDescriptor Property(object obj, string name)
        {
            if (obj == null) return null;
            return TypeDescriptor.GetProperties(obj).Find(name, true);
        }

        /// <summary>The value at a dotted path of a row ("Customer.Code1", "[Customer].[Code1]"); null where a step is missing.</summary>
        public static object FieldValue(object row, string path)
        {
            if (row == null || string.IsNullOrEmpty(path)) return null;
            object value = row;
            foreach (var part in path.Replace("[", "").Replace("]", "").Split('.'))
            {
                if (value == null || value is DBNull) return null;
                if (value is DataRow dr) value = dr.Table.DefaultView[dr.Table.Rows.IndexOf(dr)];
                var prop = Property(value, part);
                if (prop == null) return null;
                value = prop.GetValue(value);
            }
            return value is DBNull ? null : value;
        }

        /// <summary>A field of the row as the report sees it: parameter, calculated field or data field.</summary>
        public static object Field(EvalContext ctx, string path)
        {
            path = path.Replace("[", "").Replace("]", "");
            var report = ctx.Report;
            if (report != null)
            {
                if (path.StartsWith("Parameters.", StringComparison.OrdinalIgnoreCase))
                    return report.Parameters[path.Substring("Parameters.".Length)]?.Value;
                var calc = report.CalculatedFields.FirstOrDefault(f => f.Name == path || (!string.IsNullOrEmpty(f.DataMember) && f.DataMember + "." + f.Name == path));
                if (calc != null)
                {
                    return string.IsNullOrEmpty(calc.Expression) ? null : Evaluate(calc.Expression, ctx);
                }
            }
            return FieldValue(ctx.Row, path);
        }

        static readonly Dictionary<string, Func<EvalContext, object>> cache = new Dictionary<string, Func<EvalContext, object>>();

        public static object Evaluate(string expression, EvalContext ctx)
        {
            if (!cache.TryGetValue(expression, out var f))
            {
                f = new ExpressionParser(expression).Parse();
                cache[expression] = f;
            }
            return f(ctx);
        }

        /// <summary>Applies a format ("{0:n2}" or "n2") to a value.</summary>
        public static string Format(object value, string format)
        {
            if (value == null) return "";
            if (string.IsNullOrEmpty(format)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            try { return string.Format(CultureInfo.CurrentCulture, format.Contains("{") ? format : "{0:" + format + "}", value); }
            catch (FormatException) { return Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        public static bool IsNumber(object v) => v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float || v is uint || v is ulong || v is ushort || v is sbyte;
        public static decimal ToDecimal(object v) => v == null ? 0m : v is double d ? (decimal)d : v is float f ? (decimal)f : Convert.ToDecimal(v, CultureInfo.InvariantCulture);
    }

    /// <summary>Turns an expression into a function of the row context.</summary>
    internal sealed class ExpressionParser
    {
        readonly string text;
        int pos;

        public ExpressionParser(string text) { this.text = text ?? ""; }

        public Func<EvalContext, object> Parse()
        {
            var f = ParseOr();
            Skip();
            if (pos < text.Length) throw new FormatException("Unexpected '" + text.Substring(pos) + "' in expression " + text);
            return f;
        }

        void Skip() { while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++; }

        bool Accept(string token, bool word = false)
        {
            Skip();
            if (string.Compare(text, pos, token, 0, token.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            if (word && pos + token.Length < text.Length && char.IsLetterOrDigit(text[pos + token.Length])) return false;
            pos += token.Length;
            return true;
        }

        Func<EvalContext, object> ParseOr()
        {
            var left = ParseAnd();
            while (Accept("||") || Accept("Or", true)) { var l = left; var r = ParseAnd(); left = c => Truth(l(c)) || Truth(r(c)); }
            return left;
        }

        Func<EvalContext, object> ParseAnd()
        {
            var left = ParseNot();
            while (Accept("&&") || Accept("And", true)) { var l = left; var r = ParseNot(); left = c => Truth(l(c)) && Truth(r(c)); }
            return left;
        }

        Func<EvalContext, object> ParseNot()
        {
            if (Accept("Not", true) || (Peek('!') && !PeekAt(1, '=') && Accept("!"))) { var e = ParseNot(); return c => !Truth(e(c)); }
            return ParseCompare();
        }

        bool Peek(char ch) { Skip(); return pos < text.Length && text[pos] == ch; }
        bool PeekAt(int offset, char ch) => pos + offset < text.Length && text[pos + offset] == ch;

        Func<EvalContext, object> ParseCompare()
        {
            var left = ParseAdd();
            foreach (var op in new[] { "==", "!=", "<>", "<=", ">=", "=", "<", ">" })
            {
                if (!Accept(op)) continue;
                var l = left; var r = ParseAdd(); var o = op;
                return c => Compare(o, l(c), r(c));
            }
            return left;
        }

        Func<EvalContext, object> ParseAdd()
        {
            var left = ParseMul();
            while (true)
            {
                if (Accept("+")) { var l = left; var r = ParseMul(); left = c => Arith('+', l(c), r(c)); }
                else if (Accept("-")) { var l = left; var r = ParseMul(); left = c => Arith('-', l(c), r(c)); }
                else return left;
            }
        }

        Func<EvalContext, object> ParseMul()
        {
            var left = ParseUnary();
            while (true)
            {
                char op = Accept("*") ? '*' : Accept("/") ? '/' : Accept("%") ? '%' : '\0';
                if (op == '\0') return left;
                var l = left; var r = ParseUnary();
                left = c => Arith(op, l(c), r(c));
            }
        }

        Func<EvalContext, object> ParseUnary()
        {
            // Negation always gives a decimal here (-5 gives -5m), where the DevExpress expression
            // language keeps the operand's own type, such as int for an int.
            if (Accept("-")) { var e = ParseUnary(); return c => Arith('-', 0m, e(c)); }
            if (Accept("+")) return ParseUnary();
            return ParsePrimary();
        }

        Func<EvalContext, object> ParsePrimary()
        {
            Skip();
            if (pos >= text.Length) throw new FormatException("Unexpected end of expression " + text);
            char ch = text[pos];
            if (ch == '(') { pos++; var e = ParseOr(); if (!Accept(")")) throw new FormatException("Missing ) in " + text); return e; }
            if (ch == '\'')
            {
                var sb = new StringBuilder();
                pos++;
                while (pos < text.Length)
                {
                    if (text[pos] == '\'') { if (PeekAt(1, '\'')) { sb.Append('\''); pos += 2; continue; } pos++; break; }
                    sb.Append(text[pos++]);
                }
                var s = sb.ToString();
                return c => s;
            }
            if (ch == '#')
            {
                int end = text.IndexOf('#', pos + 1);
                var d = DateTime.Parse(text.Substring(pos + 1, end - pos - 1), CultureInfo.InvariantCulture);
                pos = end + 1;
                return c => d;
            }
            if (ch == '[')
            {
                var sb = new StringBuilder();
                while (Peek('['))
                {
                    int end = text.IndexOf(']', pos);
                    if (sb.Length > 0) sb.Append('.');
                    sb.Append(text.Substring(pos + 1, end - pos - 1));
                    pos = end + 1;
                    if (Peek('.') && PeekAt(1, '[')) pos++;
                    else break;
                }
                var path = sb.ToString();
                return c => ReportData.Field(c, path);
            }
            if (ch == '?')
            {
                pos++;
                var name = Word();
                return c => c.Report?.Parameters[name]?.Value;
            }
            if (char.IsDigit(ch) || ch == '.')
            {
                int start = pos;
                while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.')) pos++;
                var number = text.Substring(start, pos - start);
                if (pos < text.Length && "mMdDfFlL".IndexOf(text[pos]) >= 0) pos++;
                // A suffix letter is skipped and never changes the type: any literal with a point
                // becomes a decimal and any other an int, so 2L stays an int and 1.5f is a
                // decimal. In DevExpress an unsuffixed 1.5 is a double, 1.5m a decimal and 1.5f a
                // single.
                object value = number.Contains('.') ? (object)decimal.Parse(number, CultureInfo.InvariantCulture) : int.Parse(number, CultureInfo.InvariantCulture);
                return c => value;
            }
            if (char.IsLetter(ch) || ch == '_')
            {
                var name = Word();
                if (name.Equals("True", StringComparison.OrdinalIgnoreCase)) return c => true;
                if (name.Equals("False", StringComparison.OrdinalIgnoreCase)) return c => false;
                if (name.Equals("null", StringComparison.OrdinalIgnoreCase)) return c => null;
                var args = new List<Func<EvalContext, object>>();
                if (Accept("("))
                {
                    if (!Accept(")"))
                    {
                        do args.Add(ParseOr()); while (Accept(","));
                        if (!Accept(")")) throw new FormatException("Missing ) in " + text);
                    }
                    return Function(name, args);
                }
                return c => ReportData.Field(c, name);
            }
            throw new FormatException("Unexpected '" + ch + "' in expression " + text);
        }

        string Word()
        {
            int start = pos;
            while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_' || text[pos] == '.')) pos++;
            return text.Substring(start, pos - start);
        }

        static Func<EvalContext, object> Function(string name, List<Func<EvalContext, object>> a)
        {
            switch (name.ToLowerInvariant())
            {
                case "iif":
                    return c =>
                    {
                        for (int i = 0; i + 1 < a.Count; i += 2) if (Truth(a[i](c))) return a[i + 1](c);
                        return a.Count % 2 == 1 ? a[a.Count - 1](c) : null;
                    };
                case "isnull": return c => a.Count == 1 ? (object)(a[0](c) == null) : a[0](c) ?? a[1](c);
                case "isnullorempty": return c => string.IsNullOrEmpty(Convert.ToString(a[0](c)));
                case "tostr": return c => Convert.ToString(a[0](c), CultureInfo.CurrentCulture);
                case "len": return c => Convert.ToString(a[0](c)).Length;
                case "trim": return c => Convert.ToString(a[0](c)).Trim();
                case "upper": return c => Convert.ToString(a[0](c)).ToUpper();
                case "lower": return c => Convert.ToString(a[0](c)).ToLower();
                case "concat": return c => string.Concat(a.Select(x => Convert.ToString(x(c))));
                case "padleft":
                    return c => Convert.ToString(a[0](c)).PadLeft(Convert.ToInt32(a[1](c)), a.Count > 2 ? Convert.ToString(a[2](c)).FirstOrDefault() : ' ');
                case "padright":
                    return c => Convert.ToString(a[0](c)).PadRight(Convert.ToInt32(a[1](c)), a.Count > 2 ? Convert.ToString(a[2](c)).FirstOrDefault() : ' ');
                case "substring":
                    return c => { var s = Convert.ToString(a[0](c)); int st = Convert.ToInt32(a[1](c)); return a.Count > 2 ? s.Substring(st, Math.Min(Convert.ToInt32(a[2](c)), s.Length - st)) : s.Substring(st); };
                case "getday": return c => a[0](c) is DateTime d ? (object)d.Day : null;
                case "getmonth": return c => a[0](c) is DateTime d ? (object)d.Month : null;
                case "getyear": return c => a[0](c) is DateTime d ? (object)d.Year : null;
                case "getdate": return c => a[0](c) is DateTime d ? (object)d.Date : null;
                case "datediffday":
                    return c => a[0](c) is DateTime d1 && a[1](c) is DateTime d2 ? (object)(int)(d2.Date - d1.Date).TotalDays : null;
                case "adddays": return c => a[0](c) is DateTime d ? (object)d.AddDays(Convert.ToDouble(a[1](c))) : null;
                case "now": return c => DateTime.Now;
                case "today": return c => DateTime.Today;
                case "round":
                    return c => { var v = a[0](c); return v == null ? null : (object)Math.Round(ReportData.ToDecimal(v), a.Count > 1 ? Convert.ToInt32(a[1](c)) : 0, MidpointRounding.AwayFromZero); };
                case "abs": return c => { var v = a[0](c); return v == null ? null : (object)Math.Abs(ReportData.ToDecimal(v)); };
                case "toint": return c => Convert.ToInt32(a[0](c));
                case "todecimal": return c => ReportData.ToDecimal(a[0](c));
                case "todouble": return c => Convert.ToDouble(a[0](c));
                case "contains": return c => Convert.ToString(a[0](c)).Contains(Convert.ToString(a[1](c)));
                case "startswith": return c => Convert.ToString(a[0](c)).StartsWith(Convert.ToString(a[1](c)));
                case "endswith": return c => Convert.ToString(a[0](c)).EndsWith(Convert.ToString(a[1](c)));
                case "formatstring": return c => ReportData.Format(a.Count > 1 ? a[1](c) : null, Convert.ToString(a[0](c)));
                case "sum": case "sumsum": return c => Aggregate(c, a, v => v.Count == 0 ? 0m : v.Sum(ReportData.ToDecimal));
                case "count": case "sumcount": return c => a.Count == 0 ? (c.Scope?.Count ?? 1) : Values(c, a).Count;
                case "avg": case "sumavg": return c => Aggregate(c, a, v => v.Count == 0 ? (object)null : v.Average(ReportData.ToDecimal));
                case "min": case "summin": return c => Aggregate(c, a, v => v.Count == 0 ? null : v.OrderBy(x => x, Comparer).First());
                case "max": case "summax": return c => Aggregate(c, a, v => v.Count == 0 ? null : v.OrderBy(x => x, Comparer).Last());
                default: throw new FormatException("Unknown function " + name);
            }
        }

        static readonly IComparer<object> Comparer = Comparer<object>.Create(CompareValues);

        /// <summary>The argument's non-null values over the rows in scope (the current row alone when there is no scope).</summary>
        static List<object> Values(EvalContext c, List<Func<EvalContext, object>> a)
        {
            var rows = c.Scope ?? new List<object> { c.Row };
            var values = new List<object>();
            foreach (var row in rows)
            {
                var v = a[0](new EvalContext { Row = row, Report = c.Report });
                if (v != null) values.Add(v);
            }
            return values;
        }

        static object Aggregate(EvalContext c, List<Func<EvalContext, object>> a, Func<List<object>, object> f) => f(Values(c, a));

        internal static bool Truth(object v) => v is bool b ? b : v != null && !(v is string s && s.Length == 0) && !(ReportData.IsNumber(v) && ReportData.ToDecimal(v) == 0);

        internal static int CompareValues(object x, object y)
        {
            if (x == null || y == null) return x == null ? (y == null ? 0 : -1) : 1;
            if (ReportData.IsNumber(x) && ReportData.IsNumber(y)) return ReportData.ToDecimal(x).CompareTo(ReportData.ToDecimal(y));
            if (x is bool bx && ReportData.IsNumber(y)) return (bx ? 1m : 0m).CompareTo(ReportData.ToDecimal(y));
            if (y is bool by && ReportData.IsNumber(x)) return ReportData.ToDecimal(x).CompareTo(by ? 1m : 0m);
            if (x is Enum && ReportData.IsNumber(y)) return Convert.ToDecimal(x).CompareTo(ReportData.ToDecimal(y));
            if (x.GetType() == y.GetType() && x is IComparable cx) return cx.CompareTo(y);
            return string.Compare(Convert.ToString(x, CultureInfo.InvariantCulture), Convert.ToString(y, CultureInfo.InvariantCulture), StringComparison.Ordinal);
        }

        static object Compare(string op, object x, object y)
        {
            int r = CompareValues(x, y);
            switch (op)
            {
                case "=": case "==": return r == 0;
                case "!=": case "<>": return r != 0;
                case "<": return r < 0;
                case ">": return r > 0;
                case "<=": return r <= 0;
                default: return r >= 0;
            }
        }

        static object Arith(char op, object x, object y)
        {
            if (op == '+' && (x is string || y is string)) return Convert.ToString(x) + Convert.ToString(y);
            if (x == null || y == null) return null;
            if (x is DateTime dx && y is DateTime dy && op == '-') return dx - dy;
            if (x is DateTime d && ReportData.IsNumber(y)) return op == '+' ? d.AddDays(Convert.ToDouble(y)) : d.AddDays(-Convert.ToDouble(y));
            // Each numeric result of +, -, * and / is a decimal here (2 + 3 gives 5m), where
            // DevExpress keeps a type that fits the operands, such as int for two ints.
            decimal a = ReportData.ToDecimal(x is bool bx ? (bx ? 1 : 0) : x), b = ReportData.ToDecimal(y is bool by ? (by ? 1 : 0) : y);
            switch (op)
            {
                case '+': return a + b;
                case '-': return a - b;
                case '*': return a * b;
                case '/': return b == 0 ? (object)null : a / b;
                default: return b == 0 ? (object)null : a % b;
            }
        }
    }
}
