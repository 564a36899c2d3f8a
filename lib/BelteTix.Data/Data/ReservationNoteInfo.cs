// BelteTix.Data.ReservationNoteInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    /// <summary>
    /// A flat holder of remark texts and flag pairs. Nothing here ties a flag to its text, so code
    /// that merges remarks must read each IsCombineWith flag together with its BeginIsCombineWith
    /// twin and the matching string.
    /// </summary>
    public class ReservationNoteInfo
    {
        /// <summary>
        /// Every bool here starts as false, so an unset flag reads the same as one that was
        /// cleared.
        /// </summary>
        public bool BeginIsCombineWithHotelRemark { get; set; }
        public bool BeginIsCombineWithOperatorConfirmeRemark { get; set; }
        public bool BeginIsCombineWithOperatorConfirmeRemark2 { get; set; }
        public bool BeginIsCombineWithOperatorRemark { get; set; }
        public bool BeginIsCombineWithReservationRemark { get; set; }
        public bool BeginIsCombineWithTransferRemark { get; set; }
        /// <summary>
        /// Code1 to Code3 stay null until set. Each code has its own IsChangedCode flag, and
        /// nothing here updates that flag when the code is assigned.
        /// </summary>
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public string GroupName { get; set; }
        public string HotelRemark { get; set; }
        public bool IsChangedCode1 { get; set; }
        public bool IsChangedCode2 { get; set; }
        public bool IsChangedCode3 { get; set; }
        public bool IsCombineWithHotelRemark { get; set; }
        public bool IsCombineWithOperatorConfirmeRemark { get; set; }
        public bool IsCombineWithOperatorConfirmeRemark2 { get; set; }
        public bool IsCombineWithOperatorRemark { get; set; }
        public bool IsCombineWithReservationRemark { get; set; }
        public bool IsCombineWithTransferRemark { get; set; }
        public string OperatorConfirmeMessage { get; set; }
        public string OperatorConfirmeMessage2 { get; set; }
        public string OperatorRemark { get; set; }
        /// <summary>
        /// RecId is 0 until it is assigned.
        /// </summary>
        public int RecId { get; set; }
        public string ReservationRemark { get; set; }
        public string TransferRemark { get; set; }
    }
}
