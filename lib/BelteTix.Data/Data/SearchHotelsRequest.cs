// BelteTix.Data.SearchHotelsRequest: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Filter values are plain settable properties with no checks. Ints default to 0, bools to
    /// false, lists and strings to null, and dates to DateTime.MinValue, so an omitted criterion
    /// arrives as that default.
    /// </summary>
    public class SearchHotelsRequest
    {
        /// <summary>
        /// Adult ages are stored as shorts, unlike the int lists elsewhere in this class.
        /// </summary>
        public List<short> adultAge { get; set; }
        public bool arrTransfer { get; set; }
        public int arrTransferType { get; set; }
        /// <summary>
        /// beginDate and endDate are not ordered or checked against each other here.
        /// </summary>
        public DateTime beginDate { get; set; }
        public bool boardCost { get; set; }
        public int boardId { get; set; }
        public string boards { get; set; }
        public int boardType { get; set; }
        public int buySale { get; set; }
        public DateTime buySaleDate { get; set; }
        /// <summary>
        /// CalcChild, childs and childInfo are set independently. Nothing here keeps the count in
        /// childs equal to the length of childInfo.
        /// </summary>
        public int CalcChild { get; set; }
        public List<int> childInfo { get; set; }
        public int childs { get; set; }
        /// <summary>
        /// contractId and contractId2 are independent values, and both start at 0.
        /// </summary>
        public int contractId { get; set; }
        public int contractId2 { get; set; }
        public int countryId { get; set; }
        public bool customerRecord { get; set; }
        public bool depTransfer { get; set; }
        public int depTransferType { get; set; }
        public DateTime endDate { get; set; }
        public int fromflightId { get; set; }
        public bool handingFee { get; set; }
        public int honyMoon { get; set; }
        public bool hotelFeature { get; set; }
        public int hotelId { get; set; }
        public List<int> hotelList { get; set; }
        public int hotelRoomTypeId { get; set; }
        public bool includeDetail { get; set; }
        public bool IsAvailable { get; set; }
        public bool IsOutgoingPrice { get; set; }
        public int mainRegionId { get; set; }
        public int operatorId { get; set; }
        public string packetCode { get; set; }
        /// <summary>
        /// pax and RealPax are two separate counts with no rule here tying them together.
        /// </summary>
        public int pax { get; set; }
        public bool quota { get; set; }
        public int RealPax { get; set; }
        public int regionId { get; set; }
        public bool release { get; set; }
        public int resDetailId { get; set; }
        public List<int> roomTypes { get; set; }
        public DateTime saleDate { get; set; }
        public string spoCode { get; set; }
        public List<int> star { get; set; }
        public List<int> stdFam { get; set; }
        public bool stopSale { get; set; }
        public int subRegionId { get; set; }
        public int TargetCurrencyId { get; set; }
        public int toFlightId { get; set; }
        public List<int> usedPacket { get; set; }
    }
}
