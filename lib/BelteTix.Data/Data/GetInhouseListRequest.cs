// BelteTix.Data.GetInhouseListRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// A filter for an in-house list with date ranges, region, hotel and operator choices, and
    /// paired buy and sale switches. Member names stand as written, lower-case and spelling
    /// included, because renaming one changes the name a serializer reads and writes for it.
    /// </summary>
    public class GetInhouseListRequest
    {
        public string balloon { get; set; }
        /// <summary>
        /// The begin/end pairs beginDate/endDate, saleDateBegin/saleDateEnd and
        /// stayDateBegin/stayDateEnd are non-nullable, so an unset bound reads DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime beginDate { get; set; }
        /// <summary>
        /// buySale and checkin are bytes, not bools, so each can hold any value from 0 to 255
        /// rather than only two states.
        /// </summary>
        public byte buySale { get; set; }
        public byte checkin { get; set; }
        public int CurrencyId { get; set; }
        /// <summary>
        /// Each Buy/Sale bool pair (day, eb, ex, kb, other) is independent, so both, one or neither
        /// of a pair can be true.
        /// </summary>
        public bool dayBuy { get; set; }
        public bool daySale { get; set; }
        public bool ebBuy { get; set; }
        public bool ebSale { get; set; }
        public DateTime endDate { get; set; }
        public bool exBuy { get; set; }
        public bool exSale { get; set; }
        /// <summary>
        /// hotelCOnfirme, operatorConfirme and operators have no initializer, so each is null until
        /// assigned, unlike the lists in FreeRoomRequest.
        /// </summary>
        public List<int> hotelCOnfirme { get; set; }
        public int hotelGroupId { get; set; }
        public int hotelId { get; set; }
        public bool kbBuy { get; set; }
        public bool kbSale { get; set; }
        public int mainRegionId { get; set; }
        public List<int> operatorConfirme { get; set; }
        public int operatorGrpupId { get; set; }
        public List<int> operators { get; set; }
        public bool otherBuy { get; set; }
        public bool otherSale { get; set; }
        public DateTime saleDateBegin { get; set; }
        public DateTime saleDateEnd { get; set; }
        public DateTime stayDateBegin { get; set; }
        public DateTime stayDateEnd { get; set; }
        public int subRegionId { get; set; }
    }
}
