// BelteTix.Data.GroupCard: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// A group card whose properties, like GolfReservation's, store their values in private fields
    /// through the inherited Set helper.
    /// </summary>
    public class GroupCard : NotifyingRecord, StateObject
    {
        public string Code { get => code_; set => Set(ref code_, value); }
        /// <summary>
        /// GroupRows and each row's GroupCard point at each other, and with Ignore, Json.NET skips
        /// any reference that loops back to an object it is already writing. For example,
        /// serializing a card with two rows writes both rows, but leaves out each row's GroupCard,
        /// which is this card, instead of throwing a loop error.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<GroupRow> GroupRows { get => groupRows_; set => Set(ref groupRows_, value); }
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public string Remark { get => remark_; set => Set(ref remark_, value); }
        public string SchemaName { get => schemaName_; set => Set(ref schemaName_, value); }
        public State State { get => state_; set => Set(ref state_, value); }
    
        private string code_;
        private List<GroupRow> groupRows_;
        private int recId_;
        private string remark_;
        private string schemaName_;
        private State state_;
    }
}
