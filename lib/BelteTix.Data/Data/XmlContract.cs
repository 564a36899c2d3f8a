// BelteTix.Data.XmlContract: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class XmlContract
    {
        public IEnumerable<XmlAccommodation> Accommodations { get; set; }
        public List<int> Boards { get; set; }
        public int CurrencyId { get; set; }
        public int HotelId { get; set; }
        public int? MinStayDay { get; set; }
        public List<XmlMinStay> MinStays { get; set; }
    }
}
