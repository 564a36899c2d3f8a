// BelteTix.Data.ResStopSale: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// A stop-sale record with its child lists. Every property reads a private backing field and
    /// writes through the inherited Set with a reference to that field, so whatever Set adds on
    /// assignment applies to all of them; a new property should follow the same pattern with its
    /// own field.
    /// </summary>
    public class ResStopSale : NotifyingRecord, StateObject
    {
        /// <summary>
        /// Active, NucleusStatus, OnlineStatus and RecordSource are non-nullable ints, so a new
        /// record starts with 0 in each rather than with null.
        /// </summary>
        public int Active { get => active_; set => Set(ref active_, value); }
        public int? Authority { get => authority_; set => Set(ref authority_, value); }
        /// <summary>
        /// BeginDate and EndDate may be null, and a lifted comparison with null yields false, so a
        /// test such as stayDate &gt;= BeginDate is false when BeginDate is null; check HasValue
        /// first.
        /// </summary>
        public DateTime? BeginDate { get => beginDate_; set => Set(ref beginDate_, value); }
        public string BoardRemark { get => boardRemark_; set => Set(ref boardRemark_, value); }
        public string Code1 { get => code1_; set => Set(ref code1_, value); }
        public string Code2 { get => code2_; set => Set(ref code2_, value); }
        public string Code3 { get => code3_; set => Set(ref code3_, value); }
        /// <summary>
        /// DeclareDate is not nullable, so a record built without it holds DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime DeclareDate { get => declareDate_; set => Set(ref declareDate_, value); }
        public DateTime? EndDate { get => endDate_; set => Set(ref endDate_, value); }
        public string GroupRemark { get => groupRemark_; set => Set(ref groupRemark_, value); }
        public int? HotelId { get => hotelId_; set => Set(ref hotelId_, value); }
        public bool? IsCheckinStop { get => isCheckinStop_; set => Set(ref isCheckinStop_, value); }
        public string MarketRemark { get => marketRemark_; set => Set(ref marketRemark_, value); }
        public int? MinStayDay { get => minStayDay_; set => Set(ref minStayDay_, value); }
        public int NucleusStatus { get => nucleusStatus_; set => Set(ref nucleusStatus_, value); }
        public int OnlineStatus { get => onlineStatus_; set => Set(ref onlineStatus_, value); }
        public string OperatorRemark { get => operatorRemark_; set => Set(ref operatorRemark_, value); }
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public int RecordSource { get => recordSource_; set => Set(ref recordSource_, value); }
        public string RecordUser { get => recordUser_; set => Set(ref recordUser_, value); }
        public string Remark { get => remark_; set => Set(ref remark_, value); }
        /// <summary>
        /// RoomNumber and SaleRoomNumber are separate non-nullable counts that start at 0; nothing
        /// here derives one from the other.
        /// </summary>
        public int RoomNumber { get => roomNumber_; set => Set(ref roomNumber_, value); }
        public string RoomRemark { get => roomRemark_; set => Set(ref roomRemark_, value); }
        public int SaleInformationId { get => saleInformationId_; set => Set(ref saleInformationId_, value); }
        public int SaleRoomNumber { get => saleRoomNumber_; set => Set(ref saleRoomNumber_, value); }
        public DateTime? SaveDate { get => saveDate_; set => Set(ref saveDate_, value); }
        public int SourceId { get => sourceId_; set => Set(ref sourceId_, value); }
        public State State { get => state_; set => Set(ref state_, value); }
        /// <summary>
        /// StopSaleBoards is the only list given an instance at construction; the other six lists
        /// start null, so a loop over StopSaleMarkets, StopSaleRooms or the rest on a new record
        /// throws unless the caller assigns them or checks for null.
        /// </summary>
        public List<StopSaleBoard> StopSaleBoards { get => stopSaleBoards_; set => Set(ref stopSaleBoards_, value); }
        public List<StopSaleMarket> StopSaleMarkets { get => stopSaleMarkets_; set => Set(ref stopSaleMarkets_, value); }
        public List<StopSaleOperatorDif> StopSaleOperatorDifs { get => stopSaleOperatorDifs_; set => Set(ref stopSaleOperatorDifs_, value); }
        public List<StopSaleOperatorList> StopSaleOperatorLists { get => stopSaleOperatorLists_; set => Set(ref stopSaleOperatorLists_, value); }
        public List<StopSaleOperator> StopSaleOperators { get => stopSaleOperators_; set => Set(ref stopSaleOperators_, value); }
        public List<StopSaleOpGroup> StopSaleOpGroups { get => stopSaleOpGroups_; set => Set(ref stopSaleOpGroups_, value); }
        public List<StopSaleRoom> StopSaleRooms { get => stopSaleRooms_; set => Set(ref stopSaleRooms_, value); }
        public int? StopType { get => stopType_; set => Set(ref stopType_, value); }
        public DateTime? UpdateDate { get => updateDate_; set => Set(ref updateDate_, value); }
        public string UpdateUser { get => updateUser_; set => Set(ref updateUser_, value); }
    
        /// <summary>
        /// Backing fields; their defaults are the record's starting values: 0, false or
        /// DateTime.MinValue for value types, and null for nullable types, strings and all lists
        /// but one.
        /// </summary>
        private int active_;
        private int? authority_;
        private DateTime? beginDate_;
        private string boardRemark_;
        private string code1_;
        private string code2_;
        private string code3_;
        private DateTime declareDate_;
        private DateTime? endDate_;
        private string groupRemark_;
        private int? hotelId_;
        private bool? isCheckinStop_;
        private string marketRemark_;
        private int? minStayDay_;
        private int nucleusStatus_;
        private int onlineStatus_;
        private string operatorRemark_;
        private int recId_;
        private int recordSource_;
        private string recordUser_;
        private string remark_;
        private int roomNumber_;
        private string roomRemark_;
        private int saleInformationId_;
        private int saleRoomNumber_;
        private DateTime? saveDate_;
        private int sourceId_;
        private State state_;
        /// <summary>
        /// An empty list, so a new record can take boards with StopSaleBoards.Add without assigning
        /// a list first; assigning through the setter replaces this instance.
        /// </summary>
        private List<StopSaleBoard> stopSaleBoards_ = new List<StopSaleBoard>();
        private List<StopSaleMarket> stopSaleMarkets_;
        private List<StopSaleOperatorDif> stopSaleOperatorDifs_;
        private List<StopSaleOperatorList> stopSaleOperatorLists_;
        private List<StopSaleOperator> stopSaleOperators_;
        private List<StopSaleOpGroup> stopSaleOpGroups_;
        private List<StopSaleRoom> stopSaleRooms_;
        private int? stopType_;
        private DateTime? updateDate_;
        private string updateUser_;
    }
}
