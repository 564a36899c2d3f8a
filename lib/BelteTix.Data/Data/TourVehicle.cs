// BelteTix.Data.TourVehicle: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Each property keeps its value in the matching private field declared below and writes it
    /// through the base class's Set, passing the field by reference so Set can assign it. Getters
    /// return the field directly, so reading a property never goes through Set.
    /// </summary>
    public class TourVehicle : NotifyingRecord, StateObject
    {
        public int? Adult { get => adult_; set => Set(ref adult_, value); }
        public int? Baby { get => baby_; set => Set(ref baby_, value); }
        /// <summary>
        /// BeginDate, EndDate and the other DateTime? members read null until set, while RecordDate
        /// and UpdateDate are plain DateTime and read DateTime.MinValue on a new record.
        /// </summary>
        public DateTime? BeginDate { get => beginDate_; set => Set(ref beginDate_, value); }
        public int BreakPoint { get => breakPoint_; set => Set(ref breakPoint_, value); }
        public int? Child { get => child_; set => Set(ref child_, value); }
        public string Code1 { get => code1_; set => Set(ref code1_, value); }
        public string Code2 { get => code2_; set => Set(ref code2_, value); }
        public string Code3 { get => code3_; set => Set(ref code3_, value); }
        public string Color { get => color_; set => Set(ref color_, value); }
        public double Cost { get => cost_; set => Set(ref cost_, value); }
        public int? CostCurrencyId { get => costCurrencyId_; set => Set(ref costCurrencyId_, value); }
        public int? CostType { get => costType_; set => Set(ref costType_, value); }
        public int CreateType { get => createType_; set => Set(ref createType_, value); }
        public double Distance { get => distance_; set => Set(ref distance_, value); }
        /// <summary>
        /// Driver and DriverId are separate members with separate fields, and the setter of one
        /// hands only its own field to Set. Nothing here copies the id from the object or back, so
        /// the two can disagree unless the caller sets both. The same holds for Guide/GuideId,
        /// Vehicle/VehicleId, MeetingPlace/MeetingPlaceId and TourDate/TourDateId.
        /// </summary>
        public Driver Driver { get => driver_; set => Set(ref driver_, value); }
        public Driver Driver1 { get => driver1_; set => Set(ref driver1_, value); }
        /// <summary>
        /// Driver2Id and InfoGuideId are plain int, so an unset value reads 0, whereas DriverId and
        /// GuideId are int? and read null. Code that tests for a missing id has to use the matching
        /// check for each.
        /// </summary>
        public int Driver2Id { get => driver2Id_; set => Set(ref driver2Id_, value); }
        public int? DriverId { get => driverId_; set => Set(ref driverId_, value); }
        /// <summary>
        /// Drivers, Guides and Vehicles are single strings held apart from the Driver, Guide and
        /// Vehicle objects and their ids. Setting one does not update the others.
        /// </summary>
        public string Drivers { get => drivers_; set => Set(ref drivers_, value); }
        public string DutyCode { get => dutyCode_; set => Set(ref dutyCode_, value); }
        public DateTime? EndDate { get => endDate_; set => Set(ref endDate_, value); }
        public DateTime? EndTime { get => endTime_; set => Set(ref endTime_, value); }
        /// <summary>
        /// GroupCode is the only string declared string?. Nullable annotations change no runtime
        /// behavior, so it and every other string member read null until assigned.
        /// </summary>
        public string? GroupCode { get => groupCode_; set => Set(ref groupCode_, value); }
        public Guide Guide { get => guide_; set => Set(ref guide_, value); }
        public Guide Guide1 { get => guide1_; set => Set(ref guide1_, value); }
        public int GuideChanged { get => guideChanged_; set => Set(ref guideChanged_, value); }
        public int? GuideId { get => guideId_; set => Set(ref guideId_, value); }
        public string Guides { get => guides_; set => Set(ref guides_, value); }
        public int InfoGuideId { get => infoGuideId_; set => Set(ref infoGuideId_, value); }
        public double LocalAmount { get => localAmount_; set => Set(ref localAmount_, value); }
        /// <summary>
        /// Lock is bool? and so has three values: null, false and true. A test such as Lock == true
        /// treats null the same as false, while Lock != false treats null the same as true.
        /// </summary>
        public bool? Lock { get => lock_; set => Set(ref lock_, value); }
        public int? MainRecId { get => mainRecId_; set => Set(ref mainRecId_, value); }
        public MeetingPlace MeetingPlace { get => meetingPlace_; set => Set(ref meetingPlace_, value); }
        public int? MeetingPlaceId { get => meetingPlaceId_; set => Set(ref meetingPlaceId_, value); }
        public DateTime? MeetingTime { get => meetingTime_; set => Set(ref meetingTime_, value); }
        public string OperationCode { get => operationCode_; set => Set(ref operationCode_, value); }
        public DateTime? OperationDate { get => operationDate_; set => Set(ref operationDate_, value); }
        public int Rate { get => rate_; set => Set(ref rate_, value); }
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public DateTime RecordDate { get => recordDate_; set => Set(ref recordDate_, value); }
        public string RecordUser { get => recordUser_; set => Set(ref recordUser_, value); }
        public string Remark { get => remark_; set => Set(ref remark_, value); }
        public string ReturnPlace { get => returnPlace_; set => Set(ref returnPlace_, value); }
        public int? RouteId { get => routeId_; set => Set(ref routeId_, value); }
        public int? ServiceTypeId { get => serviceTypeId_; set => Set(ref serviceTypeId_, value); }
        public bool ShowOnSupplier { get => showOnSupplier_; set => Set(ref showOnSupplier_, value); }
        /// <summary>
        /// Sms and GuideChanged are int with a default of 0, and the class places no range on their
        /// values.
        /// </summary>
        public int Sms { get => sms_; set => Set(ref sms_, value); }
        public bool SpecialPrice { get => specialPrice_; set => Set(ref specialPrice_, value); }
        public string StartPlace { get => startPlace_; set => Set(ref startPlace_, value); }
        public DateTime? StartTime { get => startTime_; set => Set(ref startTime_, value); }
        public State State { get => state_; set => Set(ref state_, value); }
        public string TabelaNo { get => tabelaNo_; set => Set(ref tabelaNo_, value); }
        public int TaskType { get => taskType_; set => Set(ref taskType_, value); }
        public TourDate TourDate { get => tourDate_; set => Set(ref tourDate_, value); }
        public int? TourDateId { get => tourDateId_; set => Set(ref tourDateId_, value); }
        public int? TourGuideId { get => tourGuideId_; set => Set(ref tourGuideId_, value); }
        public int? TourType { get => tourType_; set => Set(ref tourType_, value); }
        /// <summary>
        /// TourVehicleCosts and TransferVehicleDetails start null on a new record, while
        /// TourVehicleTickets starts as an empty list from its field initializer.
        /// </summary>
        public List<TourVehicleCost> TourVehicleCosts { get => tourVehicleCosts_; set => Set(ref tourVehicleCosts_, value); }
        public List<TourVehicleTicket> TourVehicleTickets { get => tourVehicleTickets_; set => Set(ref tourVehicleTickets_, value); }
        public int TransferType { get => transferType_; set => Set(ref transferType_, value); }
        public int? TransferTypeId { get => transferTypeId_; set => Set(ref transferTypeId_, value); }
        public string TransferVehicle { get => transferVehicle_; set => Set(ref transferVehicle_, value); }
        public List<TransferVehicleDetail> TransferVehicleDetails { get => transferVehicleDetails_; set => Set(ref transferVehicleDetails_, value); }
        /// <summary>
        /// UETDSActive is a plain bool defaulting to false, while UETDSDontSend is bool? and can
        /// also be null. This class does not force the two flags to agree.
        /// </summary>
        public bool UETDSActive { get => uETDSActive_; set => Set(ref uETDSActive_, value); }
        public bool? UETDSDontSend { get => uETDSDontSend_; set => Set(ref uETDSDontSend_, value); }
        public DateTime UpdateDate { get => updateDate_; set => Set(ref updateDate_, value); }
        public string UpdateUser { get => updateUser_; set => Set(ref updateUser_, value); }
        public Vehicle Vehicle { get => vehicle_; set => Set(ref vehicle_, value); }
        public int? VehicleId { get => vehicleId_; set => Set(ref vehicleId_, value); }
        public string Vehicles { get => vehicles_; set => Set(ref vehicles_, value); }
        public int? VehicleType { get => vehicleType_; set => Set(ref vehicleType_, value); }
    
        /// <summary>
        /// These backing fields are what Set receives by reference. Each getter and setter names
        /// its field directly, so renaming or retyping a property requires changing its field to
        /// match.
        /// </summary>
        private int? adult_;
        private int? baby_;
        private DateTime? beginDate_;
        private int breakPoint_;
        private int? child_;
        private string code1_;
        private string code2_;
        private string code3_;
        private string color_;
        private double cost_;
        private int? costCurrencyId_;
        private int? costType_;
        private int createType_;
        private double distance_;
        private Driver driver_;
        private Driver driver1_;
        private int driver2Id_;
        private int? driverId_;
        private string drivers_;
        private string dutyCode_;
        private DateTime? endDate_;
        private DateTime? endTime_;
        private string? groupCode_;
        private Guide guide_;
        private Guide guide1_;
        private int guideChanged_;
        private int? guideId_;
        private string guides_;
        private int infoGuideId_;
        private double localAmount_;
        private bool? lock_;
        private int? mainRecId_;
        private MeetingPlace meetingPlace_;
        private int? meetingPlaceId_;
        private DateTime? meetingTime_;
        private string operationCode_;
        private DateTime? operationDate_;
        private int rate_;
        private int recId_;
        private DateTime recordDate_;
        private string recordUser_;
        private string remark_;
        private string returnPlace_;
        private int? routeId_;
        private int? serviceTypeId_;
        private bool showOnSupplier_;
        private int sms_;
        private bool specialPrice_;
        private string startPlace_;
        private DateTime? startTime_;
        private State state_;
        private string tabelaNo_;
        private int taskType_;
        private TourDate tourDate_;
        private int? tourDateId_;
        private int? tourGuideId_;
        private int? tourType_;
        /// <summary>
        /// This field has no initializer, so it stays null until TourVehicleCosts is set. Code that
        /// calls Add on the property of a fresh record must first assign a list.
        /// </summary>
        private List<TourVehicleCost> tourVehicleCosts_;
        /// <summary>
        /// The initializer runs at construction and assigns the field directly, without passing
        /// through Set. Each new record gets its own empty list rather than a shared one.
        /// </summary>
        private List<TourVehicleTicket> tourVehicleTickets_ = new List<TourVehicleTicket>();
        private int transferType_;
        private int? transferTypeId_;
        private string transferVehicle_;
        /// <summary>
        /// Like tourVehicleCosts_, this field starts null; only the tickets list is created up
        /// front.
        /// </summary>
        private List<TransferVehicleDetail> transferVehicleDetails_;
        private bool uETDSActive_;
        private bool? uETDSDontSend_;
        private DateTime updateDate_;
        private string updateUser_;
        private Vehicle vehicle_;
        private int? vehicleId_;
        private string vehicles_;
        private int? vehicleType_;
    }
}
