// BelteTix.Data.PriceRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Only auto-properties, with no logic.
    /// </summary>
    public class PriceRequest
    {
        /// <summary>
        /// Accommodations starts as an empty list, so items can be added without a null check;
        /// RoomTypes and Stars have no initializer and stay null until assigned.
        /// </summary>
        public List<AccommodationRequest> Accommodations { get; set; } = new List<AccommodationRequest>();
        public int ArrivalTransferType { get; set; }
        /// <summary>
        /// BeginDate and EndDate read as DateTime.MinValue if never set.
        /// </summary>
        public DateTime BeginDate { get; set; }
        public int BeginStayDay { get; set; }
        /// <summary>
        /// BuySale is a plain int, so an unset request sends 0.
        /// </summary>
        public int BuySale { get; set; }
        public int DepartureTransferType { get; set; }
        public DateTime EndDate { get; set; }
        public int EndStayDay { get; set; }
        public bool IncludeDetail { get; set; }
        public bool IncludedInformations { get; set; }
        public bool IsArrivalTransfer { get; set; }
        public bool IsAvailable { get; set; }
        public bool IsDepartureTransfer { get; set; }
        public bool IsHotelFuture { get; set; }
        public bool IsQuota { get; set; }
        public bool IsRelase { get; set; }
        public bool IsStopSale { get; set; }
        public int OperatorId { get; set; }
        /// <summary>
        /// Left unset, Place is PlaceCategory.Hotel, the enum's first member with value 0.
        /// </summary>
        public PlaceCategory Place { get; set; }
        public int PlaceId { get; set; }
        public List<int> RoomTypes { get; set; }
        public DateTime SaleDate { get; set; }
        public List<int> Stars { get; set; }
        /// <summary>
        /// TargetCurrencyId reads as 0 when not set.
        /// </summary>
        public int TargetCurrencyId { get; set; }
    }
}
