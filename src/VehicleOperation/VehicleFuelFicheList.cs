/*
 * Builds a code-list screen for fuel receipts: the constructor hands the base form a key, a title,
 * FicheNo and six field definitions, and the overrides pass loading, saving and deleting to the
 * web API client.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.VehicleOperation
{
    /// <summary>The fuel receipts of the vehicles (Araç Yakıt Fişleri).</summary>
    public class VehicleFuelFicheList : CodeListForm<VehicleFuelFiche>
    {
        /// <summary>
        /// FicheNo is the first field and also the third base argument, which the vehicle cost list
        /// leaves null.
        /// </summary>
        public VehicleFuelFicheList() : base("VehicleFuelFicheList", "Araç Yakıt Fişleri", "FicheNo",
            new CodeField("FicheNo", "Fiş No", true),
            new CodeField("VehicleId", "Araç", true) { LookupSource = () => BelteTixMain.VehicleList, DisplayMember = "Plate" },
            new CodeField("FicheDate", "Tarih", true),
            new CodeField("Liter", "Litre", true),
            new CodeField("Amount", "Tutar", true),
            new CodeField("CurrencyId", "Döviz", true) { LookupSource = () => BelteTixMain.currencyList, DisplayMember = "CurencyCode" })
        {
        }

        protected override List<VehicleFuelFiche> LoadRows() => BelteTixMain.rClient.GetVehicleFuelFicheList();
        protected override returnMessage SaveRow(VehicleFuelFiche row) => BelteTixMain.rClient.UpdateVehicleFuelFiche(row);
        protected override returnMessage DeleteRow(VehicleFuelFiche row) => BelteTixMain.rClient.DeleteVehicleFuelFiche(row.RecId);
    }
}
