// Stand-in for the criteria/expression language of the DevExpress grid and pivot grid: evaluates
// the unbound-column expressions and filter strings the screens set ("[A] + [B]", "Iif(...)",
// "[Passive] is null Or [Passive] = false", ...) against one row. Internal helper, own code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.XtraGrid
{
    /// <summary>Parses an expression once and evaluates it for any row through a field getter.</summary>
    internal sealed class GridExpression
    {
        readonly List<string> tokens = new List<string>();
        int pos;
        readonly Node root;

        GridExpression(string text)
        {
            Tokenize(text ?? "");
            root = tokens.Count == 0 ? null : ParseOr();
            if (pos < tokens.Count) throw new FormatException("Unexpected '" + tokens[pos] + "' in expression: " + text);
        }

        static readonly Dictionary<string, GridExpression> cache = new Dictionary<string, GridExpression>();

        public static GridExpression Parse(string text)
        {
            text = text ?? "";
            lock (cache)
            {
                if (!cache.TryGetValue(text, out var e)) cache[text] = e = new GridExpression(text);
                return e;
            }
        }

        public bool IsEmpty => root == null;

        public object Evaluate(Func<string, object> field) => root == null ? null : root.Eval(field);

        public bool Fit(Func<string, object> field)
        {
            if (root == null) return true;
            var v = root.Eval(field);
            return v is bool b ? b : v != null && ToDecimal(v) != 0m;
        }

        // ---- tokenizer ----
        void Tokenize(string s)
        {
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '[')
                {
                    int j = s.IndexOf(']', i);
                    if (j < 0) j = s.Length;
                    tokens.Add("[" + s.Substring(i + 1, Math.Max(0, j - i - 1)).Trim());
                    i = j + 1; continue;
                }
                if (c == '\'')
                {
                    var sb = new StringBuilder(); i++;
                    while (i < s.Length)
                    {
                        if (s[i] == '\'' && i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                        if (s[i] == '\'') { i++; break; }
                        sb.Append(s[i++]);
                    }
                    tokens.Add("'" + sb); continue;
                }
                if (c == '#')
                {
                    int j = s.IndexOf('#', i + 1);
                    if (j < 0) j = s.Length;
                    tokens.Add("#" + s.Substring(i + 1, Math.Max(0, j - i - 1)));
                    i = j + 1; continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    int j = i;
                    while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                    while (j < s.Length && char.IsLetter(s[j])) j++; // suffixes such as 1m, 2.5d
                    tokens.Add("0" + s.Substring(i, j - i)); i = j; continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '?')
                {
                    int j = i;
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '.' || s[j] == '?')) j++;
                    tokens.Add("a" + s.Substring(i, j - i)); i = j; continue;
                }
                string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                if (two == "<>" || two == "<=" || two == ">=" || two == "==" || two == "!=" || two == "&&" || two == "||")
                { tokens.Add("o" + two); i += 2; continue; }
                tokens.Add("o" + c); i++;
            }
        }

        string Peek => pos < tokens.Count ? tokens[pos] : null;
        bool IsWord(string w) => Peek != null && Peek[0] == 'a' && string.Equals(Peek.Substring(1), w, StringComparison.OrdinalIgnoreCase);
        bool IsOp(string o) => Peek != null && Peek[0] == 'o' && Peek.Substring(1) == o;
        void Expect(string o) { if (!IsOp(o)) throw new FormatException("Expected '" + o + "'"); pos++; }

        // ---- parser ----
        Node ParseOr()
        {
            var l = ParseAnd();
            while (IsWord("or") || IsOp("||")) { pos++; var r = ParseAnd(); var a = l; l = new Fn(f => Truth(a.Eval(f)) || Truth(r.Eval(f))); }
            return l;
        }

        Node ParseAnd()
        {
            var l = ParseNot();
            while (IsWord("and") || IsOp("&&")) { pos++; var r = ParseNot(); var a = l; l = new Fn(f => Truth(a.Eval(f)) && Truth(r.Eval(f))); }
            return l;
        }

        Node ParseNot()
        {
            if (IsWord("not") || IsOp("!")) { pos++; var n = ParseNot(); return new Fn(f => !Truth(n.Eval(f))); }
            return ParseCompare();
        }

        Node ParseCompare()
        {
            var l = ParseAdd();
            while (true)
            {
                if (IsWord("is"))
                {
                    pos++;
                    bool neg = false;
                    if (IsWord("not")) { neg = true; pos++; }
                    if (!IsWord("null")) throw new FormatException("Expected null");
                    pos++;
                    var a = l;
                    l = new Fn(f => IsNull(a.Eval(f)) != neg);
                    continue;
                }
                bool notIn = false;
                if (IsWord("not") && pos + 1 < tokens.Count && (tokens[pos + 1].Equals("ain", StringComparison.OrdinalIgnoreCase) || tokens[pos + 1].Equals("abetween", StringComparison.OrdinalIgnoreCase) || tokens[pos + 1].Equals("alike", StringComparison.OrdinalIgnoreCase)))
                { notIn = true; pos++; }
                if (IsWord("in"))
                {
                    pos++; Expect("(");
                    var items = new List<Node>();
                    while (!IsOp(")")) { items.Add(ParseOr()); if (IsOp(",")) pos++; }
                    pos++;
                    var a = l; bool neg = notIn;
                    l = new Fn(f => { var v = a.Eval(f); bool any = false; foreach (var it in items) if (Compare(v, it.Eval(f)) == 0) { any = true; break; } return any != neg; });
                    continue;
                }
                if (IsWord("between"))
                {
                    pos++; Expect("(");
                    var lo = ParseOr(); Expect(","); var hi = ParseOr(); Expect(")");
                    var a = l; bool neg = notIn;
                    l = new Fn(f => { var v = a.Eval(f); return (Compare(v, lo.Eval(f)) >= 0 && Compare(v, hi.Eval(f)) <= 0) != neg; });
                    continue;
                }
                if (IsWord("like"))
                {
                    pos++; var r = ParseAdd(); var a = l; bool neg = notIn;
                    l = new Fn(f => Like(Convert.ToString(a.Eval(f), CultureInfo.InvariantCulture), Convert.ToString(r.Eval(f), CultureInfo.InvariantCulture)) != neg);
                    continue;
                }
                string op = Peek != null && Peek[0] == 'o' ? Peek.Substring(1) : null;
                if (op == "=" || op == "==" || op == "<>" || op == "!=" || op == "<" || op == ">" || op == "<=" || op == ">=")
                {
                    pos++;
                    var r = ParseAdd(); var a = l;
                    l = new Fn(f =>
                    {
                        var x = a.Eval(f); var y = r.Eval(f);
                        if (op == "=" || op == "==") return !IsNull(x) && !IsNull(y) && Compare(x, y) == 0;
                        if (op == "<>" || op == "!=") return IsNull(x) != IsNull(y) || (!IsNull(x) && Compare(x, y) != 0);
                        if (IsNull(x) || IsNull(y)) return false;
                        int c = Compare(x, y);
                        return op == "<" ? c < 0 : op == ">" ? c > 0 : op == "<=" ? c <= 0 : c >= 0;
                    });
                    continue;
                }
                return l;
            }
        }

        Node ParseAdd()
        {
            var l = ParseMul();
            while (IsOp("+") || IsOp("-"))
            {
                bool plus = IsOp("+"); pos++;
                var r = ParseMul(); var a = l;
                l = new Fn(f => Arith(a.Eval(f), r.Eval(f), plus ? '+' : '-'));
            }
            return l;
        }

        Node ParseMul()
        {
            var l = ParseUnary();
            while (IsOp("*") || IsOp("/") || IsOp("%"))
            {
                char op = Peek[1]; pos++;
                var r = ParseUnary(); var a = l;
                l = new Fn(f => Arith(a.Eval(f), r.Eval(f), op));
            }
            return l;
        }

        Node ParseUnary()
        {
            if (IsOp("-")) { pos++; var n = ParseUnary(); return new Fn(f => { var v = n.Eval(f); return IsNull(v) ? null : (object)(-ToDecimal(v)); }); }
            if (IsOp("+")) { pos++; return ParseUnary(); }
            return ParsePrimary();
        }

        Node ParsePrimary()
        {
            var t = Peek ?? throw new FormatException("Unexpected end of expression");
            pos++;
            switch (t[0])
            {
                case '[': { var name = t.Substring(1); return new Fn(f => f(name)); }
                case '\'': { var s = t.Substring(1); return new Fn(f => s); }
                case '#': { var d = DateTime.Parse(t.Substring(1), CultureInfo.InvariantCulture); return new Fn(f => d); }
                case '0':
                    {
                        // The type suffix is cut off here and only a decimal point picks the type,
                        // so 2.5f and 2.5d both give a decimal and 7m gives a long; DevExpress
                        // instead types a literal by its suffix, with m marking a decimal and f a
                        // single.
                        var num = t.Substring(1).TrimEnd('m', 'M', 'd', 'D', 'f', 'F', 'L', 'l');
                        object v = num.Contains(".") ? (object)decimal.Parse(num, CultureInfo.InvariantCulture) : long.Parse(num, CultureInfo.InvariantCulture);
                        return new Fn(f => v);
                    }
                case 'o':
                    if (t == "o(") { var n = ParseOr(); Expect(")"); return n; }
                    if (t == "o?") { return new Fn(f => null); }
                    throw new FormatException("Unexpected '" + t.Substring(1) + "'");
            }
            var word = t.Substring(1);
            if (word.Equals("true", StringComparison.OrdinalIgnoreCase)) return new Fn(f => true);
            if (word.Equals("false", StringComparison.OrdinalIgnoreCase)) return new Fn(f => false);
            if (word.Equals("null", StringComparison.OrdinalIgnoreCase)) return new Fn(f => null);
            if (IsOp("("))
            {
                pos++;
                var args = new List<Node>();
                while (!IsOp(")")) { args.Add(ParseOr()); if (IsOp(",")) pos++; else if (!IsOp(")")) throw new FormatException("Expected ','"); }
                pos++;
                return Function(word, args);
            }
            return new Fn(f => f(word)); // a bare field name: Amount <> 0
        }

        static Node Function(string name, List<Node> a)
        {
            object A(Func<string, object> f, int i) => i < a.Count ? a[i].Eval(f) : null;
            switch (name.ToLowerInvariant())
            {
                case "iif":
                    return new Fn(f =>
                    {
                        for (int i = 0; i + 1 < a.Count; i += 2) if (Truth(a[i].Eval(f))) return a[i + 1].Eval(f);
                        return a.Count % 2 == 1 ? a[a.Count - 1].Eval(f) : null;
                    });
                case "isnull":
                    return a.Count == 1 ? new Fn(f => IsNull(A(f, 0))) : new Fn(f => { var v = A(f, 0); return IsNull(v) ? A(f, 1) : v; });
                case "isnullorempty": return new Fn(f => string.IsNullOrEmpty(Str(A(f, 0))));
                case "tostr": return new Fn(f => Str(A(f, 0)));
                case "toint": return new Fn(f => IsNull(A(f, 0)) ? null : (object)Convert.ToInt32(ToDecimal(A(f, 0))));
                case "tolong": return new Fn(f => IsNull(A(f, 0)) ? null : (object)Convert.ToInt64(ToDecimal(A(f, 0))));
                case "todecimal": case "todouble": case "tofloat": return new Fn(f => IsNull(A(f, 0)) ? null : (object)ToDecimal(A(f, 0)));
                case "len": return new Fn(f => Str(A(f, 0)).Length);
                case "upper": return new Fn(f => Str(A(f, 0)).ToUpper());
                case "lower": return new Fn(f => Str(A(f, 0)).ToLower());
                case "trim": return new Fn(f => Str(A(f, 0)).Trim());
                case "concat": return new Fn(f => { var sb = new StringBuilder(); for (int i = 0; i < a.Count; i++) sb.Append(Str(A(f, i))); return sb.ToString(); });
                case "padleft": return new Fn(f => Str(A(f, 0)).PadLeft((int)ToDecimal(A(f, 1)), a.Count > 2 ? Str(A(f, 2)).PadRight(1)[0] : ' '));
                case "padright": return new Fn(f => Str(A(f, 0)).PadRight((int)ToDecimal(A(f, 1)), a.Count > 2 ? Str(A(f, 2)).PadRight(1)[0] : ' '));
                case "substring": return new Fn(f => { var s = Str(A(f, 0)); int st = Math.Min(s.Length, (int)ToDecimal(A(f, 1))); return a.Count > 2 ? s.Substring(st, Math.Min(s.Length - st, (int)ToDecimal(A(f, 2)))) : s.Substring(st); });
                case "contains": return new Fn(f => Str(A(f, 0)).IndexOf(Str(A(f, 1)), StringComparison.OrdinalIgnoreCase) >= 0);
                case "startswith": return new Fn(f => Str(A(f, 0)).StartsWith(Str(A(f, 1)), StringComparison.OrdinalIgnoreCase));
                case "endswith": return new Fn(f => Str(A(f, 0)).EndsWith(Str(A(f, 1)), StringComparison.OrdinalIgnoreCase));
                case "abs": return new Fn(f => IsNull(A(f, 0)) ? null : (object)Math.Abs(ToDecimal(A(f, 0))));
                case "round": return new Fn(f => IsNull(A(f, 0)) ? null : (object)Math.Round(ToDecimal(A(f, 0)), a.Count > 1 ? (int)ToDecimal(A(f, 1)) : 0));
                case "getday": return new Fn(f => Date(A(f, 0))?.Day);
                case "getmonth": return new Fn(f => Date(A(f, 0))?.Month);
                case "getyear": return new Fn(f => Date(A(f, 0))?.Year);
                case "getdate": return new Fn(f => Date(A(f, 0))?.Date);
                case "getdayofweek": return new Fn(f => Date(A(f, 0)) is DateTime d ? (object)(int)d.DayOfWeek : null);
                case "now": return new Fn(f => DateTime.Now);
                case "today": return new Fn(f => DateTime.Today);
                case "adddays": return new Fn(f => Date(A(f, 0))?.AddDays((double)ToDecimal(A(f, 1))));
                case "datediffday": return new Fn(f => Date(A(f, 0)) is DateTime x && Date(A(f, 1)) is DateTime y ? (object)(int)(y.Date - x.Date).TotalDays : null);
                case "datediffmonth": return new Fn(f => Date(A(f, 0)) is DateTime x && Date(A(f, 1)) is DateTime y ? (object)((y.Year - x.Year) * 12 + y.Month - x.Month) : null);
                case "datediffyear": return new Fn(f => Date(A(f, 0)) is DateTime x && Date(A(f, 1)) is DateTime y ? (object)(y.Year - x.Year) : null);
                case "isoutlookintervaltoday": return new Fn(f => Date(A(f, 0))?.Date == DateTime.Today);
                case "max": return new Fn(f => Compare(A(f, 0), A(f, 1)) >= 0 ? A(f, 0) : A(f, 1));
                case "min": return new Fn(f => Compare(A(f, 0), A(f, 1)) <= 0 ? A(f, 0) : A(f, 1));
            }
            throw new FormatException("Unknown function " + name);
        }

        // ---- values ----
        internal static bool IsNull(object v) => v == null || v is DBNull;
        static bool Truth(object v) => v is bool b ? b : !IsNull(v) && (v is string s ? s.Equals("true", StringComparison.OrdinalIgnoreCase) : IsNumber(v) && ToDecimal(v) != 0m);
        static string Str(object v) => IsNull(v) ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
        static DateTime? Date(object v) => v is DateTime d ? d : v is DateTimeOffset o ? o.DateTime : IsNull(v) ? (DateTime?)null : DateTime.TryParse(Str(v), out var p) ? p : (DateTime?)null;

        internal static bool IsNumber(object v) =>
            v is int || v is long || v is decimal || v is double || v is float || v is short || v is byte || v is sbyte || v is uint || v is ulong || v is ushort || v is Enum;

        internal static decimal ToDecimal(object v)
        {
            if (IsNull(v)) return 0m;
            if (v is bool b) return b ? 1m : 0m;
            if (v is Enum) return Convert.ToDecimal(Convert.ToInt64(v));
            if (v is double d) return double.IsNaN(d) || double.IsInfinity(d) ? 0m : (decimal)d;
            if (v is float fl) return float.IsNaN(fl) || float.IsInfinity(fl) ? 0m : (decimal)fl;
            if (v is string s) return decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out var x) ? x : decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out x) ? x : 0m;
            try { return Convert.ToDecimal(v, CultureInfo.InvariantCulture); } catch { return 0m; }
        }

        static object Arith(object x, object y, char op)
        {
            if (op == '+' && (x is string || y is string)) return Str(x) + Str(y);
            if (IsNull(x) || IsNull(y)) return null;
            if (op == '-' && x is DateTime dx && y is DateTime dy) return dx - dy;
            if (op == '+' && x is DateTime d1 && y is TimeSpan t1) return d1 + t1;
            // Every arithmetic result in this stub is a decimal, so two int fields multiplied give
            // a decimal, unlike the DevExpress evaluator, which promotes the operands to a common
            // numeric type as C# does.
            decimal a = ToDecimal(x), b = ToDecimal(y);
            switch (op)
            {
                case '+': return a + b;
                case '-': return a - b;
                case '*': return a * b;
                case '/': return b == 0m ? (object)null : a / b;
                default: return b == 0m ? (object)null : a % b;
            }
        }

        /// <summary>Orders two values of possibly different kinds: numbers (and booleans, enums) by value,
        /// dates by date, otherwise by text.</summary>
        internal static int Compare(object x, object y)
        {
            if (IsNull(x)) return IsNull(y) ? 0 : -1;
            if (IsNull(y)) return 1;
            if (x is bool bx && y is string sy && bool.TryParse(sy.Trim(), out var by)) return bx.CompareTo(by);
            if (y is bool by2 && x is string sx && bool.TryParse(sx.Trim(), out var bx2)) return bx2.CompareTo(by2);
            if ((IsNumber(x) || x is bool) && (IsNumber(y) || y is bool)) return ToDecimal(x).CompareTo(ToDecimal(y));
            if ((IsNumber(x) || x is bool) && y is string ys && decimal.TryParse(ys, NumberStyles.Any, CultureInfo.InvariantCulture, out var yn)) return ToDecimal(x).CompareTo(yn);
            if ((IsNumber(y) || y is bool) && x is string xs && decimal.TryParse(xs, NumberStyles.Any, CultureInfo.InvariantCulture, out var xn)) return xn.CompareTo(ToDecimal(y));
            if (x is DateTime || y is DateTime)
            {
                var a = Date(x); var b = Date(y);
                if (a.HasValue && b.HasValue) return a.Value.CompareTo(b.Value);
            }
            if (x.GetType() == y.GetType() && x is IComparable c) return c.CompareTo(y);
            return string.Compare(Str(x), Str(y), StringComparison.CurrentCultureIgnoreCase);
        }

        static bool Like(string s, string pattern)
        {
            var rx = "^" + System.Text.RegularExpressions.Regex.Escape(pattern ?? "").Replace("%", ".*").Replace("_", ".") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(s ?? "", rx, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
        }

        abstract class Node { public abstract object Eval(Func<string, object> field); }
        sealed class Fn : Node
        {
            readonly Func<Func<string, object>, object> f;
            public Fn(Func<Func<string, object>, object> f) { this.f = f; }
            public override object Eval(Func<string, object> field) => f(field);
        }
    }
}
