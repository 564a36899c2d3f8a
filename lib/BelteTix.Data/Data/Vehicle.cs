// BelteTix.Data.Vehicle: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// A vehicle with its plate, codes, capacity, type, driver links, deposits and periods.
    /// StateObject follows the base class, so it is an interface. The properties down to Model
    /// write through the inherited Set.
    /// </summary>
    public class Vehicle : NotifyingRecord, StateObject
    {
        public int Capacity { get => capacity_; set => Set(ref capacity_, value); }
        public string Code { get => code_; set => Set(ref code_, value); }
        public string Code1 { get => code1_; set => Set(ref code1_, value); }
        public string Plate { get => plate_; set => Set(ref plate_, value); }
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public State State { get => state_; set => Set(ref state_, value); }
        public string TabelaNo { get => tabelaNo_; set => Set(ref tabelaNo_, value); }
        /// <summary>
        /// Both lists are null until they are assigned, and Set sees only the assignment of a whole
        /// new list, not items added to an existing one.
        /// </summary>
        public List<VehicleDeposit> VehicleDeposits { get => vehicleDeposits_; set => Set(ref vehicleDeposits_, value); }
        public List<VehiclePeriod> VehiclePeriods { get => vehiclePeriods_; set => Set(ref vehiclePeriods_, value); }
        public int? VehicleTypeId { get => vehicleTypeId_; set => Set(ref vehicleTypeId_, value); }
    
        private int capacity_;
        private string code_;
        private string code1_;
        private string plate_;
        private int recId_;
        private State state_;
        private string tabelaNo_;
        private List<VehicleDeposit> vehicleDeposits_;
        private List<VehiclePeriod> vehiclePeriods_;
        private int? vehicleTypeId_;
        /// <summary>
        /// Mark and Model follow the same backing-field-and-Set pattern as the properties above.
        /// </summary>
        public string Mark { get => mark_; set => Set(ref mark_, value); }
        public string Model { get => model_; set => Set(ref model_, value); }
        private string mark_;
        private string model_;
        /// <summary>
        /// From here on, the properties are auto-properties with no Set call, so writes to them
        /// bypass whatever Set does for the other members. The VehicleType alias below is
        /// JsonIgnore'd, so Newtonsoft.Json writes the type only once, under VehicleTypeId.
        /// </summary>
        public int? CompanyId { get; set; }
        public int? DriverId { get; set; }
        public int? DriverId1 { get; set; }
        public bool UseAtOperation { get; set; }
        public VehicleCompany VehicleCompany { get; set; }
        /// <summary>The vehicle's type under the name the vehicle job import reads: the same value as VehicleTypeId.</summary>
        [JsonIgnore] public int? VehicleType { get => VehicleTypeId; set => VehicleTypeId = value; }
        /// <summary>
        /// Authority is int? here, while VehicleCompany and VehicleType declare it as int.
        /// </summary>
        public int? Authority { get; set; }
    }
}
