// BelteTix.Data.ReservationNoteInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ReservationNoteInfo
    {
        public string BeginIsCombineWithHotelRemark { get; set; }
        public string BeginIsCombineWithOperatorConfirmeRemark { get; set; }
        public string BeginIsCombineWithOperatorConfirmeRemark2 { get; set; }
        public string BeginIsCombineWithOperatorRemark { get; set; }
        public string BeginIsCombineWithReservationRemark { get; set; }
        public string BeginIsCombineWithTransferRemark { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public string GroupName { get; set; }
        public string HotelRemark { get; set; }
        public string IsChangedCode1 { get; set; }
        public string IsChangedCode2 { get; set; }
        public string IsChangedCode3 { get; set; }
        public string IsCombineWithHotelRemark { get; set; }
        public string IsCombineWithOperatorConfirmeRemark { get; set; }
        public string IsCombineWithOperatorConfirmeRemark2 { get; set; }
        public string IsCombineWithOperatorRemark { get; set; }
        public string IsCombineWithReservationRemark { get; set; }
        public string IsCombineWithTransferRemark { get; set; }
        public string OperatorConfirmeMessage { get; set; }
        public string OperatorConfirmeMessage2 { get; set; }
        public string OperatorRemark { get; set; }
        public int RecId { get; set; }
        public string ReservationRemark { get; set; }
        public string TransferRemark { get; set; }
    }
}
