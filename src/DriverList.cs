/*
 * Sets up a code-list form for drivers, keyed on DriverCode with three columns. Its overrides
 * load, save and delete rows through BelteTixMain.rClient, then publish the loaded list to
 * BelteTixMain.DriverList.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The drivers (Şoförler) the vehicle jobs name, with the phone their job messages go to.</summary>
    public class DriverList : CodeListForm<Driver>
    {
        public DriverList() : base("Drivers", "Şoförler", "DriverCode",
            new CodeField("DriverCode", "Kod", true),
            new CodeField("DriverName", "Adı", true),
            new CodeField("Phone", "Telefon"))
        {
        }

        protected override List<Driver> LoadRows() => BelteTixMain.rClient.GetDriverlist();
        protected override returnMessage SaveRow(Driver row) => BelteTixMain.rClient.UpdateDriver(row);
        /// <summary>
        /// Deletion sends only the row's RecId, not the whole row.
        /// </summary>
        protected override returnMessage DeleteRow(Driver row) => BelteTixMain.rClient.DeleteDriver(row.RecId);
        /// <summary>
        /// Replaces the shared list reference rather than updating it in place.
        /// </summary>
        protected override void Publish(List<Driver> fresh) => BelteTixMain.DriverList = fresh;
    }
}
