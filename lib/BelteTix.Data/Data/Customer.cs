// BelteTix.Data.Customer: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class Customer
    {
        public int? Age { get; set; }
        public int? Authority { get; set; }
        public DateTime? BirthDate { get; set; }
        public int? CalcAge { get; set; }
        public static string DataSource { get; set; }
        public string FirstName { get; set; }
        public int Id { get; set; }
        public string LastName { get; set; }
        public string Name { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public string Surname { get; set; }
        public string Titler { get; set; }
    }
}
