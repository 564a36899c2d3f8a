// BelteTix.Data.DetailInvoice: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class DetailInvoice
    {
        public string Accommodation { get; set; }
        public string AgeOffer { get; set; }
        public string Bonus { get; set; }
        public int ChildAction { get; set; }
        public string CurencyCode { get; set; }
        public int DayPromotion { get; set; }
        public string EarlyBooking { get; set; }
        public string Extra { get; set; }
        public ExtraPrice ExtraPrice { get; set; }
        public string HoneyMoon { get; set; }
        public string HotelCode { get; set; }
        public string HotelName { get; set; }
        public string KatalogKatkiPayi { get; set; }
        public string KickBack { get; set; }
        public string LongStay { get; set; }
        public string MainCode { get; set; }
        public string MainRemark { get; set; }
        public string MarketingKatkiPayi { get; set; }
        public string NormalAction { get; set; }
        public string OperasyonKatkiPayi { get; set; }
        public int OtherDayPromotion { get; set; }
        public string OtherPromotion { get; set; }
        public string RegionCode { get; set; }
        public string RegionName { get; set; }
        public string RehberlikKatkiPayi { get; set; }
        public string ReklamKatkiPayi { get; set; }
        public string SpecialRoomComission { get; set; }
        public string Spo { get; set; }
        public string SubCode { get; set; }
        public string SubRemark { get; set; }
        public string TurboEb { get; set; }
    }
}
