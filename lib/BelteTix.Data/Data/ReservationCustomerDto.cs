// BelteTix.Data.ReservationCustomerDto: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ReservationCustomerDto
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Title { get; set; }
    }
}
