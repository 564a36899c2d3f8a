// Stand-in for Renlator.Library.Extensions.Extensions (the maker's library): turning id lists
// into separated text and back, and editor values into flags.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Renlator.Library.Extensions
{
    public static class Extensions
    {
        /// <summary>"3, 5,8" with ',' gives 3, 5, 8; empty parts are skipped.</summary>
        public static List<int> StringToList(this string text, char separator = ',') => text.StringToList<int>(separator);

        /// <summary>The age in whole years on this day of someone born on birthDate.</summary>
        public static short AgeCalc(this DateTime onDate, DateTime birthDate)
        {
            int age = onDate.Year - birthDate.Year;
            if (birthDate.Date > onDate.AddYears(-age).Date) age--;
            return (short)Math.Max(age, 0);
        }

        /// <summary>The separated parts of the text (',' unless given) as values of T; empty parts are skipped.</summary>
        public static List<T> StringToList<T>(this string text, char separator = ',')
        {
            if (string.IsNullOrWhiteSpace(text))
                return new List<T>();
            return text.Split(separator)
                .Select(part => part.Trim())
                .Where(part => part.Length > 0)
                .Select(part => (T)Convert.ChangeType(part, typeof(T), System.Globalization.CultureInfo.InvariantCulture))
                .ToList();
        }

        /// <summary>An editor's value as a flag: null (or DBNull) is false, else bool / "true" / a non-zero number.</summary>
        public static bool ToBoolean(this object value)
        {
            if (value == null || value is DBNull)
                return false;
            if (value is string text)
                return bool.TryParse(text.Trim(), out bool flag) ? flag : double.TryParse(text, out double number) && number != 0;
            return Convert.ToBoolean(value);
        }

        /// <summary>The items joined by the separator, each in single quotes when quoted is true ('a','b').</summary>
        public static string ListToString<T>(this IEnumerable<T> list, char separator, bool quoted = false)
        {
            if (list == null)
                return "";
            return string.Join(separator.ToString(), list.Select(item => quoted ? "'" + item + "'" : Convert.ToString(item)));
        }
    }
}
