// BelteTix.Data.Hotel: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class Hotel : StateObject
    {
        public int ArrRouteId { get; set; }
        public int Authority { get; set; }
        public string Code { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public int? Confirme { get; set; }
        public int? CrossHotel { get; set; }
        public int CurrencyId { get; set; }
        public int DepRouteId { get; set; }
        public string Email2 { get; set; }
        public string Emal { get; set; }
        public string Fax { get; set; }
        public string Fax2 { get; set; }
        public int HotelCategoryId { get; set; }
        public List<HotelChildAge> HotelChildAges { get; set; }
        public string HotelCode { get; set; }
        public int HotelInformationId { get; set; }
        public string HotelName { get; set; }
        public List<HotelRoomType> HotelRoomTypes { get; set; }
        public int Id { get; set; }
        public double? IntegrationMarkUp { get; set; }
        public byte? IsProduct { get; set; }
        public string Phone1 { get; set; }
        public string Prefix { get; set; }
        public List<ProductDailyPlan> ProductDailyPlans { get; set; }
        public int QuotaType { get; set; }
        public int RecId { get; set; }
        public DateTime RecordDate { get; set; }
        public string RecordUser { get; set; }
        public int Region { get; set; }
        public Region Region1 { get; set; }
        public int RegionId { get; set; }
        public List<SINHotelBillingInformation> SINHotelBillingInformations { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<SINHotelCondition> SINHotelConditions { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<SINHotelDescription> SINHotelDescriptions { get; set; }
        public List<SINHotelFeature> SINHotelFeatures { get; set; }
        public List<SINHotelGeneralInformation> SINHotelGeneralInformations { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<SINPhoto> SINPhotoes { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<SINRoomType> SINRoomTypes { get; set; }
        public State State { get; set; }
        public int SubRegionId { get; set; }
        public int TransferRegion { get; set; }
        public Region Region2 { get; set; }
        public string Name { get; set; }
        public int ArrivalNummer { get; set; }
        public int? DistrictId { get; set; }
        public int LineNummer { get; set; }
        public bool Lojman { get; set; }
        public string Address1 { get; set; }
        public int? BranchId { get; set; }
        public int? CompanyId { get; set; }
        public int? CountryId { get; set; }
        public string managerrandevu { get; set; }
        public string OperatorHotelId { get; set; }
        public string TaxNo { get; set; }
        public int? FormGroupId { get; set; }
    }
}
