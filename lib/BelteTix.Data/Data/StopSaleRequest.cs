// BelteTix.Data.StopSaleRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// A filter for a stop-sale search: date ranges for check-in, check-out, record date and
    /// DecBegin, single ids for hotel, hotel group, group, market and operator, and lists of
    /// regions and record statuses.
    /// </summary>
    public class StopSaleRequest
    {
        public DateTime CheckinDateBegin { get; set; }
        public DateTime CheckinDateEnd { get; set; }
        public DateTime CheckOutDateBegin { get; set; }
        public DateTime CheckOutDateEnd { get; set; }
        public DateTime DecBegin { get; set; }
        public DateTime DecBeginEnd { get; set; }
        public int GroupId { get; set; }
        public int HotelGroupId { get; set; }
        public int HotelId { get; set; }
        public bool isActive { get; set; }
        /// <summary>
        /// The list members are not created here, so each stays null until the caller sets it; to
        /// any code that reads them, a null list and an empty list are different values.
        /// </summary>
        public List<int> MainRegions { get; set; }
        public int MarketId { get; set; }
        public int OperatorId { get; set; }
        public DateTime RecorDateEnd { get; set; }
        public DateTime RecordDateBegin { get; set; }
        public string RecordSource { get; set; }
        public List<byte> RecordStatus { get; set; }
        public List<int> Regions { get; set; }
        public PacketSendStatus SendStatus { get; set; }
        public List<int> SubRegions { get; set; }
    }
}
