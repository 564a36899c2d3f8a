// BelteTix.Data.OnlyTransferUpdateRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Plain auto-properties holding arrival and departure values side by side, each field with a
    /// mirrored Arr/Dep twin; all are non-nullable, so an unset id or type reads 0 and an unset
    /// date reads DateTime.MinValue.
    /// </summary>
    public class OnlyTransferUpdateRequest
    {
        public DateTime ArrDate { get; set; }
        public int ArrExtra { get; set; }
        public int ArrFromFlightId { get; set; }
        public int ArrFromHotelId { get; set; }
        public int ArrFromRegionId { get; set; }
        public int ArrToFlightId { get; set; }
        public int ArrToHotelId { get; set; }
        public int ArrToRegionId { get; set; }
        public int ArrTrType { get; set; }
        public DateTime DepDate { get; set; }
        public int DepExtra { get; set; }
        public int DepFromFlightId { get; set; }
        public int DepFromHotelId { get; set; }
        public int DepFromRegionId { get; set; }
        public int DepToFlightId { get; set; }
        public int DepToHotelId { get; set; }
        public int DepToRegionId { get; set; }
        public int DepTrType { get; set; }
        public bool Lock { get; set; }
        /// <summary>
        /// Carries both OnlyTransferId and RecId; the class does not relate or check them.
        /// </summary>
        public int OnlyTransferId { get; set; }
        public int RecId { get; set; }
    }
}
