// BelteTix.Data.Flight: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// Holds one flight definition: codes, departure and arrival airports (FromId, ToId), a date
    /// range, company, details and a State. Every stored property keeps its value in a private
    /// backing field and writes through the inherited Set(ref field, value), so each change passes
    /// through one call. The read-only Id and the JSON-ignored DepAirportId and ArrAirportId are
    /// views over RecId, FromId and ToId with no storage of their own.
    /// </summary>
    public class Flight : NotifyingRecord, StateObject
    {
        public int AirPortId { get => airPortId_; set => Set(ref airPortId_, value); }
        public string All21 { get => all21_; set => Set(ref all21_, value); }
        public string All22 { get => all22_; set => Set(ref all22_, value); }
        public string All23 { get => all23_; set => Set(ref all23_, value); }
        public int? Authority { get => authority_; set => Set(ref authority_, value); }
        public DateTime? BeginDate { get => beginDate_; set => Set(ref beginDate_, value); }
        public string Code1 { get => code1_; set => Set(ref code1_, value); }
        public string Code2 { get => code2_; set => Set(ref code2_, value); }
        public string Code3 { get => code3_; set => Set(ref code3_, value); }
        public DateTime? EndDate { get => endDate_; set => Set(ref endDate_, value); }
        public string FlightCode { get => flightCode_; set => Set(ref flightCode_, value); }
        public int? FlightCompanyId { get => flightCompanyId_; set => Set(ref flightCompanyId_, value); }
        /// <summary>
        /// Replacing the list goes through Set, but adding to or removing from it in place does
        /// not.
        /// </summary>
        public List<FlightDetail> FlightDetails { get => flightDetails_; set => Set(ref flightDetails_, value); }
        public byte FlightType { get => flightType_; set => Set(ref flightType_, value); }
        public int? FromId { get => fromId_; set => Set(ref fromId_, value); }
        public int LineInfo { get => lineInfo_; set => Set(ref lineInfo_, value); }
        public int? MeetingPlaceId { get => meetingPlaceId_; set => Set(ref meetingPlaceId_, value); }
        public int Passive { get => passive_; set => Set(ref passive_, value); }
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        /// <summary>
        /// RecordDate is non-nullable and reads DateTime.MinValue until set, unlike BeginDate and
        /// EndDate.
        /// </summary>
        public DateTime RecordDate { get => recordDate_; set => Set(ref recordDate_, value); }
        public string RecordUser { get => recordUser_; set => Set(ref recordUser_, value); }
        public int Region { get => region_; set => Set(ref region_, value); }
        public string Remark { get => remark_; set => Set(ref remark_, value); }
        public int? RoundTrip { get => roundTrip_; set => Set(ref roundTrip_, value); }
        public State State { get => state_; set => Set(ref state_, value); }
        public int? ToId { get => toId_; set => Set(ref toId_, value); }
    
        /// <summary>
        /// Backing fields for the properties above; writing one directly skips the Set call its
        /// property makes.
        /// </summary>
        private int airPortId_;
        private string all21_;
        private string all22_;
        private string all23_;
        private int? authority_;
        private DateTime? beginDate_;
        private string code1_;
        private string code2_;
        private string code3_;
        private DateTime? endDate_;
        private string flightCode_;
        private int? flightCompanyId_;
        private List<FlightDetail> flightDetails_;
        private byte flightType_;
        private int? fromId_;
        private int lineInfo_;
        private int? meetingPlaceId_;
        private int passive_;
        private int recId_;
        private DateTime recordDate_;
        private string recordUser_;
        private int region_;
        private string remark_;
        private int? roundTrip_;
        private State state_;
        private int? toId_;
        /// <summary>
        /// Departure, InsuranceId and Return follow the same field-and-Set pattern as the
        /// properties above.
        /// </summary>
        public string Departure { get => departure_; set => Set(ref departure_, value); }
        public int InsuranceId { get => insuranceId_; set => Set(ref insuranceId_, value); }
        public string Return { get => return_; set => Set(ref return_, value); }
        private string departure_;
        private int insuranceId_;
        private string return_;
        /// <summary>The record's key under the name the transfer operation's export reads: the same as RecId.</summary>
        public int? Id => RecId;
        /// <summary>The departure and arrival airports (regions) under the names the transfer operation's workbook reads: the same values as FromId and ToId.</summary>
        [JsonIgnore] public int? DepAirportId { get => FromId; set => FromId = value; }
        /// <summary>
        /// ArrAirportId has no field: reading it reads ToId and writing it sets ToId, so the change
        /// goes through ToId's Set call; Json.NET skips it, while the get-only Id above is still
        /// serialized next to RecId.
        /// </summary>
        [JsonIgnore] public int? ArrAirportId { get => ToId; set => ToId = value; }
    }
}
