/*
 * Defines the active-contract packet report filter. A single day, a hotel lookup and a
 * sale-contract check box feed one service call, whose rows list contract and packet dates with a
 * percentage.
 */
using System;
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Aktif Kontrat Paket Listesi: the contracts whose stay period holds the day, with their
    /// packets on sale that day.</summary>
    public class _065_ActiveContractList : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit dayEdit;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp;
        internal readonly DevExpress.XtraEditors.CheckEdit saleCheck;

        public _065_ActiveContractList() : base("Aktif Kontrat Paket Listesi")
        {
            // A single date replaces the begin/end pair used by the other report forms.
            // DateTime.Today is passed to DateFilter along with the name and caption.
            dayEdit = DateFilter("dayEdit", "Tarih", DateTime.Today);
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            saleCheck = CheckFilter("saleCheck", "Satış Kontratları");
            Column("HotelName", "Otel");
            Column("Season", "Sezon");
            Column("BuySale", "Alış/Satış");
            Column("ContractBegin", "Kontrat Başlangıç");
            Column("ContractEnd", "Kontrat Bitiş");
            Column("PacketName", "Paket");
            Column("SalesDateBegin", "Satış Başlangıç");
            Column("SalesDateEnd", "Satış Bitiş");
            Column("Percent", "Yüzde");
        }

        /// <summary>
        /// The check box state is sent as an integer: 1 when checked, 0 when not.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetActiveContractPackets(Day(dayEdit), Id(hotelLookUp), saleCheck.Checked ? 1 : 0);
    }
}
