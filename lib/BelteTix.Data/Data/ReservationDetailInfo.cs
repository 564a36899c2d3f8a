// BelteTix.Data.ReservationDetailInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class ReservationDetailInfo
    {
        public int? AccommodationType { get; set; }
        public int? Adult { get; set; }
        public double? Amount { get; set; }
        public double? AccDiscountBuy { get; set; }
        public double? AccDiscountSale { get; set; }
        public double? DayBuyAmount { get; set; }
        public double? DaySaleAmount { get; set; }
        public double? EbBuyAmount { get; set; }
        public double? EbSaleAmount { get; set; }
        public double? ExBuyAmount { get; set; }
        public double? ExSaleAmount { get; set; }
        public double? KbBuyAmount { get; set; }
        public double? KbSaleAmount { get; set; }
        public double? OpBuyAmount { get; set; }
        public double? OpSaleAmount { get; set; }
        public int ArrivalId { get; set; }
        public double? ArrivalTransferPrice { get; set; }
        public int? Authority { get; set; }
        public int? Baby { get; set; }
        public int? Balloon { get; set; }
        public int? BoardId { get; set; }
        public int BoardPrice { get; set; }
        /// <summary>
        /// Breakdown holds instances of this same class, so it can nest to any depth. Json.NET
        /// skips the list, or any single item, whose serialization would revisit an object already
        /// on the current path, rather than throwing. It is null unless assigned.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<ReservationDetailInfo> Breakdown { get; set; }
        /// <summary>
        /// Amounts here mix double? and decimal: BuyAmount is double? while SaleAmount is decimal.
        /// A margin therefore needs a cast, as in SaleAmount - (decimal)(BuyAmount ?? 0), and that
        /// double-to-decimal cast throws OverflowException for NaN, infinity or values beyond
        /// decimal's range.
        /// </summary>
        public double? BuyAmount { get; set; }
        /// <summary>
        /// The Currency object and BuyArrivalTransferCurrencyId are independent properties, so
        /// changing one does not update the other. The same pairing recurs for
        /// SaleArrivalTransferCurrency.
        /// </summary>
        public Currency BuyArrivalTransferCurrency { get; set; }
        public int BuyArrivalTransferCurrencyId { get; set; }
        public decimal BuyArrivalTransferPrice { get; set; }
        /// <summary>
        /// Non-nullable DateTime fields such as BuyCalcDate, BuyDueDate, OptionDate and the
        /// confirmation dates read as DateTime.MinValue when never set. The nullable check-in,
        /// check-out and sale dates read as null instead.
        /// </summary>
        public DateTime BuyCalcDate { get; set; }
        public string BuyCalcUser { get; set; }
        /// <summary>
        /// Currency references are typed unevenly: BuyContractCurrency is int? beside an int
        /// BuyContractCurrencyId, and BuyPacketExtraCurrency is a string beside an int id. These
        /// fields cannot be compared directly.
        /// </summary>
        public int? BuyContractCurrency { get; set; }
        public int BuyContractCurrencyId { get; set; }
        public double? BuyDiscount { get; set; }
        public DateTime BuyDueDate { get; set; }
        public int BuyHotelExtraCurrency { get; set; }
        public int BuyHotelExtraCurrencyId { get; set; }
        public double? BuyHotelExtraPrice { get; set; }
        public int? BuyHotelId { get; set; }
        public int? BuyInvContractId { get; set; }
        public int BuyInvoiceCurrency { get; set; }
        public double? BuyInvoiceDifference { get; set; }
        public decimal BuyKbPrice { get; set; }
        public int? BuyLock { get; set; }
        public int? BuyOperatorId { get; set; }
        public string BuyPacketExtraCurrency { get; set; }
        public int BuyPacketExtraCurrencyId { get; set; }
        public decimal BuyPacketExtraPrice { get; set; }
        public DateTime? BuySaleDate { get; set; }
        public decimal CatalogAmount { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public int? Child { get; set; }
        /// <summary>
        /// Typed as System.Array, so the element type is not fixed at compile time. Reading an age
        /// needs GetValue or a cast to a concrete array type, and the property is null until set.
        /// </summary>
        public System.Array ChildAges { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public decimal CollectAmount { get; set; }
        public Currency Currency { get; set; }
        public int CurrencyRateType { get; set; }
        public int? DailyPlanId { get; set; }
        public int DepartureId { get; set; }
        public decimal Discount { get; set; }
        public int ExchangeRateType { get; set; }
        public bool ExportState { get; set; }
        /// <summary>
        /// The ExVat* fields are plain decimals, and nothing in this class derives them from
        /// VatRate or from the gross amounts.
        /// </summary>
        public decimal ExVatBuyAmount { get; set; }
        public decimal ExVatBuyArrivalTransferPrice { get; set; }
        public decimal ExVatBuyHotelExtraPrice { get; set; }
        public decimal ExVatBuyPacketExtraPrice { get; set; }
        public decimal ExVatSaleAmount { get; set; }
        public decimal ExVatSaleArrivalTransferPrice { get; set; }
        public decimal ExVatSaleHotelExtraPrice { get; set; }
        public decimal ExVatSalePacketExtraPrice { get; set; }
        public DateTime? FlightDate { get; set; }
        public int FlightId { get; set; }
        public string GroupCode1 { get; set; }
        public string GroupCode2 { get; set; }
        public string GroupCode3 { get; set; }
        public string GroupCode4 { get; set; }
        public string GroupCode5 { get; set; }
        public string HotelConfirmed { get; set; }
        public int? HotelId { get; set; }
        public string HotelRemark { get; set; }
        public int HotelRoomTypeId { get; set; }
        /// <summary>
        /// Confirmation states are held in two forms: bytes (0 to 255) for HtConfirme, OpConfirme
        /// and their Prev* copies, and strings for HotelConfirmed and OpConfirmed.
        /// </summary>
        public byte HtConfirme { get; set; }
        public DateTime HtConfirmeDate { get; set; }
        public int InsuranceId { get; set; }
        /// <summary>
        /// IsBuy, IsSale, IsReservation and IsStopSalePeriod are independent flags that default to
        /// false. Nothing here stops IsBuy and IsSale from being true together.
        /// </summary>
        public bool IsBuy { get; set; }
        public bool IsReservation { get; set; }
        public bool IsSale { get; set; }
        public bool IsStopSalePeriod { get; set; }
        public Market Market { get; set; }
        public int MarketId { get; set; }
        public int? MinStay { get; set; }
        public string OldStopSale { get; set; }
        public int? OnlyTransferId { get; set; }
        public byte OpConfirme { get; set; }
        public string OpConfirmed { get; set; }
        public DateTime OpConfirmeDate { get; set; }
        public string OperatorConfirmeMessage { get; set; }
        public string OperatorGroup { get; set; }
        public int OperatorGroupId { get; set; }
        public int? OperatorId { get; set; }
        public string OperatorRemark { get; set; }
        public DateTime OptionDate { get; set; }
        public int? OrderNumber { get; set; }
        public byte PrevHtKonfirme { get; set; }
        public byte PrevOpKonfirme { get; set; }
        public int PriceId { get; set; }
        public decimal Pricing { get; set; }
        public int PrintState { get; set; }
        public int ProductId { get; set; }
        public decimal RealEuroRate { get; set; }
        public int RecId { get; set; }
        public DateTime? RecordDate { get; set; }
        public int RecordSource { get; set; }
        public string RecordUser { get; set; }
        public int? RegionId { get; set; }
        public string Remark { get; set; }
        public bool RemoveHandlingFee { get; set; }
        public int? ReservationId { get; set; }
        public string ReservationRemark { get; set; }
        public int ReservationStatus { get; set; }
        public int? ReservationType { get; set; }
        public string RoomCode { get; set; }
        public short RoomNumber { get; set; }
        public decimal RoomPrice { get; set; }
        public int? RoomTypeId { get; set; }
        public decimal SaleAmount { get; set; }
        public Currency SaleArrivalTransferCurrency { get; set; }
        public int SaleArrivalTransferCurrencyId { get; set; }
        public decimal SaleArrivalTransferPrice { get; set; }
        public string SaleCaclUser { get; set; }
        public DateTime SaleCalcDate { get; set; }
        public int? SaleContractCurrency { get; set; }
        public int SaleContractCurrencyId { get; set; }
        public DateTime? SaleDate { get; set; }
        public double? SaleDiscount { get; set; }
        public DateTime SaleDueDate { get; set; }
        public int SaleHotelExtraCurrency { get; set; }
        public int SaleHotelExtraCurrencyId { get; set; }
        public double? SaleHotelExtraPrice { get; set; }
        public int? SaleInvContractId { get; set; }
        public int SaleInvoiceCurrency { get; set; }
        public double? SaleInvoiceDifference { get; set; }
        public int? SaleLock { get; set; }
        public int? SaleOperatorId { get; set; }
        public string SalePacketExtraCurrency { get; set; }
        public int SalePacketExtraCurrencyId { get; set; }
        /// <summary>
        /// Sale-side types differ from their buy twins: SalePacketExtraPrice is double? where
        /// BuyPacketExtraPrice is decimal, and SaleTransferPrice is int? where
        /// BuyArrivalTransferPrice is decimal.
        /// </summary>
        public double? SalePacketExtraPrice { get; set; }
        public int? SaleTransferPrice { get; set; }
        public int ServiceType { get; set; }
        public string SourceStringId { get; set; }
        public string StopSales { get; set; }
        public string TransferRemark { get; set; }
        public int VatRate { get; set; }
        public string Voucher { get; set; }
        public string WebHotelRemark { get; set; }
    
        /// <summary>Adults and children of the detail (babies are not counted), as prices are split per person.</summary>
        public decimal TotalPax()
        {
            // Nulls count as zero: Adult 2 and Child null give 2, and both null give 0, so a
            // caller dividing a price by a 0 result gets a DivideByZeroException. The sum is
            // formed as int and then widened to decimal.
            return (Adult ?? 0) + (Child ?? 0);
        }
    }
}
