/*
 * Keeps the time between two transfer regions in the shared code-list screen. Both ends are picked
 * from the same region list, and rows go through the remote client.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Settings
{
    /// <summary>The driving time between two transfer regions (Bölge Süreleri), in minutes.</summary>
    public class RegionsDurationList : CodeListForm<RegionsDuration>
    {
        /// <summary>
        /// From and to share BelteTixMain.regionList, read when each lambda runs. The duration is
        /// stored as entered; the caption calls it minutes.
        /// </summary>
        public RegionsDurationList() : base("RegionsDurationList", "Bölge Süreleri", null,
            new CodeField("FromRegion", "Nereden", true) { LookupSource = () => BelteTixMain.regionList, DisplayMember = "RegionName" },
            new CodeField("ToRegion", "Nereye", true) { LookupSource = () => BelteTixMain.regionList, DisplayMember = "RegionName" },
            new CodeField("Duration", "Süre (dk)", true))
        {
        }

        protected override List<RegionsDuration> LoadRows() => BelteTixMain.rClient.GetRegionsDurationList();
        protected override returnMessage SaveRow(RegionsDuration row) => BelteTixMain.rClient.UpdateRegionsDuration(row);
        /// <summary>
        /// Only RecId goes to the server.
        /// </summary>
        protected override returnMessage DeleteRow(RegionsDuration row) => BelteTixMain.rClient.DeleteRegionsDuration(row.RecId);
    }
}
