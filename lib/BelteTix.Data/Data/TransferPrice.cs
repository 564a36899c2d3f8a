// BelteTix.Data.TransferPrice: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// A stored transfer price with its validity dates, remarks and the lists of regions, hotels,
    /// markets, operators and pax-range details it applies to. C# allows only one base class, so
    /// StateObject is an interface here. Every property writes through the inherited Set with its
    /// own private backing field, so a new property should follow the same pattern to behave like
    /// the others.
    /// </summary>
    public class TransferPrice : NotifyingRecord, StateObject
    {
        /// <summary>
        /// The remark strings are plain settable text; this class neither builds them from the
        /// lists below nor checks them against those lists.
        /// </summary>
        public string ArrivalRegionRemark { get => arrivalRegionRemark_; set => Set(ref arrivalRegionRemark_, value); }
        public byte BuySale { get => buySale_; set => Set(ref buySale_, value); }
        public int CrossTransferPriceID { get => crossTransferPriceID_; set => Set(ref crossTransferPriceID_, value); }
        public string DepartureRegionRemark { get => departureRegionRemark_; set => Set(ref departureRegionRemark_, value); }
        /// <summary>
        /// EndDate and ValidEnd are nullable while ValidBegin is not: null means no date was given,
        /// so code comparing dates must handle null before reading .Value.
        /// </summary>
        public DateTime? EndDate { get => endDate_; set => Set(ref endDate_, value); }
        public int FromId { get => fromId_; set => Set(ref fromId_, value); }
        public string GroupRemark { get => groupRemark_; set => Set(ref groupRemark_, value); }
        public string MarketRemark { get => marketRemark_; set => Set(ref marketRemark_, value); }
        public string OperatorRemark { get => operatorRemark_; set => Set(ref operatorRemark_, value); }
        public int PriceType { get => priceType_; set => Set(ref priceType_, value); }
        /// <summary>
        /// RecId is an int, so a record that was never given one reads 0.
        /// </summary>
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public State State { get => state_; set => Set(ref state_, value); }
        public int ToId { get => toId_; set => Set(ref toId_, value); }
        /// <summary>
        /// None of the list fields is initialized, so every list property is null on a new
        /// TransferPrice and must be assigned before it is read or added to. Set runs only when a
        /// whole list is assigned: Add or Remove on an existing list does not pass through the
        /// setter.
        /// </summary>
        public List<TransferArrivalHotel> TransferArrivalHotels { get => transferArrivalHotels_; set => Set(ref transferArrivalHotels_, value); }
        public List<TransferArrivalRegionList> TransferArrivalRegionLists { get => transferArrivalRegionLists_; set => Set(ref transferArrivalRegionLists_, value); }
        public List<TransferArrivalRegion> TransferArrivalRegions { get => transferArrivalRegions_; set => Set(ref transferArrivalRegions_, value); }
        public List<TransferArrivalSubRegion> TransferArrivalSubRegions { get => transferArrivalSubRegions_; set => Set(ref transferArrivalSubRegions_, value); }
        public List<TransferDepartureHotel> TransferDepartureHotels { get => transferDepartureHotels_; set => Set(ref transferDepartureHotels_, value); }
        public List<TransferDepartureRegionList> TransferDepartureRegionLists { get => transferDepartureRegionLists_; set => Set(ref transferDepartureRegionLists_, value); }
        public List<TransferDepartureRegion> TransferDepartureRegions { get => transferDepartureRegions_; set => Set(ref transferDepartureRegions_, value); }
        public List<TransferDepartureSubRegion> TransferDepartureSubRegions { get => transferDepartureSubRegions_; set => Set(ref transferDepartureSubRegions_, value); }
        /// <summary>
        /// Each TransferPriceDetail holds a pax range from PaxCountBegin to PaxCountEnd with a
        /// decimal Price and its own TransferPriceId; nothing here checks that the ranges are
        /// ordered or do not overlap.
        /// </summary>
        public List<TransferPriceDetail> TransferPriceDetails { get => transferPriceDetails_; set => Set(ref transferPriceDetails_, value); }
        public List<TransferPriceMarket> TransferPriceMarkets { get => transferPriceMarkets_; set => Set(ref transferPriceMarkets_, value); }
        public List<TransferPriceOperatorDif> TransferPriceOperatorDifs { get => transferPriceOperatorDifs_; set => Set(ref transferPriceOperatorDifs_, value); }
        public List<TransferPriceOperatorGroup> TransferPriceOperatorGroups { get => transferPriceOperatorGroups_; set => Set(ref transferPriceOperatorGroups_, value); }
        public List<TransferPriceOperatorList> TransferPriceOperatorLists { get => transferPriceOperatorLists_; set => Set(ref transferPriceOperatorLists_, value); }
        public List<TransferPriceOperator> TransferPriceOperators { get => transferPriceOperators_; set => Set(ref transferPriceOperators_, value); }
        /// <summary>
        /// ValidBegin is a non-nullable DateTime, so one that was never set reads DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime ValidBegin { get => validBegin_; set => Set(ref validBegin_, value); }
        public DateTime? ValidEnd { get => validEnd_; set => Set(ref validEnd_, value); }
    
        /// <summary>
        /// Backing fields for the properties above; assigning a field directly skips Set, so only
        /// the property setters should write them.
        /// </summary>
        private string arrivalRegionRemark_;
        private byte buySale_;
        private int crossTransferPriceID_;
        private string departureRegionRemark_;
        private DateTime? endDate_;
        private int fromId_;
        private string groupRemark_;
        private string marketRemark_;
        private string operatorRemark_;
        private int priceType_;
        private int recId_;
        private State state_;
        private int toId_;
        private List<TransferArrivalHotel> transferArrivalHotels_;
        private List<TransferArrivalRegionList> transferArrivalRegionLists_;
        private List<TransferArrivalRegion> transferArrivalRegions_;
        private List<TransferArrivalSubRegion> transferArrivalSubRegions_;
        private List<TransferDepartureHotel> transferDepartureHotels_;
        private List<TransferDepartureRegionList> transferDepartureRegionLists_;
        private List<TransferDepartureRegion> transferDepartureRegions_;
        private List<TransferDepartureSubRegion> transferDepartureSubRegions_;
        private List<TransferPriceDetail> transferPriceDetails_;
        private List<TransferPriceMarket> transferPriceMarkets_;
        private List<TransferPriceOperatorDif> transferPriceOperatorDifs_;
        private List<TransferPriceOperatorGroup> transferPriceOperatorGroups_;
        private List<TransferPriceOperatorList> transferPriceOperatorLists_;
        private List<TransferPriceOperator> transferPriceOperators_;
        private DateTime validBegin_;
        /// <summary>
        /// validEnd_ starts as null, so a fresh record has no end of validity until ValidEnd is
        /// set.
        /// </summary>
        private DateTime? validEnd_;
    }
}
