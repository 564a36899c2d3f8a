using System.Globalization;
using System.Linq;

namespace BelteTix
{
    /// <summary>Text helpers the screens call on names.</summary>
    public static class TextExtensions
    {
        static readonly CultureInfo Turkish = new CultureInfo("tr-TR");

        /// <summary>The name as a city or hotel name is written: its words, single-spaced, each with a capital first
        /// letter (Turkish casing), so two spellings of one name compare equal.</summary>
        public static string TowordsCity(this string text)
        {
            var words = (text ?? "").Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
            return string.Join(" ", words.Select(w => Turkish.TextInfo.ToTitleCase(w.ToLower(Turkish))));
        }
    }
}
