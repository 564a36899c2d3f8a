// BelteTix.Data.Operator: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// Mixes two kinds of property: most setters go through NotifyingRecord.Set and raise
    /// PropertyChanged on a real change, but SendStopSaleMail, SendSpoMail, SpoTrackingNumber,
    /// Code1, Code2, Code3, FormGroupId and InitiateCode are plain auto-properties, so editing them
    /// raises nothing. The Code, Country, Name and Id aliases store no value of their own.
    /// </summary>
    public class Operator : NotifyingRecord, StateObject
    {
        public bool? SendStopSaleMail { get; set; }
        public bool? SendSpoMail { get; set; }
        public string SpoTrackingNumber { get; set; }
        public string Address1 { get => address1_; set => Set(ref address1_, value); }
        public string Address2 { get => address2_; set => Set(ref address2_, value); }
        public int? ArrivalFlight { get => arrivalFlight_; set => Set(ref arrivalFlight_, value); }
        public int Authority { get => authority_; set => Set(ref authority_, value); }
        public int BankId { get => bankId_; set => Set(ref bankId_, value); }
        public string City { get => city_; set => Set(ref city_, value); }
        /// <summary>The operator's code under the name the text integrations read: the same value as OperatorCode.</summary>
        [JsonIgnore] public string Code { get => OperatorCode; set => OperatorCode = value; }
        public int? Confirme { get => confirme_; set => Set(ref confirme_, value); }
        /// <summary>
        /// Also read and written through the Country alias, which reports null as 0 and always
        /// stores a non-null value, so a null CountryId read through Country and written back
        /// becomes 0.
        /// </summary>
        public int? CountryId { get => countryId_; set => Set(ref countryId_, value); }
        public int? DepartureFlight { get => departureFlight_; set => Set(ref departureFlight_, value); }
        public string Email { get => email_; set => Set(ref email_, value); }
        public int? MarketId { get => marketId_; set => Set(ref marketId_, value); }
        /// <summary>
        /// The child lists start null, because their backing fields have no initialiser, and they
        /// compare by reference, so Add on the current list raises no PropertyChanged.
        /// </summary>
        public List<OperatorAirPort> OperatorAirPorts { get => operatorAirPorts_; set => Set(ref operatorAirPorts_, value); }
        /// <summary>
        /// Also written through the Code alias; because the Set call sits in this setter, a change
        /// made via Code raises PropertyChanged named OperatorCode, not Code.
        /// </summary>
        public string OperatorCode { get => operatorCode_; set => Set(ref operatorCode_, value); }
        public List<OperatorEmail> OperatorEmails { get => operatorEmails_; set => Set(ref operatorEmails_, value); }
        public int? OperatorGroupId { get => operatorGroupId_; set => Set(ref operatorGroupId_, value); }
        /// <summary>
        /// Also reached through the Name alias; a change made there raises PropertyChanged named
        /// OperatorName.
        /// </summary>
        public string OperatorName { get => operatorName_; set => Set(ref operatorName_, value); }
        public List<OperatorServiceAddress> OperatorServiceAddresses { get => operatorServiceAddresses_; set => Set(ref operatorServiceAddresses_, value); }
        /// <summary>
        /// Also exposed as the read-only Id. Id has no JsonIgnore, so Json.NET writes it alongside
        /// RecId, and because it has no setter it is not read back on deserialisation.
        /// </summary>
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public DateTime RecordDate { get => recordDate_; set => Set(ref recordDate_, value); }
        public string RecordUser { get => recordUser_; set => Set(ref recordUser_, value); }
        public State State { get => state_; set => Set(ref state_, value); }
        public int? TransferType { get => transferType_; set => Set(ref transferType_, value); }
        public string TuiOperators { get => tuiOperators_; set => Set(ref tuiOperators_, value); }
        public string WebIntegrationAddress { get => webIntegrationAddress_; set => Set(ref webIntegrationAddress_, value); }
        public int? WebIntegrationUser { get => webIntegrationUser_; set => Set(ref webIntegrationUser_, value); }
    
        /// <summary>
        /// Backing fields; assigning them directly skips Set and raises no PropertyChanged.
        /// </summary>
        private string address1_;
        private string address2_;
        private int? arrivalFlight_;
        private int authority_;
        private int bankId_;
        private string city_;
        private int? confirme_;
        private int? countryId_;
        private int? departureFlight_;
        private string email_;
        private int? marketId_;
        private List<OperatorAirPort> operatorAirPorts_;
        private string operatorCode_;
        private List<OperatorEmail> operatorEmails_;
        private int? operatorGroupId_;
        private string operatorName_;
        private List<OperatorServiceAddress> operatorServiceAddresses_;
        private int recId_;
        private DateTime recordDate_;
        private string recordUser_;
        private State state_;
        private int? transferType_;
        private string tuiOperators_;
        private string webIntegrationAddress_;
        private int? webIntegrationUser_;
        /// <summary>The operator's country under the name the Prime import reads: the same value as CountryId.</summary>
        [JsonIgnore] public int Country { get => CountryId ?? 0; set => CountryId = value; }
        public string CurCode { get => curCode_; set => Set(ref curCode_, value); }
        /// <summary>
        /// A bool here, where OnlyTransfer and OnlyTransferCustomer hold Deleted as an int.
        /// </summary>
        public bool Deleted { get => deleted_; set => Set(ref deleted_, value); }
        /// <summary>The record's key under the name the transfer operation's export reads: the same as RecId.</summary>
        public int Id => RecId;
        /// <summary>
        /// Separate from RecId and from Id; nothing in the class links its value to them.
        /// </summary>
        public int OperatorId { get => operatorId_; set => Set(ref operatorId_, value); }
        private string curCode_;
        private bool deleted_;
        private int operatorId_;
        /// <summary>
        /// Code1 to Code3 are plain auto-properties, so an edit screen listening to PropertyChanged
        /// does not see changes to them.
        /// </summary>
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public int? FormGroupId { get; set; }
        public string Code3 { get; set; }
        public string InitiateCode { get; set; }
        /// <summary>The operator's name under the name the transfer change import reads: the same value as OperatorName.</summary>
        [JsonIgnore] public string Name { get => OperatorName; set => OperatorName = value; }
    }
}
