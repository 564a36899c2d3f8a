// BelteTix.Data.Supplier: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class Supplier : StateObject
    {
        public int Authority { get; set; }
        public int RecId { get; set; }
        public State State { get; set; }
        public string SuplierCode { get; set; }
        public List<SupplierPrice> SupplierPrices { get; set; }
        public string Title1 { get; set; }
        public List<TourPacket> TourPackets { get; set; }
    }
}
