// Stand-in for Sedna.Library.Extensions.StringsExtensions (the maker's library): text checks.
namespace Sedna.Library.Extensions
{
    public static class StringsExtensions
    {
        /// <summary>True for null or "".</summary>
        public static bool IsnullOrEmpty(this string value) => string.IsNullOrEmpty(value);
    }
}
