// BelteTix.Data.OnlyTransferInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Flat plain-property record with no child lists or nested objects and no change notification,
    /// unlike OnlyTransfer; Lock and ResLock are two separate flags.
    /// </summary>
    public class OnlyTransferInfo
    {
        public int? Authority { get; set; }
        public int Deleted { get; set; }
        public int? HandingFeePrice { get; set; }
        public bool IsChanged { get; set; }
        public bool Lock { get; set; }
        public int RecId { get; set; }
        public bool ResLock { get; set; }
        public string Voucher { get; set; }
        public int? OperatorId { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        /// <summary>
        /// RecordDate and UpdateDate are non-nullable, so unset values read DateTime.MinValue,
        /// while CheckinDate and CheckOutDate can be null.
        /// </summary>
        public DateTime RecordDate { get; set; }
        public string RecordUser { get; set; }
        public string UpdateUser { get; set; }
        public DateTime UpdateDate { get; set; }
    }
}
