// BelteTix.Data.Tour: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// Most properties write through Set, with their backing field passed by ref. Passive and
    /// TourType are auto-properties and bypass Set. StateObject follows a base in the list, so it
    /// must be an interface.
    /// </summary>
    public class Tour : NotifyingRecord, StateObject
    {
        public string Code1 { get => code1_; set => Set(ref code1_, value); }
        public string Code2 { get => code2_; set => Set(ref code2_, value); }
        public string Code3 { get => code3_; set => Set(ref code3_, value); }
        public bool UseOffline { get => useOffline_; set => Set(ref useOffline_, value); }
        public int? CancelLimitTime { get => cancelLimitTime_; set => Set(ref cancelLimitTime_, value); }
        /// <summary>
        /// FreeIntervention is a byte, so it holds only 0 to 255. An int needs an explicit cast,
        /// which wraps out-of-range values in an unchecked context: 300 becomes 44.
        /// </summary>
        public byte FreeIntervention { get => freeIntervention_; set => Set(ref freeIntervention_, value); }
        public bool GuideCanGiveDiscount { get => guideCanGiveDiscount_; set => Set(ref guideCanGiveDiscount_, value); }
        public bool GuideCanGiveExtraAmount { get => guideCanGiveExtraAmount_; set => Set(ref guideCanGiveExtraAmount_, value); }
        /// <summary>
        /// Arithmetic with this double? gives null while it is unset (null * 100 is null), so
        /// callers must supply a default.
        /// </summary>
        public double? GuideMaxPosDiscountRate { get => guideMaxPosDiscountRate_; set => Set(ref guideMaxPosDiscountRate_, value); }
        public bool HashCustomer { get => hashCustomer_; set => Set(ref hashCustomer_, value); }
        public bool IsSupplierChangeTicket { get => isSupplierChangeTicket_; set => Set(ref isSupplierChangeTicket_, value); }
        public string TicketText { get => ticketText_; set => Set(ref ticketText_, value); }
        public int Authority { get => authority_; set => Set(ref authority_, value); }
        /// <summary>
        /// BabyBegin/BabyEnd and ChildBegin/ChildEnd are stored as given. Either bound may be null,
        /// and this class never compares one bound against the other.
        /// </summary>
        public int? BabyBegin { get => babyBegin_; set => Set(ref babyBegin_, value); }
        public int? BabyEnd { get => babyEnd_; set => Set(ref babyEnd_, value); }
        public int ChangeOnlyFreeTour { get => changeOnlyFreeTour_; set => Set(ref changeOnlyFreeTour_, value); }
        public int ChangeTour { get => changeTour_; set => Set(ref changeTour_, value); }
        public int CheckinDay { get => checkinDay_; set => Set(ref checkinDay_, value); }
        public int? ChildBegin { get => childBegin_; set => Set(ref childBegin_, value); }
        public int? ChildEnd { get => childEnd_; set => Set(ref childEnd_, value); }
        public int Currency { get => currency_; set => Set(ref currency_, value); }
        public int? Free { get => free_; set => Set(ref free_, value); }
        public int InhousePercent { get => inhousePercent_; set => Set(ref inhousePercent_, value); }
        public int IsLocal { get => isLocal_; set => Set(ref isLocal_, value); }
        public int IsPacket { get => isPacket_; set => Set(ref isPacket_, value); }
        public int? LockPax { get => lockPax_; set => Set(ref lockPax_, value); }
        public int? MinimumAge { get => minimumAge_; set => Set(ref minimumAge_, value); }
        public int PersonBasedCalc { get => personBasedCalc_; set => Set(ref personBasedCalc_, value); }
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public int SaleDay { get => saleDay_; set => Set(ref saleDay_, value); }
        /// <summary>
        /// SaleTime is a non-nullable DateTime, so an unset value reads as DateTime.MinValue rather
        /// than null, unlike the nullable settings around it.
        /// </summary>
        public DateTime SaleTime { get => saleTime_; set => Set(ref saleTime_, value); }
        public int? ShoppingAge { get => shoppingAge_; set => Set(ref shoppingAge_, value); }
        public State State { get => state_; set => Set(ref state_, value); }
        public string TourCode { get => tourCode_; set => Set(ref tourCode_, value); }
        /// <summary>
        /// Loops through each TourDate item are ignored too. TourDate.Tour is also marked Ignore,
        /// so serializing Tour → TourDates → TourDate.Tour stops instead of writing this tour
        /// again.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<TourDate> TourDates { get => tourDates_; set => Set(ref tourDates_, value); }
        public string TourName { get => tourName_; set => Set(ref tourName_, value); }
        /// <summary>
        /// TourPackets and TourPrices have no loop-handling attribute, so loops through them fall
        /// to the serializer's own settings. Replacing any of these lists goes through Set, but
        /// adding or removing items does not touch the setter.
        /// </summary>
        public List<TourPacket> TourPackets { get => tourPackets_; set => Set(ref tourPackets_, value); }
        public List<TourPrice> TourPrices { get => tourPrices_; set => Set(ref tourPrices_, value); }
    
        private int authority_;
        private int? babyBegin_;
        private int? babyEnd_;
        private int changeOnlyFreeTour_;
        private int changeTour_;
        private int checkinDay_;
        private int? childBegin_;
        private int? childEnd_;
        private int currency_;
        private int? free_;
        private int inhousePercent_;
        private int isLocal_;
        private int isPacket_;
        private int? lockPax_;
        private int? minimumAge_;
        private int personBasedCalc_;
        private int recId_;
        private int saleDay_;
        private DateTime saleTime_;
        private int? shoppingAge_;
        private State state_;
        private string tourCode_;
        private List<TourDate> tourDates_;
        private string tourName_;
        private List<TourPacket> tourPackets_;
        private List<TourPrice> tourPrices_;
        public string Remark { get => remark_; set => Set(ref remark_, value); }
        public int ShopNecessary { get => shopNecessary_; set => Set(ref shopNecessary_, value); }
        public int SupplierNecessary { get => supplierNecessary_; set => Set(ref supplierNecessary_, value); }
        public string TicketRemark { get => ticketRemark_; set => Set(ref ticketRemark_, value); }
        private string remark_;
        private int shopNecessary_;
        private int supplierNecessary_;
        private string ticketRemark_;
        /// <summary>
        /// Passive has three states, and null is distinct from false. Passive == true treats null
        /// as not passive, so code that must tell unset apart has to test HasValue.
        /// </summary>
        public bool? Passive { get; set; }
        public int TourType { get; set; }
        /// <summary>
        /// Each of these fields is reached through its property's Set call. Assigning a field
        /// directly inside the class skips whatever Set does.
        /// </summary>
        private bool useOffline_;
        private string code1_;
        private string code2_;
        private string code3_;
        private int? cancelLimitTime_;
        private byte freeIntervention_;
        private bool guideCanGiveDiscount_;
        private bool guideCanGiveExtraAmount_;
        private double? guideMaxPosDiscountRate_;
        private bool hashCustomer_;
        private bool isSupplierChangeTicket_;
        private string ticketText_;
    }
}
