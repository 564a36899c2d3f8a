// BelteTix.Data.WebCustomer: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class WebCustomer
    {
        public byte? Age { get; set; }
        public DateTime? BirthDate { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int RecId { get; set; }
        public string Title { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
    }
}
