// BelteTix.Data.PriceList: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Only auto-properties, with no logic.
    /// </summary>
    public class PriceList
    {
        /// <summary>
        /// The AccommodationType object and AccommodationTypeId sit side by side, and nothing here
        /// keeps them in step.
        /// </summary>
        public AccommodationType AccommodationType { get; set; }
        public int AccommodationTypeId { get; set; }
        public int BoardId { get; set; }
        /// <summary>
        /// CommisionPrice and TotalPrice are decimal, while the other prices are double? or int, so
        /// combining them needs explicit casts.
        /// </summary>
        public decimal CommisionPrice { get; set; }
        public double? ContractPrice { get; set; }
        public int CurrencyId { get; set; }
        /// <summary>
        /// Detail and PriceCustomer have no initializer and stay null until assigned.
        /// </summary>
        public List<PriceListDetail> Detail { get; set; }
        /// <summary>
        /// The error codes are separate strings, so a caller can read each one on its own.
        /// </summary>
        public string EarlyReleaseErrorCode { get; set; }
        public string ErrorCode { get; set; }
        /// <summary>
        /// ExtraPrice (int?) and TransferPrice (int) hold whole numbers only, so any fraction is
        /// lost when one is assigned from a double.
        /// </summary>
        public int? ExtraPrice { get; set; }
        public int HotelId { get; set; }
        public double? HotelMarkupPrice { get; set; }
        public int? HotelRoomTypeId { get; set; }
        public int? OperatorId { get; set; }
        public string PacketRemark { get; set; }
        public double? Price { get; set; }
        public List<CustomerPriceDetail> PriceCustomer { get; set; }
        public string QuotaDescription { get; set; }
        public string QuotaRemark { get; set; }
        public int RecId { get; set; }
        public string ReleaseDescription { get; set; }
        public string ReleaseRemark { get; set; }
        public double? ResDetailDiff { get; set; }
        public double ResDetailPrice { get; set; }
        public int SpoId { get; set; }
        public string SpoRemark { get; set; }
        public string StopSaleDescription { get; set; }
        public string StopSaleErrorCode { get; set; }
        public string StopSaleRemark { get; set; }
        public int TransferPrice { get; set; }
        public decimal TotalPrice { get; set; }
    }
}
