// BelteTix.Data.InvoiceIcmal: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class InvoiceIcmal
    {
        public int? Handling { get; set; }
        public int? Konaklama { get; set; }
        public int? OtelExtra { get; set; }
        public int? Paket { get; set; }
        public int? TourPacket { get; set; }
        public int? TourPacketLocal { get; set; }
        public int? Transfer { get; set; }
    }
}
