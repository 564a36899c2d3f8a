// BelteTix.Data.VehicleRentControls: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class VehicleRentControls
    {
        public double Amount { get; set; }
        public int RecId { get; set; }
        public int Authority { get; set; }
        public int VehicleId { get; set; }
        public string InvoiceNo { get; set; }
        public DateTime InvoiceDate { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
