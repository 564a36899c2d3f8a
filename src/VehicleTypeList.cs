/*
 * Lists, edits and deletes vehicle types on the framework's code-list form. The constructor
 * declares the columns, and the row overrides send loading, saving and deleting to the matching
 * rClient calls. A deletion goes by the row's RecId alone.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The vehicle types (Araç Tipleri): code, name, seats from and to, and whether the operation uses them.</summary>
    public class VehicleTypeList : CodeListForm<VehicleType>
    {
        public VehicleTypeList() : base("VehicleTypes", "Araç Tipleri", "VehicleCode",
            new CodeField("VehicleCode", "Kod", true),
            new CodeField("Remark", "Adı", true),
            new CodeField("MinCapacity", "En Az Kapasite"),
            new CodeField("MaxCapacity", "En Çok Kapasite", true),
            new CodeField("UseAtOperation", "Operasyonda Kullan"))
        {
        }

        protected override List<VehicleType> LoadRows() => BelteTixMain.rClient.GetVehicleTypelist();
        protected override returnMessage SaveRow(VehicleType row) => BelteTixMain.rClient.UpdateVehicleType(row);
        protected override returnMessage DeleteRow(VehicleType row) => BelteTixMain.rClient.DeleteVehicleType(row.RecId);
        /// <summary>
        /// Hands the list the base form passes in to BelteTixMain.VehicleTypeList, so that shared
        /// field matches what this screen holds.
        /// </summary>
        protected override void Publish(List<VehicleType> fresh) => BelteTixMain.VehicleTypeList = fresh;
    }
}
