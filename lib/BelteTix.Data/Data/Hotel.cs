// BelteTix.Data.Hotel: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// Most properties keep their value in a private backing field declared further down and pass
    /// every assignment through the inherited Set(ref field, value). Code3, HotelCategory, Agency,
    /// HotelTypeId, SubRegionId1 and FormGroupId are plain auto-properties, so assigning them skips
    /// Set and whatever Set does. A new property that should behave like the others needs both a
    /// backing field and a Set call in its setter.
    /// </summary>
    public class Hotel : NotifyingRecord, StateObject
    {
        public int ArrRouteId { get => arrRouteId_; set => Set(ref arrRouteId_, value); }
        public int Authority { get => authority_; set => Set(ref authority_, value); }
        /// <summary>
        /// Code, Code1, Code2 and HotelCode each have their own backing field, so setting one never
        /// changes the others.
        /// </summary>
        public string Code { get => code_; set => Set(ref code_, value); }
        public string Code1 { get => code1_; set => Set(ref code1_, value); }
        public string Code2 { get => code2_; set => Set(ref code2_, value); }
        public string Code3 { get; set; }
        /// <summary>
        /// Confirme, like OperatorConfirme, is a nullable int, so null stays distinct from 0 when
        /// the record is bound or serialized.
        /// </summary>
        public int? Confirme { get => confirme_; set => Set(ref confirme_, value); }
        public int? CrossHotel { get => crossHotel_; set => Set(ref crossHotel_, value); }
        public int CurrencyId { get => currencyId_; set => Set(ref currencyId_, value); }
        public int DepRouteId { get => depRouteId_; set => Set(ref depRouteId_, value); }
        public string Email2 { get => email2_; set => Set(ref email2_, value); }
        public string Emal { get => emal_; set => Set(ref emal_, value); }
        public string Fax { get => fax_; set => Set(ref fax_, value); }
        public string Fax2 { get => fax2_; set => Set(ref fax2_, value); }
        /// <summary>
        /// HotelCategoryId and the HotelCategory object are not kept in step by this class.
        /// Assigning either one leaves the other as it was, so a caller that changes the category
        /// must set both.
        /// </summary>
        public int? HotelCategoryId { get => hotelCategoryId_; set => Set(ref hotelCategoryId_, value); }
        /// <summary>
        /// hotelChildAges_ has no initializer, so HotelChildAges is null on a new Hotel until
        /// something assigns it. Readers must check for null before enumerating it.
        /// </summary>
        public List<HotelChildAge> HotelChildAges { get => hotelChildAges_; set => Set(ref hotelChildAges_, value); }
        public string HotelCode { get => hotelCode_; set => Set(ref hotelCode_, value); }
        public int HotelInformationId { get => hotelInformationId_; set => Set(ref hotelInformationId_, value); }
        /// <summary>
        /// HotelName and Name are stored in separate fields, so a value written to one is not seen
        /// through the other.
        /// </summary>
        public string HotelName { get => hotelName_; set => Set(ref hotelName_, value); }
        /// <summary>
        /// HotelRoomTypes, ProductDailyPlans and the SIN lists below also start out null, unlike
        /// the four lists that start out empty.
        /// </summary>
        public List<HotelRoomType> HotelRoomTypes { get => hotelRoomTypes_; set => Set(ref hotelRoomTypes_, value); }
        /// <summary>The record's key under the name the transfer operation's export reads: the same as RecId.</summary>
        public int Id => RecId;
        public double? IntegrationMarkUp { get => integrationMarkUp_; set => Set(ref integrationMarkUp_, value); }
        public byte? IsProduct { get => isProduct_; set => Set(ref isProduct_, value); }
        public string Phone1 { get => phone1_; set => Set(ref phone1_, value); }
        public string Prefix { get => prefix_; set => Set(ref prefix_, value); }
        public List<ProductDailyPlan> ProductDailyPlans { get => productDailyPlans_; set => Set(ref productDailyPlans_, value); }
        public byte? QuotaType { get => quotaType_; set => Set(ref quotaType_, value); }
        /// <summary>
        /// recId_ is the only storage behind both RecId and the read-only Id. An assignment here
        /// through Set is therefore also the only way Id changes.
        /// </summary>
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public DateTime RecordDate { get => recordDate_; set => Set(ref recordDate_, value); }
        public string RecordUser { get => recordUser_; set => Set(ref recordUser_, value); }
        /// <summary>
        /// Region is an int, while Region1 and Region2 are Region objects, and RegionId,
        /// SubRegionId, SubRegionId1 and TransferRegion are further ints. Nothing in this class
        /// ties any of them together, so changing one updates none of the others.
        /// </summary>
        public int Region { get => region_; set => Set(ref region_, value); }
        public Region Region1 { get => region1_; set => Set(ref region1_, value); }
        public int RegionId { get => regionId_; set => Set(ref regionId_, value); }
        public List<SINHotelBillingInformation> SINHotelBillingInformations { get => sINHotelBillingInformations_; set => Set(ref sINHotelBillingInformations_, value); }
        public HotelCategory HotelCategory { get; set; }
        public Agency Agency { get; set; }
        public int HotelTypeId { get; set; }
        /// <summary>
        /// With ReferenceLoopHandling.Ignore, Json.NET skips this property when its value leads
        /// back to an object already being written, instead of following the loop.
        /// ItemReferenceLoopHandling does the same for each item in the list. Only this list and
        /// SINHotelDescriptions, SINPhotoes and SINRoomTypes carry the attribute.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<SINHotelCondition> SINHotelConditions { get => sINHotelConditions_; set => Set(ref sINHotelConditions_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<SINHotelDescription> SINHotelDescriptions { get => sINHotelDescriptions_; set => Set(ref sINHotelDescriptions_, value); }
        /// <summary>
        /// SINHotelFeatures and SINHotelGeneralInformations have no loop-handling attribute. A loop
        /// from their items back to the hotel is therefore handled by the serializer's own
        /// settings.
        /// </summary>
        public List<SINHotelFeature> SINHotelFeatures { get => sINHotelFeatures_; set => Set(ref sINHotelFeatures_, value); }
        public List<SINHotelGeneralInformation> SINHotelGeneralInformations { get => sINHotelGeneralInformations_; set => Set(ref sINHotelGeneralInformations_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<SINPhoto> SINPhotoes { get => sINPhotoes_; set => Set(ref sINPhotoes_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<SINRoomType> SINRoomTypes { get => sINRoomTypes_; set => Set(ref sINRoomTypes_, value); }
        /// <summary>
        /// State goes through Set like the data fields, so a change of State takes the same path as
        /// any other tracked change.
        /// </summary>
        public State State { get => state_; set => Set(ref state_, value); }
        public int SubRegionId { get => subRegionId_; set => Set(ref subRegionId_, value); }
        public int TransferRegion { get => transferRegion_; set => Set(ref transferRegion_, value); }
        public Region Region2 { get => region2_; set => Set(ref region2_, value); }
        public string Name { get => name_; set => Set(ref name_, value); }
        public int? ArrivalNummer { get => arrivalNummer_; set => Set(ref arrivalNummer_, value); }
        public int? DistrictId { get => districtId_; set => Set(ref districtId_, value); }
        public int? LineNummer { get => lineNummer_; set => Set(ref lineNummer_, value); }
        /// <summary>
        /// Lojman is a non-nullable bool, so a new Hotel reads false here and cannot express "not
        /// given".
        /// </summary>
        public bool Lojman { get => lojman_; set => Set(ref lojman_, value); }
        public string Address1 { get => address1_; set => Set(ref address1_, value); }
        public int? BranchId { get => branchId_; set => Set(ref branchId_, value); }
        public int? CompanyId { get => companyId_; set => Set(ref companyId_, value); }
        public int? CountryId { get => countryId_; set => Set(ref countryId_, value); }
        public string managerrandevu { get => managerrandevu_; set => Set(ref managerrandevu_, value); }
        public string OperatorHotelId { get => operatorHotelId_; set => Set(ref operatorHotelId_, value); }
        public string TaxNo { get => taxNo_; set => Set(ref taxNo_, value); }
    
        /// <summary>
        /// HotelCompanies, HotelOperatorServices, HotelAuthorizedOperatorLists and HotelFeatures
        /// return the lists created by their field initializers, so on a new Hotel they can be
        /// added to without a null check. Their setters still accept null, which removes that
        /// guarantee.
        /// </summary>
        public List<HotelCompany> HotelCompanies { get => hotelCompanies_; set => Set(ref hotelCompanies_, value); }
        public List<HotelOperatorService> HotelOperatorServices { get => hotelOperatorServices_; set => Set(ref hotelOperatorServices_, value); }
        public List<HotelAuthorizedOperatorList> HotelAuthorizedOperatorLists { get => hotelAuthorizedOperatorLists_; set => Set(ref hotelAuthorizedOperatorLists_, value); }
        public List<HotelFeature> HotelFeatures { get => hotelFeatures_; set => Set(ref hotelFeatures_, value); }
        public int? WebPublished { get => webPublished_; set => Set(ref webPublished_, value); }
        public int? OperatorConfirme { get => operatorConfirme_; set => Set(ref operatorConfirme_, value); }
        public int? TourId { get => tourId_; set => Set(ref tourId_, value); }
        public string WebAddr { get => webAddr_; set => Set(ref webAddr_, value); }

        /// <summary>
        /// Field initializers run before any constructor body, so these four lists exist on every
        /// new Hotel. Each Hotel gets its own list instances, not shared ones.
        /// </summary>
        private List<HotelCompany> hotelCompanies_ = new List<HotelCompany>();
        private List<HotelOperatorService> hotelOperatorServices_ = new List<HotelOperatorService>();
        private List<HotelAuthorizedOperatorList> hotelAuthorizedOperatorLists_ = new List<HotelAuthorizedOperatorList>();
        private List<HotelFeature> hotelFeatures_ = new List<HotelFeature>();
        private int? webPublished_;
        private int? operatorConfirme_;
        private int? tourId_;
        private string webAddr_;
        private int arrRouteId_;
        private int authority_;
        private string code_;
        private string code1_;
        private string code2_;
        private int? confirme_;
        private int? crossHotel_;
        private int currencyId_;
        private int depRouteId_;
        private string email2_;
        private string emal_;
        private string fax_;
        private string fax2_;
        private int? hotelCategoryId_;
        private List<HotelChildAge> hotelChildAges_;
        private string hotelCode_;
        private int hotelInformationId_;
        private string hotelName_;
        private List<HotelRoomType> hotelRoomTypes_;
        private double? integrationMarkUp_;
        private byte? isProduct_;
        private string phone1_;
        private string prefix_;
        private List<ProductDailyPlan> productDailyPlans_;
        private byte? quotaType_;
        /// <summary>
        /// RecId reads and writes this field directly, and Id reads it through RecId.
        /// </summary>
        private int recId_;
        private DateTime recordDate_;
        private string recordUser_;
        private int region_;
        private Region region1_;
        private int regionId_;
        private List<SINHotelBillingInformation> sINHotelBillingInformations_;
        private List<SINHotelCondition> sINHotelConditions_;
        private List<SINHotelDescription> sINHotelDescriptions_;
        private List<SINHotelFeature> sINHotelFeatures_;
        private List<SINHotelGeneralInformation> sINHotelGeneralInformations_;
        private List<SINPhoto> sINPhotoes_;
        private List<SINRoomType> sINRoomTypes_;
        private State state_;
        private int subRegionId_;
        private int transferRegion_;
        private Region region2_;
        private string name_;
        private int? arrivalNummer_;
        private int? districtId_;
        private int? lineNummer_;
        private bool lojman_;
        private string address1_;
        private int? branchId_;
        private int? companyId_;
        private int? countryId_;
        private string managerrandevu_;
        private string operatorHotelId_;
        private string taxNo_;
        /// <summary>
        /// SubRegionId1 and FormGroupId are auto-properties with no backing field in this class and
        /// no Set call. Assigning them is not passed through Set the way the tracked properties
        /// are.
        /// </summary>
        public int? SubRegionId1 { get; set; }
        public int? FormGroupId { get; set; }
}
}
