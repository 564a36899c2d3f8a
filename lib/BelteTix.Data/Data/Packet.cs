// BelteTix.Data.Packet: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// Change-notifying record: almost every property routes through NotifyingRecord.Set, so
    /// PropertyChanged fires with that property's name only when EqualityComparer&lt;T&gt;.Default
    /// sees a different value. Code is the one plain auto-property and raises nothing when changed.
    /// Child collections are created empty by their backing-field initialisers, so a fresh Packet
    /// exposes empty lists, not null, until someone assigns a list, null included.
    /// </summary>
    public class Packet : NotifyingRecord, StateObject
    {
        /// <summary>
        /// Nullable int: setting it from null to 0 counts as a change and raises PropertyChanged,
        /// while 0 to 0 does not.
        /// </summary>
        public int? AddDiscount { get => addDiscount_; set => Set(ref addDiscount_, value); }
        /// <summary>
        /// AdultAge is a non-nullable int that starts at 0, while its partner AdultAgeEnd is
        /// nullable; the class sets no relation between them.
        /// </summary>
        public int AdultAge { get => adultAge_; set => Set(ref adultAge_, value); }
        public int? AdultAgeEnd { get => adultAgeEnd_; set => Set(ref adultAgeEnd_, value); }
        public double? Amount { get => amount_; set => Set(ref amount_, value); }
        public string ApplyCode { get => applyCode_; set => Set(ref applyCode_, value); }
        public int? Authority { get => authority_; set => Set(ref authority_, value); }
        /// <summary>
        /// Begin and End dates come in nullable pairs (board, check-in, sales, stay); the class
        /// does not check that Begin precedes End or that both are set together.
        /// </summary>
        public DateTime? BoardDateBegin { get => boardDateBegin_; set => Set(ref boardDateBegin_, value); }
        public DateTime? BoardDateEnd { get => boardDateEnd_; set => Set(ref boardDateEnd_, value); }
        public int? BoardId { get => boardId_; set => Set(ref boardId_, value); }
        /// <summary>
        /// BoardSelect, CalcStyle, DayType, QuotaType and RoundType are non-nullable ints that read
        /// 0 until set, while CalcType, PacketStyle and PacketType are nullable.
        /// </summary>
        public int BoardSelect { get => boardSelect_; set => Set(ref boardSelect_, value); }
        /// <summary>
        /// The name is kept as spelled, so the JSON member and any binding must use BuyPacktetId
        /// exactly.
        /// </summary>
        public int? BuyPacktetId { get => buyPacktetId_; set => Set(ref buyPacktetId_, value); }
        public short? BuySale { get => buySale_; set => Set(ref buySale_, value); }
        public int CalcStyle { get => calcStyle_; set => Set(ref calcStyle_, value); }
        public int? CalcType { get => calcType_; set => Set(ref calcType_, value); }
        public DateTime? CheckinDateBegin { get => checkinDateBegin_; set => Set(ref checkinDateBegin_, value); }
        public DateTime? CheckinDateEnd { get => checkinDateEnd_; set => Set(ref checkinDateEnd_, value); }
        public string Code1 { get => code1_; set => Set(ref code1_, value); }
        public string Code2 { get => code2_; set => Set(ref code2_, value); }
        public string Code3 { get => code3_; set => Set(ref code3_, value); }
        /// <summary>
        /// ContractId, CurrencyId, HotelId, SeasonId and BoardId are nullable ids stored as numbers
        /// only; the class holds no navigation objects for them.
        /// </summary>
        public int? ContractId { get => contractId_; set => Set(ref contractId_, value); }
        public int? CurrencyId { get => currencyId_; set => Set(ref currencyId_, value); }
        public int DayType { get => dayType_; set => Set(ref dayType_, value); }
        /// <summary>
        /// Extra and AddDiscount are nullable ints stored as given; the class applies neither of
        /// them to any price.
        /// </summary>
        public int? Extra { get => extra_; set => Set(ref extra_, value); }
        /// <summary>
        /// One nullable int per weekday, Monday to Sunday, each a separate notifying property; the
        /// class does not combine them.
        /// </summary>
        public int? Friday { get => friday_; set => Set(ref friday_, value); }
        /// <summary>
        /// No JsonProperty attribute, so this list uses the serializer's own reference-loop
        /// setting, unlike the attributed lists below.
        /// </summary>
        public List<GolfPacketPeriod> GolfPacketPeriods { get => golfPacketPeriods_; set => Set(ref golfPacketPeriods_, value); }
        public int GrossTotal { get => grossTotal_; set => Set(ref grossTotal_, value); }
        public string GroupRemark { get => groupRemark_; set => Set(ref groupRemark_, value); }
        public int? HotelId { get => hotelId_; set => Set(ref hotelId_, value); }
        /// <summary>
        /// Plain auto-property in a class of notifying ones: changing Code raises no
        /// PropertyChanged, so a screen that marks the record Modified from that event does not
        /// notice it.
        /// </summary>
        public string Code { get; set; }
        public bool? IsApplyForWeb { get => isApplyForWeb_; set => Set(ref isApplyForWeb_, value); }
        /// <summary>
        /// The name is kept as spelled (IsManinPacket); it serialises and binds under that name.
        /// </summary>
        public bool? IsManinPacket { get => isManinPacket_; set => Set(ref isManinPacket_, value); }
        /// <summary>
        /// Non-nullable, so a packet with no main packet reads 0; the class does not look the id
        /// up.
        /// </summary>
        public int MainPacketId { get => mainPacketId_; set => Set(ref mainPacketId_, value); }
        public string MarketRemark { get => marketRemark_; set => Set(ref marketRemark_, value); }
        /// <summary>
        /// Min and Max adult and child counts are independent nullable ints; the class does not
        /// check that Min does not exceed Max.
        /// </summary>
        public int? MaxAdult { get => maxAdult_; set => Set(ref maxAdult_, value); }
        public DateTime? MaxCheckOutDate { get => maxCheckOutDate_; set => Set(ref maxCheckOutDate_, value); }
        public int? MaxChild { get => maxChild_; set => Set(ref maxChild_, value); }
        public int? MinAdult { get => minAdult_; set => Set(ref minAdult_, value); }
        public int? MinChild { get => minChild_; set => Set(ref minChild_, value); }
        public int? Monday { get => monday_; set => Set(ref monday_, value); }
        public string OperatorRemark { get => operatorRemark_; set => Set(ref operatorRemark_, value); }
        public int OptionDay { get => optionDay_; set => Set(ref optionDay_, value); }
        /// <summary>
        /// ReferenceLoopHandling.Ignore on the property and on its items makes Json.NET skip a
        /// reference back to an object already on the current serialisation path instead of raising
        /// the default loop error, so if a child points back to this Packet, the child is written
        /// without that loop.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketAccAdultPrice> PacketAccAdultPrices { get => packetAccAdultPrices_; set => Set(ref packetAccAdultPrices_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketBoardCost> PacketBoardCosts { get => packetBoardCosts_; set => Set(ref packetBoardCosts_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketCancelOperator> PacketCancelOperators { get => packetCancelOperators_; set => Set(ref packetCancelOperators_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketChild> PacketChilds { get => packetChilds_; set => Set(ref packetChilds_, value); }
        /// <summary>
        /// PacketCombinations and PacketsCombinations (further down) are two separate lists of the
        /// same PacketsCombination type with their own backing fields; each is serialised on its
        /// own, and nothing keeps them in step.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketsCombination> PacketCombinations { get => packetCombinations_; set => Set(ref packetCombinations_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketDay> PacketDays { get => packetDays_; set => Set(ref packetDays_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketFreeDay> PacketFreeDays { get => packetFreeDays_; set => Set(ref packetFreeDays_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketHotelFormGroup> PacketHotelFormGroups { get => packetHotelFormGroups_; set => Set(ref packetHotelFormGroups_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketHotelList> PacketHotelLists { get => packetHotelLists_; set => Set(ref packetHotelLists_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketHotelRegion> PacketHotelRegions { get => packetHotelRegions_; set => Set(ref packetHotelRegions_, value); }
        /// <summary>
        /// No JsonProperty here, so a loop through these items falls to the serializer's default
        /// handling; the same holds for PacketOperatorLists, PacketsOrders and PacketSpecialOrders.
        /// </summary>
        public List<PacketHotel> PacketHotels { get => packetHotels_; set => Set(ref packetHotels_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketIntegrationStatu> PacketIntegrationStatus { get => packetIntegrationStatus_; set => Set(ref packetIntegrationStatus_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketMarket> PacketMarkets { get => packetMarkets_; set => Set(ref packetMarkets_, value); }
        /// <summary>
        /// A notifying string; setting it to an equal string raises nothing, because string
        /// equality is by value.
        /// </summary>
        public string PacketName { get => packetName_; set => Set(ref packetName_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketOperatorGroup> PacketOperatorGroups { get => packetOperatorGroups_; set => Set(ref packetOperatorGroups_, value); }
        public List<PacketOperatorList> PacketOperatorLists { get => packetOperatorLists_; set => Set(ref packetOperatorLists_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketOperator> PacketOperators { get => packetOperators_; set => Set(ref packetOperators_, value); }
        /// <summary>
        /// PacketPercent and PayPercent are nullable doubles; the class stores them and derives no
        /// amount from them.
        /// </summary>
        public double? PacketPercent { get => packetPercent_; set => Set(ref packetPercent_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketRelease> PacketReleases { get => packetReleases_; set => Set(ref packetReleases_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketRoomType> PacketRoomTypes { get => packetRoomTypes_; set => Set(ref packetRoomTypes_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketsCombination> PacketsCombinations { get => packetsCombinations_; set => Set(ref packetsCombinations_, value); }
        public List<PacketsOrder> PacketsOrders { get => packetsOrders_; set => Set(ref packetsOrders_, value); }
        public List<PacketSpecialOrder> PacketSpecialOrders { get => packetSpecialOrders_; set => Set(ref packetSpecialOrders_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PacketSpoRoomType> PacketSpoRoomTypes { get => packetSpoRoomTypes_; set => Set(ref packetSpoRoomTypes_, value); }
        public int? PacketStyle { get => packetStyle_; set => Set(ref packetStyle_, value); }
        /// <summary>
        /// The name is kept as spelled, with two t's, in both the property and its element type
        /// PackettOperatorDif.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<PackettOperatorDif> PackettOperatorDifs { get => packettOperatorDifs_; set => Set(ref packettOperatorDifs_, value); }
        public int? PacketType { get => packetType_; set => Set(ref packetType_, value); }
        /// <summary>
        /// Decimal, where Amount and the percentages are double; converting between the two types
        /// in C# needs an explicit cast.
        /// </summary>
        public decimal PayAmount { get => payAmount_; set => Set(ref payAmount_, value); }
        public DateTime? PayDate { get => payDate_; set => Set(ref payDate_, value); }
        public double? PayPercent { get => payPercent_; set => Set(ref payPercent_, value); }
        public int QuotaType { get => quotaType_; set => Set(ref quotaType_, value); }
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public DateTime RecordDate { get => recordDate_; set => Set(ref recordDate_, value); }
        /// <summary>
        /// RecordSource and SourceId are separate non-nullable ints; the class does not relate
        /// them.
        /// </summary>
        public int RecordSource { get => recordSource_; set => Set(ref recordSource_, value); }
        public string RecordUser { get => recordUser_; set => Set(ref recordUser_, value); }
        public string Remark { get => remark_; set => Set(ref remark_, value); }
        /// <summary>
        /// The lower-case name is kept as declared, so Json.NET writes the member as rollingDay and
        /// a binding must use that case.
        /// </summary>
        public int? rollingDay { get => rollingDay_; set => Set(ref rollingDay_, value); }
        public int? RoomPax { get => roomPax_; set => Set(ref roomPax_, value); }
        /// <summary>
        /// Non-nullable double beside the nullable RoomPaxPrice and RoomPax: an unset percent reads
        /// 0, while an unset price reads null.
        /// </summary>
        public double RoomPaxPercent { get => roomPaxPercent_; set => Set(ref roomPaxPercent_, value); }
        public double? RoomPaxPrice { get => roomPaxPrice_; set => Set(ref roomPaxPrice_, value); }
        public int RoundType { get => roundType_; set => Set(ref roundType_, value); }
        public DateTime? SalesDateBegin { get => salesDateBegin_; set => Set(ref salesDateBegin_, value); }
        public DateTime? SalesDateEnd { get => salesDateEnd_; set => Set(ref salesDateEnd_, value); }
        public int? Saturday { get => saturday_; set => Set(ref saturday_, value); }
        /// <summary>
        /// SaveDate and RecordDate are non-nullable and read DateTime.MinValue when unset, while
        /// UpdateDate is nullable here.
        /// </summary>
        public DateTime SaveDate { get => saveDate_; set => Set(ref saveDate_, value); }
        public int? SeasonId { get => seasonId_; set => Set(ref seasonId_, value); }
        /// <summary>
        /// Selected is an int, not a bool, so it can hold values beyond 0 and 1; nothing here
        /// limits its range.
        /// </summary>
        public int Selected { get => selected_; set => Set(ref selected_, value); }
        /// <summary>
        /// Non-nullable bool here, where Operator holds a SendSpoMail of type bool?.
        /// </summary>
        public bool SendSpoMail { get => sendSpoMail_; set => Set(ref sendSpoMail_, value); }
        public int SourceId { get => sourceId_; set => Set(ref sourceId_, value); }
        public string SpoRemark { get => spoRemark_; set => Set(ref spoRemark_, value); }
        /// <summary>
        /// State is a notifying property, so a change of State itself raises PropertyChanged named
        /// State.
        /// </summary>
        public State State { get => state_; set => Set(ref state_, value); }
        public DateTime? StayDateBegin { get => stayDateBegin_; set => Set(ref stayDateBegin_, value); }
        public DateTime? StayDateEnd { get => stayDateEnd_; set => Set(ref stayDateEnd_, value); }
        /// <summary>
        /// StayDaysBegin and StayDaysEnd are nullable ints set independently of StayDateBegin and
        /// StayDateEnd.
        /// </summary>
        public int? StayDaysBegin { get => stayDaysBegin_; set => Set(ref stayDaysBegin_, value); }
        public int? StayDaysEnd { get => stayDaysEnd_; set => Set(ref stayDaysEnd_, value); }
        public int? Sunday { get => sunday_; set => Set(ref sunday_, value); }
        public int? Thursday { get => thursday_; set => Set(ref thursday_, value); }
        public int? Tuesday { get => tuesday_; set => Set(ref tuesday_, value); }
        public DateTime? UpdateDate { get => updateDate_; set => Set(ref updateDate_, value); }
        public string UpdateUser { get => updateUser_; set => Set(ref updateUser_, value); }
        public int? Wednesday { get => wednesday_; set => Set(ref wednesday_, value); }
        /// <summary>
        /// WithChild and WithContract are non-nullable ints, so they read 0 until set.
        /// </summary>
        public int WithChild { get => withChild_; set => Set(ref withChild_, value); }
        public int WithContract { get => withContract_; set => Set(ref withContract_, value); }
    
        /// <summary>
        /// Backing fields for the properties above; writing one directly skips Set and raises no
        /// event.
        /// </summary>
        private int? addDiscount_;
        private int adultAge_;
        private int? adultAgeEnd_;
        private double? amount_;
        private string applyCode_;
        private int? authority_;
        private DateTime? boardDateBegin_;
        private DateTime? boardDateEnd_;
        private int? boardId_;
        private int boardSelect_;
        private int? buyPacktetId_;
        private short? buySale_;
        private int calcStyle_;
        private int? calcType_;
        private DateTime? checkinDateBegin_;
        private DateTime? checkinDateEnd_;
        private string code1_;
        private string code2_;
        private string code3_;
        private int? contractId_;
        private int? currencyId_;
        private int dayType_;
        private int? extra_;
        private int? friday_;
        /// <summary>
        /// Each list field has an initialiser, so a new Packet starts with empty collections rather
        /// than null; replacing one through its property raises PropertyChanged, but adding items
        /// does not.
        /// </summary>
        private List<GolfPacketPeriod> golfPacketPeriods_ = new List<GolfPacketPeriod>();
        private int grossTotal_;
        private string groupRemark_;
        private int? hotelId_;
        private bool? isApplyForWeb_;
        private bool? isManinPacket_;
        private int mainPacketId_;
        private string marketRemark_;
        private int? maxAdult_;
        private DateTime? maxCheckOutDate_;
        private int? maxChild_;
        private int? minAdult_;
        private int? minChild_;
        private int? monday_;
        private string operatorRemark_;
        private int optionDay_;
        private List<PacketAccAdultPrice> packetAccAdultPrices_ = new List<PacketAccAdultPrice>();
        private List<PacketBoardCost> packetBoardCosts_ = new List<PacketBoardCost>();
        private List<PacketCancelOperator> packetCancelOperators_ = new List<PacketCancelOperator>();
        private List<PacketChild> packetChilds_ = new List<PacketChild>();
        /// <summary>
        /// Backing field of PacketCombinations, separate from packetsCombinations_ below, though
        /// both hold PacketsCombination.
        /// </summary>
        private List<PacketsCombination> packetCombinations_ = new List<PacketsCombination>();
        private List<PacketDay> packetDays_ = new List<PacketDay>();
        private List<PacketFreeDay> packetFreeDays_ = new List<PacketFreeDay>();
        private List<PacketHotelFormGroup> packetHotelFormGroups_ = new List<PacketHotelFormGroup>();
        private List<PacketHotelList> packetHotelLists_ = new List<PacketHotelList>();
        private List<PacketHotelRegion> packetHotelRegions_ = new List<PacketHotelRegion>();
        /// <summary>
        /// packetHotels_ is initialised like the other lists, even though its property carries no
        /// JsonProperty attribute.
        /// </summary>
        private List<PacketHotel> packetHotels_ = new List<PacketHotel>();
        private List<PacketIntegrationStatu> packetIntegrationStatus_ = new List<PacketIntegrationStatu>();
        private List<PacketMarket> packetMarkets_ = new List<PacketMarket>();
        private string packetName_;
        private List<PacketOperatorGroup> packetOperatorGroups_ = new List<PacketOperatorGroup>();
        private List<PacketOperatorList> packetOperatorLists_ = new List<PacketOperatorList>();
        private List<PacketOperator> packetOperators_ = new List<PacketOperator>();
        private double? packetPercent_;
        private List<PacketRelease> packetReleases_ = new List<PacketRelease>();
        private List<PacketRoomType> packetRoomTypes_ = new List<PacketRoomType>();
        /// <summary>
        /// Backing field of PacketsCombinations; see packetCombinations_.
        /// </summary>
        private List<PacketsCombination> packetsCombinations_ = new List<PacketsCombination>();
        private List<PacketsOrder> packetsOrders_ = new List<PacketsOrder>();
        private List<PacketSpecialOrder> packetSpecialOrders_ = new List<PacketSpecialOrder>();
        private List<PacketSpoRoomType> packetSpoRoomTypes_ = new List<PacketSpoRoomType>();
        private int? packetStyle_;
        private List<PackettOperatorDif> packettOperatorDifs_ = new List<PackettOperatorDif>();
        private int? packetType_;
        private decimal payAmount_;
        private DateTime? payDate_;
        /// <summary>
        /// payPercent_ and packetPercent_ start null, unlike roomPaxPercent_, which starts at 0.
        /// </summary>
        private double? payPercent_;
        private int quotaType_;
        private int recId_;
        private DateTime recordDate_;
        private int recordSource_;
        private string recordUser_;
        private string remark_;
        private int? rollingDay_;
        private int? roomPax_;
        private double roomPaxPercent_;
        private double? roomPaxPrice_;
        private int roundType_;
        private DateTime? salesDateBegin_;
        private DateTime? salesDateEnd_;
        private int? saturday_;
        private DateTime saveDate_;
        private int? seasonId_;
        private int selected_;
        private bool sendSpoMail_;
        private int sourceId_;
        private string spoRemark_;
        /// <summary>
        /// Starts at the State type's default; nothing in the class assigns it.
        /// </summary>
        private State state_;
        private DateTime? stayDateBegin_;
        private DateTime? stayDateEnd_;
        private int? stayDaysBegin_;
        private int? stayDaysEnd_;
        private int? sunday_;
        private int? thursday_;
        private int? tuesday_;
        private DateTime? updateDate_;
        private string updateUser_;
        private int? wednesday_;
        private int withChild_;
        /// <summary>
        /// Last backing field; a new notifying property needs a field like these and a setter that
        /// calls Set for its change to reach PropertyChanged.
        /// </summary>
        private int withContract_;
    }
}
