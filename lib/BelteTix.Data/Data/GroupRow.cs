// BelteTix.Data.GroupRow: record of the program's own data model, as the screens and the Web API use it.
using System;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// One criterion row of a GroupCard, with field, table, operation and logical-operator names
    /// and four value members of different types. Nothing here limits how many of the value members
    /// are set.
    /// </summary>
    public class GroupRow : StateObject
    {
        public DateTime? DateTimeValue { get; set; }
        public decimal? DecimalValue { get; set; }
        public string FieldName { get; set; }
        public string FieldType { get; set; }
        /// <summary>
        /// Ignore stops Json.NET from writing this back-reference when it loops back to a card
        /// already being serialized, while the GroupCardId int is still written.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public GroupCard GroupCard { get; set; }
        /// <summary>
        /// GroupCardId and GroupCard are set independently, so the id and the object can disagree.
        /// </summary>
        public int GroupCardId { get; set; }
        public int? IntValue { get; set; }
        public string LogicalOperator { get; set; }
        public string LongName { get; set; }
        public string Operation { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public string StringValue { get; set; }
        public string TableName { get; set; }
    }
}
