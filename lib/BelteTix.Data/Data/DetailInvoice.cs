// BelteTix.Data.DetailInvoice: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    /// <summary>
    /// A flat breakdown of one invoice line: each priced component as a double, next to hotel,
    /// region, main and sub codes and their texts.
    /// </summary>
    public class DetailInvoice
    {
        public double Accommodation { get; set; }
        public double AgeOffer { get; set; }
        public double Bonus { get; set; }
        /// <summary>
        /// ChildAction is an int, unlike the double amounts around it, so it carries whole numbers
        /// only; the same holds for DayPromotion and OtherDayPromotion.
        /// </summary>
        public int ChildAction { get; set; }
        /// <summary>
        /// Spelled CurencyCode, the same property name as on Currency.
        /// </summary>
        public string CurencyCode { get; set; }
        public int DayPromotion { get; set; }
        public double EarlyBooking { get; set; }
        public double Extra { get; set; }
        public double ExtraPrice { get; set; }
        public double HoneyMoon { get; set; }
        public string HotelCode { get; set; }
        public string HotelName { get; set; }
        public double KatalogKatkiPayi { get; set; }
        public double KickBack { get; set; }
        public double LongStay { get; set; }
        /// <summary>
        /// MainCode with MainRemark and SubCode with SubRemark form two code-and-text pairs.
        /// </summary>
        public string MainCode { get; set; }
        public string MainRemark { get; set; }
        public double MarketingKatkiPayi { get; set; }
        public double NormalAction { get; set; }
        public double OperasyonKatkiPayi { get; set; }
        public int OtherDayPromotion { get; set; }
        public double OtherPromotion { get; set; }
        public string RegionCode { get; set; }
        public string RegionName { get; set; }
        public double RehberlikKatkiPayi { get; set; }
        public double ReklamKatkiPayi { get; set; }
        public double SpecialRoomComission { get; set; }
        public double Spo { get; set; }
        public string SubCode { get; set; }
        public string SubRemark { get; set; }
        public double TurboEb { get; set; }
    }
}
