// BelteTix.Data.GetReservationDetailRequest: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// A search filter for reservation details built from many independent criteria. Int members
    /// default to 0, while strings, lists and FilterDateInfo members default to null when they are
    /// not set.
    /// </summary>
    public class GetReservationDetailRequest
    {
        /// <summary>
        /// ActionBuy and ActionSale are bools, while directBuy, directSale, FreeRoomBuy and
        /// FreeRoomSale are ints, so the ints can carry more than two states.
        /// </summary>
        public bool ActionBuy { get; set; }
        public bool ActionSale { get; set; }
        public string balon { get; set; }
        public int boardId { get; set; }
        public int buyComp { get; set; }
        /// <summary>
        /// Each FilterDateInfo member is a separate object reference and is null when unset. These
        /// are buySaleDate, checkin, checkOut, htConfirmeDate, opConfirmeDate, record, saleDate,
        /// stayDateInfo, update and the two voucher dates.
        /// </summary>
        public FilterDateInfo buySaleDate { get; set; }
        public int CalculateStatus { get; set; }
        public int CategoryId { get; set; }
        public FilterDateInfo checkin { get; set; }
        public FilterDateInfo checkOut { get; set; }
        public int directBuy { get; set; }
        public int directSale { get; set; }
        public int FlightId { get; set; }
        public int FreeRoomBuy { get; set; }
        public int FreeRoomSale { get; set; }
        /// <summary>
        /// Group1 to Group5 and GroupName are free strings, and nothing here links them to each
        /// other.
        /// </summary>
        public string Group1 { get; set; }
        public string Group2 { get; set; }
        public string Group3 { get; set; }
        public string Group4 { get; set; }
        public string Group5 { get; set; }
        public string GroupName { get; set; }
        public int hotelGroupId { get; set; }
        /// <summary>
        /// hotelRecID, hotelGroupId, regionId and the other id filters are plain ints, so 0 is the
        /// only unset value they can hold.
        /// </summary>
        public int hotelRecID { get; set; }
        public int hotelRoomTypeId { get; set; }
        public string htConfirme { get; set; }
        public FilterDateInfo htConfirmeDate { get; set; }
        public bool IsProductReservation { get; set; }
        public bool IsThereProductExeptDetail { get; set; }
        public int mainRegionId { get; set; }
        public string opConfirme { get; set; }
        public FilterDateInfo opConfirmeDate { get; set; }
        public int operatorGroupId { get; set; }
        /// <summary>
        /// operatorIdList has no initializer, so it stays null until assigned, unlike RecordStatus
        /// in GetOnlyTransfersRequest.
        /// </summary>
        public List<int> operatorIdList { get; set; }
        public string OrderId { get; set; }
        public string packetStle { get; set; }
        public string packetType { get; set; }
        public int QuotaType { get; set; }
        public FilterDateInfo record { get; set; }
        public string RecordNo { get; set; }
        public string recordSource { get; set; }
        public int regionGroupId { get; set; }
        public int regionId { get; set; }
        public string reservationType { get; set; }
        public int saleComp { get; set; }
        public FilterDateInfo saleDate { get; set; }
        public bool specialPrice { get; set; }
        public FilterDateInfo stayDateInfo { get; set; }
        public int subRegionGroup { get; set; }
        public int subRegionId { get; set; }
        public FilterDateInfo update { get; set; }
        public string username { get; set; }
        public FilterDateInfo VoucherArrivalDate { get; set; }
        public FilterDateInfo VoucherDepartureDate { get; set; }
        /// <summary>
        /// VoucherList can hold many vouchers while voucherNo holds one. Both exist side by side,
        /// and nothing here makes one take precedence.
        /// </summary>
        public List<string> VoucherList { get; set; }
        public string voucherNo { get; set; }
    }
}
