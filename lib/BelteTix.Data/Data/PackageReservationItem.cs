// BelteTix.Data.PackageReservationItem: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class PackageReservationItem
    {
        public int Adult { get; set; }
        public DateTime BeginDate { get; set; }
        public int Child { get; set; }
        public int CurrencyId { get; set; }
        public List<WebCustomer> Customers { get; set; }
        public DateTime EndDate { get; set; }
        public int OperatorId { get; set; }
        public decimal Price { get; set; }
        public Dictionary<string, object> Services { get; set; } = new Dictionary<string, object>();
    }
}
