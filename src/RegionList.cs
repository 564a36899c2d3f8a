/*
 * Declares the region code list by giving its columns to the generic code-list form. Load, save,
 * delete and publish are routed to the shared service client and the program-wide region cache.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The transfer regions (Bölge): code, name, their workplace and sub-region.</summary>
    public class RegionList : CodeListForm<Region>
    {
        /// <summary>
        /// The lookup sources are lambdas, so the workplace and sub-region lists are read from
        /// BelteTixMain when the base form asks for them, not when this constructor runs.
        /// </summary>
        public RegionList() : base("Regions", "Bölge", "RegionCode",
            new CodeField("RegionCode", "Kod", true),
            new CodeField("RegionName", "Adı", true),
            new CodeField("Code3", "Kod 3"),
            new CodeField("MainRegionId", "İşyeri") { LookupSource = () => BelteTixMain.MainregionList, DisplayMember = "Remark" },
            new CodeField("SubRegionId", "Alt Bölge") { LookupSource = () => BelteTixMain.SubregionList, DisplayMember = "Remark" })
        {
        }

        protected override List<Region> LoadRows() => BelteTixMain.rClient.GetRegionlist();
        protected override returnMessage SaveRow(Region row) => BelteTixMain.rClient.UpdateRegion(row);
        protected override returnMessage DeleteRow(Region row) => BelteTixMain.rClient.DeleteRegion(row.RecId);
        /// <summary>
        /// Replaces the shared regionList with the fresh rows so that other screens see them.
        /// </summary>
        protected override void Publish(List<Region> fresh) => BelteTixMain.regionList = fresh;
    }
}
