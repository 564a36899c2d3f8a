// BelteTix.Data.DefinitionMatch: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class DefinitionMatch
    {
        public bool MatchedAlready { get; set; }
        public int MatchingId { get; set; }
        public int MatchingParentId { get; set; }
        public int MatchType { get; set; }
        public bool Modified { get; set; }
        public int RecId { get; set; }
        public int SourceId { get; set; }
        public string SourceText { get; set; }
    }
}
