/*
 * Builds the packet list filter: a hotel lookup, a season lookup and a sale check choose the rows.
 * The columns show each packet's stay and sale windows and its percent. LoadRows passes both
 * lookups' ids and the check to the client's packet query.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Paket Listesi: the packets of a hotel's contracts of a season, buy or sale.</summary>
    public class _021_HotelEbFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp, seasonLookUp;
        /// <summary>
        /// Unticked asks for the buy contracts, ticked for the sale contracts.
        /// </summary>
        internal readonly DevExpress.XtraEditors.CheckEdit saleCheck;

        public _021_HotelEbFilter() : base("Paket Listesi")
        {
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            seasonLookUp = LookupFilter("seasonLookUp", "Sezon", BelteTixMain.SeasonList, "Code");
            saleCheck = CheckFilter("saleCheck", "Satış Kontratları");
            Column("HotelName", "Otel");
            Column("Season", "Sezon");
            Column("BuySale", "Alış/Satış");
            Column("PacketName", "Paket");
            Column("StayDateBegin", "Konaklama Başlangıç");
            Column("StayDateEnd", "Konaklama Bitiş");
            Column("SalesDateBegin", "Satış Başlangıç");
            Column("SalesDateEnd", "Satış Bitiş");
            Column("Percent", "Yüzde");
        }

        /// <summary>
        /// The check is turned into 1 for sale and 0 for buy before it goes to the query.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetHotelPacketList(Id(hotelLookUp), Id(seasonLookUp), saleCheck.Checked ? 1 : 0);
    }
}
