// BelteTix.Data.InfoObject: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class InfoObject
    {
        public int? HotelId { get; set; }
        public int GuideId { get; set; }
        public DateTime InfoDate { get; set; }
        public int? SelectedGuide { get; set; }
        public DateTime SrcTransferDate { get; set; }
        public int Adult { get; set; }
        public int Baby { get; set; }
        public int Child { get; set; }
        public int Pax { get; set; }
    }
}
