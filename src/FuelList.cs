/*
 * Sets up a code-list form over FuelCost rows, with four fields given the true flag. The overrides
 * hand the base form its server calls: GetFuelCost(0) to load, UpdateFuelCost to save,
 * DeleteFuelCost by RecId to delete. Publish then stores the reloaded rows in
 * BelteTixMain.FuelList.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The fuel prices (Yakıt) from their date on, by fuel type.</summary>
    public class FuelList : CodeListForm<FuelCost>
    {
        /// <summary>
        /// Fuel type shows Remark from the static FuelTypes list, and currency shows CurencyCode
        /// from BelteTixMain.currencyList.
        /// </summary>
        public FuelList() : base("Fuels", "Yakıt", null,
            new CodeField("FuelDate", "Tarih", true),
            new CodeField("FuelType", "Yakıt Tipi", true) { LookupSource = () => FuelTypes, DisplayMember = "Remark" },
            new CodeField("Price", "Fiyat", true),
            new CodeField("CurrencyId", "Döviz", true) { LookupSource = () => BelteTixMain.currencyList, DisplayMember = "CurencyCode" })
        {
        }

        /// <summary>The fuel types, numbered as the vehicle card numbers them.</summary>
        static List<ContractRemarkId> FuelTypes => new List<ContractRemarkId>
        {
            new ContractRemarkId { RecId = 1, Remark = "Benzin" },
            new ContractRemarkId { RecId = 2, Remark = "Dizel" },
            new ContractRemarkId { RecId = 3, Remark = "Lpg" },
        };

        protected override List<FuelCost> LoadRows() => BelteTixMain.rClient.GetFuelCost(0);
        protected override returnMessage SaveRow(FuelCost row) => BelteTixMain.rClient.UpdateFuelCost(row);
        protected override returnMessage DeleteRow(FuelCost row) => BelteTixMain.rClient.DeleteFuelCost(row.RecId);
        /// <summary>
        /// The shared list is replaced by the new one, not updated in place.
        /// </summary>
        protected override void Publish(List<FuelCost> fresh) => BelteTixMain.FuelList = fresh;
    }
}
