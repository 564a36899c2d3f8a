// BelteTix.Data.IntegrationUser: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// NotifyingRecord is the base class, so StateObject, the second name in the list, must be an
    /// interface under C#'s single-inheritance rule. The first thirteen properties store into
    /// private fields through the inherited Set(ref field, value) call. Code, Description1, Email,
    /// FilePath and the three bool? flags at the end are plain auto-properties that never go
    /// through Set.
    /// </summary>
    public class IntegrationUser : NotifyingRecord, StateObject
    {
        public string FileUrl { get => fileUrl_; set => Set(ref fileUrl_, value); }
        public List<IntegrationHotelPermission> IntegrationHotelPermissions { get => integrationHotelPermissions_; set => Set(ref integrationHotelPermissions_, value); }
        public List<IntegrationOperatorPermission> IntegrationOperatorPermissions { get => integrationOperatorPermissions_; set => Set(ref integrationOperatorPermissions_, value); }
        public List<IntegrationServiceConfig> IntegrationServiceConfigs { get => integrationServiceConfigs_; set => Set(ref integrationServiceConfigs_, value); }
        public List<IntegrationShopPermission> IntegrationShopPermissions { get => integrationShopPermissions_; set => Set(ref integrationShopPermissions_, value); }
        public List<IntegrationTourPermission> IntegrationTourPermissions { get => integrationTourPermissions_; set => Set(ref integrationTourPermissions_, value); }
        public int IntegrationType { get => integrationType_; set => Set(ref integrationType_, value); }
        public bool IsActive { get => isActive_; set => Set(ref isActive_, value); }
        public string Name { get => name_; set => Set(ref name_, value); }
        public string Password { get => password_; set => Set(ref password_, value); }
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public State State { get => state_; set => Set(ref state_, value); }
        public string UniqueId { get => uniqueId_; set => Set(ref uniqueId_, value); }
    
        private string fileUrl_;
        /// <summary>
        /// The five list fields start as empty lists, so a new user can iterate them without a null
        /// check. Assigning null through a setter still replaces a list with null.
        /// </summary>
        private List<IntegrationHotelPermission> integrationHotelPermissions_ = new List<IntegrationHotelPermission>();
        private List<IntegrationOperatorPermission> integrationOperatorPermissions_ = new List<IntegrationOperatorPermission>();
        private List<IntegrationServiceConfig> integrationServiceConfigs_ = new List<IntegrationServiceConfig>();
        private List<IntegrationShopPermission> integrationShopPermissions_ = new List<IntegrationShopPermission>();
        private List<IntegrationTourPermission> integrationTourPermissions_ = new List<IntegrationTourPermission>();
        private int integrationType_;
        /// <summary>
        /// isActive_ has no initialiser, so a new user starts with IsActive false and with
        /// integrationType_ and recId_ at 0.
        /// </summary>
        private bool isActive_;
        private string name_;
        private string password_;
        private int recId_;
        private State state_;
        private string uniqueId_;
        public string Code { get; set; }
        public string Description1 { get; set; }
        public string Email { get; set; }
        public string FilePath { get; set; }
        /// <summary>
        /// These three flags are bool?, so each has a third state, null, that is distinct from
        /// false. Code that treats them as yes or no must decide what null means, for example with
        /// ?? false.
        /// </summary>
        public bool? ShareReservationDetail { get; set; }
        public bool? SendConfirmeInformation { get; set; }
        public bool? SendCancelInformation { get; set; }
    }
}
