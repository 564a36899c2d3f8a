/*
 * Edits the contract seasons as a code list. The overrides send loading, saving and deleting to
 * the remote client, and hand fresh rows to the shared season list.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The seasons (Sezon) of the contracts.</summary>
    public class SeasonList : CodeListForm<Season>
    {
        public SeasonList() : base("Seasons", "Sezon", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Remark", "Açıklama", true))
        {
        }

        protected override List<Season> LoadRows() => BelteTixMain.rClient.GetSeasonlist();
        protected override returnMessage SaveRow(Season row) => BelteTixMain.rClient.UpdateSeason(row);
        protected override returnMessage DeleteRow(Season row) => BelteTixMain.rClient.DeleteSeason(row.RecId);
        /// <summary>
        /// Replaces the shared list with the given rows as they are, with no filtering.
        /// </summary>
        protected override void Publish(List<Season> fresh) => BelteTixMain.SeasonList = fresh;
    }
}
