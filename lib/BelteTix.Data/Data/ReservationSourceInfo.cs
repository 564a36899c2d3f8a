// BelteTix.Data.ReservationSourceInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// A settable snapshot of one reservation line's dates, ids, codes, remarks and change flags.
    /// No member here validates or derives another; for example, nothing checks that CheckOutDate
    /// falls after CheckinDate.
    /// </summary>
    public class ReservationSourceInfo
    {
        public int ArrivalServiceType { get; set; }
        public int ArrivalTransfer { get; set; }
        /// <summary>
        /// Ballon is a byte, so it holds only 0 to 255.
        /// </summary>
        public byte Ballon { get; set; }
        public int BoardId { get; set; }
        public int BuyInvoice { get; set; }
        /// <summary>
        /// These DateTime members are not nullable. When left unset they hold DateTime.MinValue, so
        /// an absent date looks the same as that value.
        /// </summary>
        public DateTime BuySaleDate { get; set; }
        public bool CancelPrivatePriceForBuy { get; set; }
        public bool CancelPrivatePriceForSale { get; set; }
        public DateTime CheckinDate { get; set; }
        public DateTime CheckOutDate { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public int DepartureServiceType { get; set; }
        public int DepartureTransfer { get; set; }
        public int HotelId { get; set; }
        public string HotelRemark { get; set; }
        public int HotelRoomTypeId { get; set; }
        /// <summary>
        /// The Is...Changed flags and OnlyInvoiceChange start as false and nothing here sets them.
        /// The code that fills this object decides their values.
        /// </summary>
        public bool IsArrivalTransferChanged { get; set; }
        public bool IsBuyChange { get; set; }
        public bool IsDepartureTransferChanged { get; set; }
        public bool IsSaleChange { get; set; }
        public bool IsTransferChanged { get; set; }
        public bool OnlyInvoiceChange { get; set; }
        public string PacketCode { get; set; }
        public bool Passive { get; set; }
        public bool PriceCalc { get; set; }
        public int RecId { get; set; }
        public string ReservationRemark { get; set; }
        public int ReservationStatus { get; set; }
        public int ReservationType { get; set; }
        public int RoomTypeId { get; set; }
        public DateTime SaleDate { get; set; }
        public int SaleInvoice { get; set; }
        public string SpoCode { get; set; }
        public string TransferRemark { get; set; }
    }
}
