// BelteTix.Data.SamoCustomerInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class SamoCustomerInfo
    {
        public DateTime Ndatebeg { get; set; }
        public DateTime Ndateend { get; set; }
        public BelteTix.Samo.Data.SamoCustomer SamoCustomer { get; set; }
        public int HotelId { get; set; }
    }
}
