// BelteTix.Data.SINHotelBillingInformation: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class SINHotelBillingInformation
    {
        public int Id { get; set; }
        public State State { get; set; }
        public int? Authority { get; set; }
        public int HotelId { get; set; }
        public string TaxNumber { get; set; }
        public string TaxOffice { get; set; }
        public string Title { get; set; }
    }
}
