/*
 * Edits the cabin classes of flight dates as a code list with ClassCode as its code column. The
 * code is required and the remark optional. Loading, saving and deleting each go straight to the
 * remote client, and deleting goes by record id.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Settings
{
    /// <summary>The cabin classes (Kabin Sınıfları) of the flight dates.</summary>
    public class CabinClassList : CodeListForm<CabinClass>
    {
        public CabinClassList() : base("CabinClassList", "Kabin Sınıfları", "ClassCode",
            new CodeField("ClassCode", "Kod", true),
            new CodeField("Remark", "Açıklama"))
        {
        }

        protected override List<CabinClass> LoadRows() => BelteTixMain.rClient.GetCabinClassList();
        protected override returnMessage SaveRow(CabinClass row) => BelteTixMain.rClient.UpdateCabinClass(row);
        protected override returnMessage DeleteRow(CabinClass row) => BelteTixMain.rClient.DeleteCabinClass(row.RecId);
    }
}
