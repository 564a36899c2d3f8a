// BelteTix.Data.ReservationContactDetail: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ReservationContactDetail : StateObject
    {
        public string EmailAddress { get; set; }
        public string FirstName { get; set; }
        public string FullAddress { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public State State { get; set; }
        public string TaxNumber { get; set; }
    }
}
