// BelteTix.Data.SINHotelCondition: record of the program's own data model, as the screens and the Web API use it.
using Newtonsoft.Json;
namespace BelteTix.Data
{
    public class SINHotelCondition : StateObject
    {
        public string AcceptCreditCards { get; set; }
        public int? Authority { get; set; }
        public string Authority1 { get; set; }
        public string CanceledAndPrePayment { get; set; }
        public string Checkin { get; set; }
        public string Checkout { get; set; }
        public string ChildrensAndExtraBed { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Hotel Hotel { get; set; }
        public int HotelId { get; set; }
        public int Id { get; set; }
        public string LanguageCode { get; set; }
        public string Pets { get; set; }
        public State State { get; set; }
    }
}
