// BelteTix.Data.InvoiceCalcRow: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// A property bag with no logic that holds a row's buy side and sale side in parallel fields:
    /// BuyAmount and SaleAmount, BuyContractId and SaleContractId, BuyLock and SaleLock, and so on.
    /// NewBuyAmount and NewSaleAmount sit beside them, and nothing here ties any of the pairs
    /// together.
    /// </summary>
    public class InvoiceCalcRow
    {
        public int? Adult { get; set; }
        public int ArrivalServiceType { get; set; }
        /// <summary>
        /// ArrivalTransfer is a bool but ArrivalTransferCheck is an int, so the check field can
        /// carry more than two values. The departure fields follow the same pattern.
        /// </summary>
        public bool ArrivalTransfer { get; set; }
        public int ArrivalTransferCheck { get; set; }
        public double? ArrivalTransferPrice { get; set; }
        public int? Authority { get; set; }
        public int? Baby { get; set; }
        public int? BoardId { get; set; }
        public double? BuyAmount { get; set; }
        /// <summary>
        /// BuyCaclDate and SaleCalcDate are non-nullable DateTime and read DateTime.MinValue until
        /// set, while BuySaleDate and SaleDate are nullable. The Cacl spelling also appears in
        /// BuyCaclUser and SaleCaclUser, so searches must use it as written.
        /// </summary>
        public DateTime BuyCaclDate { get; set; }
        public string BuyCaclUser { get; set; }
        public int BuyContractChild { get; set; }
        public int BuyContractId { get; set; }
        public int? BuyHotelId { get; set; }
        public int BuyInvoice { get; set; }
        public bool BuyLock { get; set; }
        public DateTime? BuySaleDate { get; set; }
        public int BuySpecialPrice { get; set; }
        public bool CalculatedWithoutPeriod { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public int? Child { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public int DepartureServiceType { get; set; }
        public bool DepartureTransfer { get; set; }
        public int DepartureTransferCheck { get; set; }
        public double? DepartureTransferPrice { get; set; }
        public byte HotelConfirme { get; set; }
        public int? HotelId { get; set; }
        public int? HotelRoomTypeId { get; set; }
        public bool IsCalculateLater { get; set; }
        public bool IsStopSalePeriod { get; set; }
        /// <summary>
        /// Message is the only member typed from BelteTix.Framework. It is named in full because
        /// the file imports no namespace except System.
        /// </summary>
        public BelteTix.Framework.returnMessage Message { get; set; }
        public double? NewBuyAmount { get; set; }
        public double? NewSaleAmount { get; set; }
        public bool NotCalculatedDays { get; set; }
        public int? OperatorId { get; set; }
        public int? OrderNumber { get; set; }
        public string PacketCode { get; set; }
        public int? ProductId { get; set; }
        public int RecId { get; set; }
        public DateTime RecordDate { get; set; }
        public int ReservationStatus { get; set; }
        public int ReservationType { get; set; }
        /// <summary>
        /// RoomNumber is short?, so it holds at most 32767, while the neighbouring ids are int?.
        /// </summary>
        public short? RoomNumber { get; set; }
        public int? RoomTypeId { get; set; }
        public double? SaleAmount { get; set; }
        public string SaleCaclUser { get; set; }
        public DateTime SaleCalcDate { get; set; }
        public int SaleContractChild { get; set; }
        public int SaleContractId { get; set; }
        public DateTime? SaleDate { get; set; }
        public int? SaleHotelId { get; set; }
        public int SaleInvoice { get; set; }
        public bool SaleLock { get; set; }
        public string SpoCode { get; set; }
        public int SaleSpecialPrice { get; set; }
        public string UpdateDescription { get; set; }
        public string Voucher { get; set; }
    }
}
