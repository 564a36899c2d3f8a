using System;
using System.Collections;
using System.Linq;

namespace BelteTix.Import
{
    /// <summary>The hotel actions that came in from other systems (Otel Aksiyonları): the packets with
    /// a source number whose stay period falls in the period asked, with their hotel.</summary>
    public class HotelActionsList : DateRangeList
    {
        /// <summary>An imported packet as the list shows it.</summary>
        public class Row
        {
            public int RecId { get; set; }
            public int SourceId { get; set; }
            public string Hotel { get; set; }
            public string PacketName { get; set; }
            public int? PacketType { get; set; }
            public DateTime? StayDateBegin { get; set; }
            public DateTime? StayDateEnd { get; set; }
            public DateTime? SalesDateBegin { get; set; }
            public DateTime? SalesDateEnd { get; set; }
        }

        public HotelActionsList() : base("HotelActionsList", "Otel Aksiyonları",
            ("SourceId", "Kaynak No"), ("Hotel", "Otel"), ("PacketName", "Aksiyon"), ("PacketType", "Tip"), ("StayDateBegin", "Konaklama Başlangıç"), ("StayDateEnd", "Konaklama Bitiş"), ("SalesDateBegin", "Satış Başlangıç"), ("SalesDateEnd", "Satış Bitiş"))
        {
        }

        /// <summary>The period shown first: this year.</summary>
        protected override DateTime FirstBegin => new DateTime(DateTime.Today.Year, 1, 1);
        protected override DateTime FirstEnd => new DateTime(DateTime.Today.Year, 12, 31);

        protected override IList Rows(DateTime begin, DateTime end)
        {
            var hotels = BelteTixMain.rClient.GetHotellist();
            return BelteTixMain.rClient.GetImportedPackets(begin, end).Select(p => new Row
            {
                RecId = p.RecId, SourceId = p.SourceId, Hotel = hotels.FirstOrDefault(h => h.RecId == p.HotelId)?.HotelName,
                PacketName = p.PacketName, PacketType = p.PacketType, StayDateBegin = p.StayDateBegin, StayDateEnd = p.StayDateEnd,
                SalesDateBegin = p.SalesDateBegin, SalesDateEnd = p.SalesDateEnd
            }).OrderBy(r => r.Hotel).ThenBy(r => r.StayDateBegin).ToList();
        }
    }
}
