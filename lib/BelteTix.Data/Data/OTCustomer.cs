// BelteTix.Data.OTCustomer: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    /// <summary>
    /// Plain auto-properties only: unlike the NotifyingRecord types, changing a field here raises
    /// no PropertyChanged, so nothing can observe edits to it.
    /// </summary>
    public class OTCustomer
    {
        public string ExtraService { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int OnlyTransferId { get; set; }
        public string Titler { get; set; }
        public string TransferRemark { get; set; }
        public string Voucher { get; set; }
        public string Age { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public System.DateTime? BirthDate { get; set; }
        public bool CIPSend { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public string Comment { get; set; }
        public int? Country { get; set; }
        public int? CustomerId { get; set; }
        public string Fax { get; set; }
        public string IsCame { get; set; }
        /// <summary>
        /// Non-nullable, unlike BirthDate: an instance whose date was never set reads
        /// DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime IsCameDate { get; set; }
        public string MobilPhone { get; set; }
        public string NoShow { get; set; }
        /// <summary>
        /// Holds the whole Operator object, not its key; this class keeps no OperatorId beside it.
        /// </summary>
        public BelteTix.Data.Operator Operator { get; set; }
        public int PassNo { get; set; }
        public int PassSerialNo { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// Numeric, beside the string Phone; the two are separate fields and nothing here links
        /// them.
        /// </summary>
        public int PhoneNumber { get; set; }
        public string Seat { get; set; }
        public int? Sira { get; set; }
        public int TcNo { get; set; }
        public string VoucherRemark { get; set; }
    }
}
