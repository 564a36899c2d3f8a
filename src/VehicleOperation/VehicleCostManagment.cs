/*
 * Builds a code-list screen for vehicle cost records: the constructor gives the generic base form
 * a key, a title, null and five field definitions, and the overrides route loading, saving and
 * deleting to the web API client.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.VehicleOperation
{
    /// <summary>The costs of the vehicles outside their jobs (Araç Diğer Maliyet): service, insurance, tax...</summary>
    public class VehicleCostManagment : CodeListForm<VehicleCost>
    {
        /// <summary>
        /// The lookup lists are read through lambdas each time they are called, not once when the
        /// form is built.
        /// </summary>
        public VehicleCostManagment() : base("VehicleCost", "Araç Diğer Maliyet", null,
            new CodeField("VehicleId", "Araç", true) { LookupSource = () => BelteTixMain.VehicleList, DisplayMember = "Plate" },
            new CodeField("CostDate", "Tarih", true),
            new CodeField("Remark", "Açıklama", true),
            new CodeField("Amount", "Tutar", true),
            new CodeField("CurrencyId", "Döviz", true) { LookupSource = () => BelteTixMain.currencyList, DisplayMember = "CurencyCode" })
        {
        }

        protected override List<VehicleCost> LoadRows() => BelteTixMain.rClient.GetVehicleCostList();
        protected override returnMessage SaveRow(VehicleCost row) => BelteTixMain.rClient.UpdateVehicleCost(row);
        /// <summary>
        /// A delete sends only the row's RecId.
        /// </summary>
        protected override returnMessage DeleteRow(VehicleCost row) => BelteTixMain.rClient.DeleteVehicleCost(row.RecId);
    }
}
