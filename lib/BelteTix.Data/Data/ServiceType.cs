// BelteTix.Data.ServiceType: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ServiceType : StateObject
    {
        /// <summary>Service type code of a hotel reservation in invoice control rows.</summary>
        public const byte Rezervasyon = 1;
        public string Code { get; set; }
        /// <summary>The record's key under the name the transfer operation's export reads: the same as RecId.</summary>
        public int Id => RecId;
        public string Name { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public State State { get; set; }
        public int SType { get; set; }
        public int Authority { get; set; }
        public int Type { get; set; }
    }
}
