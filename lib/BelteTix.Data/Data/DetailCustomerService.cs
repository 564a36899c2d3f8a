// BelteTix.Data.DetailCustomerService: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class DetailCustomerService
    {
        public DateTime? InputTime { get; set; }
    }
}
