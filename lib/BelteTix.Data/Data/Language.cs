// BelteTix.Data.Language: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class Language
    {
        public int RecId { get; set; }
        public string Code { get; set; }
        public string LanguageCode { get; set; }
        public string Name { get; set; }
        public int Authority { get; set; }
    }
}
