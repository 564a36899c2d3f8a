// Stand-in for Sedna.Library.Extensions.StringsExtensions (the maker's library): text checks.
using System.Collections.Generic;
using System.Linq;

namespace Sedna.Library.Extensions
{
    public static class StringsExtensions
    {
        /// <summary>True for null or "".</summary>
        public static bool IsnullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        /// <summary>"3, 5,8" with ',' gives 3, 5, 8; empty parts are skipped.</summary>
        public static List<int> StringToList(this string text, char separator)
            => string.IsNullOrWhiteSpace(text) ? new List<int>() : text.Split(separator).Select(part => part.Trim()).Where(part => part.Length > 0).Select(int.Parse).ToList();
    }
}
