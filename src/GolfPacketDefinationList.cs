/*
 * Sets up a code-list form over golf packet periods: packet, game type, game dates, tee times and
 * price. The overrides hand the base form its server calls for loading, saving and deleting by
 * RecId. There is no Publish override here.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The periods and prices of the golf packets (Golf Paket Listesi): packet, game type, game dates, tee times and price.</summary>
    public class GolfPacketDefinationList : CodeListForm<GolfPacketPeriod>
    {
        /// <summary>
        /// Tee time fields are the only ones without the true flag. The packet lookup calls
        /// GetGolfPackets each time its lambda runs.
        /// </summary>
        public GolfPacketDefinationList() : base("GolfPackets", "Golf Paket Listesi", null,
            new CodeField("PacketId", "Paket", true) { LookupSource = () => BelteTixMain.rClient.GetGolfPackets(), DisplayMember = "PacketName" },
            new CodeField("GameTypeId", "Oyun Tipi", true),
            new CodeField("GameDateBegin", "Oyun Başlangıç", true),
            new CodeField("GameDateEnd", "Oyun Bitiş", true),
            new CodeField("TeeTimeBegin", "Tee Time Başlangıç"),
            new CodeField("TeeTimeEnd", "Tee Time Bitiş"),
            new CodeField("Price", "Fiyat", true))
        {
        }

        protected override List<GolfPacketPeriod> LoadRows() => BelteTixMain.rClient.GetGolfPacketPeriods();
        protected override returnMessage SaveRow(GolfPacketPeriod row) => BelteTixMain.rClient.UpdateGolfPacketPeriod(row);
        protected override returnMessage DeleteRow(GolfPacketPeriod row) => BelteTixMain.rClient.DeleteGolfPacketPeriod(row.RecId);
    }
}
