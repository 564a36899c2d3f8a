/*
 * Connects the CodeListForm base to tour extras. The base receives the code and remark columns.
 * The overrides send loading, saving and deleting to the remote client and store each freshly
 * loaded list in BelteTixMain.TourExtraList.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The tour extras (Tur Ekstra) that tours price as extra prices: code and name.</summary>
    public class TourExtraList : CodeListForm<TourExtra>
    {
        public TourExtraList() : base("TourExtraList", "Tur Ekstra", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Remark", "Adı", true))
        {
        }

        protected override List<TourExtra> LoadRows() => BelteTixMain.rClient.GetTourExtraList();
        protected override returnMessage SaveRow(TourExtra row) => BelteTixMain.rClient.UpdateTourExtra(row);
        /// <summary>
        /// The delete call receives only the row's RecId.
        /// </summary>
        protected override returnMessage DeleteRow(TourExtra row) => BelteTixMain.rClient.DeleteTourExtra(row.RecId);
        protected override void Publish(List<TourExtra> fresh) => BelteTixMain.TourExtraList = fresh;
    }
}
