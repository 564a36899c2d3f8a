// BelteTix.Data.FligtPriceRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Carries the flight, hotel, place, transfer and date choices, together with passenger counts
    /// and markup, for a price request.
    /// </summary>
    public class FligtPriceRequest
    {
        public int Adult { get; set; }
        public int ArrivalId { get; set; }
        public PlaceCategory ArrivalPlace { get; set; }
        public int ArrivalServiceTypeID { get; set; }
        public int BaseCurrencyId { get; set; }
        /// <summary>
        /// There are three date ranges: BeginDate/EndDate, CheckinDate/CheckOutDate and SaleDate.
        /// None is checked for order, so an end that comes before its begin is accepted as it is.
        /// </summary>
        public DateTime BeginDate { get; set; }
        public DateTime CheckinDate { get; set; }
        public DateTime CheckOutDate { get; set; }
        /// <summary>
        /// Child is a count and Childs is a list. Nothing here keeps the list's length equal to the
        /// count, and Childs stays null until it is assigned because it has no initializer.
        /// </summary>
        public int Child { get; set; }
        public List<int> Childs { get; set; }
        public int DepartureId { get; set; }
        public PlaceCategory DeparturePlace { get; set; }
        public int DepartureTransferTypeId { get; set; }
        public DateTime EndDate { get; set; }
        public int FlightId { get; set; }
        public int HotelId { get; set; }
        public bool IncludedInformations { get; set; }
        /// <summary>
        /// IsArrivalTransfer and IsDepartureTransfer are plain flags. The ArrivalServiceTypeID and
        /// DepartureTransferTypeId values keep whatever they hold, whatever the flags say.
        /// </summary>
        public bool IsArrivalTransfer { get; set; }
        public bool IsDepartureTransfer { get; set; }
        public int MainClassId { get; set; }
        /// <summary>
        /// MarkupPercent is a double with no range check, so a negative or very large value passes
        /// through unchanged.
        /// </summary>
        public double MarkupPercent { get; set; }
        public int OperatorId { get; set; }
        public DateTime SaleDate { get; set; }
        public int SaleType { get; set; }
    }
}
