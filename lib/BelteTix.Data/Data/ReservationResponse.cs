// BelteTix.Data.ReservationResponse: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Amounts, currency ids and flags are separate settable values, and no member computes one
    /// from another. An ex-VAT amount and its gross amount only agree if the code that fills this
    /// object keeps them in step.
    /// </summary>
    public class ReservationResponse
    {
        /// <summary>
        /// The arrival transfer currency is a whole Currency object and is null until set. The
        /// other currencies here are ints or strings.
        /// </summary>
        public Currency ArrivalTransferCurrency { get; set; }
        public decimal ArrivalTransferPrice { get; set; }
        public int Authority { get; set; }
        public int BoardPrice { get; set; }
        /// <summary>
        /// The list is null unless assigned, so check it before iterating.
        /// </summary>
        public List<ReservationDetailInfo> BreakdownCatalog { get; set; }
        /// <summary>
        /// BuyAmount is a double while SaleAmount is a decimal. C# converts neither to the other
        /// implicitly, so arithmetic that mixes them needs an explicit cast.
        /// </summary>
        public double BuyAmount { get; set; }
        public int BuyHotelExtraCurrency { get; set; }
        public int BuyHotelExtraCurrencyID { get; set; }
        public decimal BuyHotelExtraPrice { get; set; }
        public string BuyPacketExtraCurrency { get; set; }
        public int BuyPacketExtraCurrencyID { get; set; }
        public decimal BuyPacketExtraPrice { get; set; }
        public decimal CatalogPayment { get; set; }
        public decimal CollectAmount { get; set; }
        public int ContractCurrency { get; set; }
        public int ContractCurrencyID { get; set; }
        public decimal ExVatBuyAmount { get; set; }
        public decimal ExVatBuyArrivalTransferPrice { get; set; }
        public decimal ExVatBuyHotelExtraPrice { get; set; }
        public decimal ExVatBuyPacketExtraPrice { get; set; }
        public decimal ExVatSaleAmount { get; set; }
        public decimal ExVatSaleArrivalTransferPrice { get; set; }
        public decimal ExVatSaleHotelExtraPrice { get; set; }
        public decimal ExVatSalePacketExtraPrice { get; set; }
        public string HotelConfirmed { get; set; }
        public bool IsBuy { get; set; }
        public bool IsSale { get; set; }
        public string OpConfirmed { get; set; }
        public int PriceId { get; set; }
        public decimal RealEuroRate { get; set; }
        public string RemarkItems { get; set; }
        public decimal RoomPrice { get; set; }
        public decimal SaleAmount { get; set; }
        public int SaleHotelExtraCurrency { get; set; }
        public int SaleHotelExtraCurrencyID { get; set; }
        /// <summary>
        /// The sale-side extra prices are doubles while the buy-side extra prices are decimals, so
        /// comparing or subtracting such a pair needs a cast.
        /// </summary>
        public double SaleHotelExtraPrice { get; set; }
        public string SalePacketExtraCurrency { get; set; }
        public int SalePacketExtraCurrencyID { get; set; }
        public double SalePacketExtraPrice { get; set; }
        /// <summary>
        /// VatRate is an int, so it cannot hold a fractional rate.
        /// </summary>
        public int VatRate { get; set; }
    }
}
