// BelteTix.Data.ComparePacketDTO: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ComparePacketDTO
    {
        public DateTime PaymentDate { get; set; }
        public double PaymentPercent { get; set; }
        public double Percent { get; set; }
        public DateTime SaleEndDate { get; set; }
    }
}
