/*
 * Lists operation cost prices, each tying a route and a vehicle type to a price and currency
 * between a begin date and an end date. Rows are loaded, saved and deleted through the shared
 * service client. Unlike the price group list, this list has no Publish override.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The operation cost prices (Operasyon Maliyet Fiyatları): what a route costs with a vehicle type in a period.</summary>
    public class OperationPriceList : CodeListForm<OperationPrice>
    {
        /// <summary>
        /// Each lookup lambda reads its main-form list at the moment it runs, not when this form is
        /// built.
        /// </summary>
        public OperationPriceList() : base("OperationPrices", "Operasyon Maliyet Fiyatları", null,
            new CodeField("RoutePlaningId", "Güzergah", true) { LookupSource = () => BelteTixMain.RoutePlanningList, DisplayMember = "Code" },
            new CodeField("VehicleTypeId", "Araç Tipi", true) { LookupSource = () => BelteTixMain.VehicleTypeList, DisplayMember = "VehicleCode" },
            new CodeField("BeginDate", "Başlangıç", true),
            new CodeField("EndDate", "Bitiş", true),
            new CodeField("Price", "Fiyat", true),
            new CodeField("CurrencyId", "Döviz", true) { LookupSource = () => BelteTixMain.currencyList, DisplayMember = "CurencyCode" })
        {
        }

        protected override List<OperationPrice> LoadRows() => BelteTixMain.rClient.GetOperationPriceList();
        protected override returnMessage SaveRow(OperationPrice row) => BelteTixMain.rClient.UpdateOperationPrice(row);
        /// <summary>
        /// Only the row's RecId is sent for a delete.
        /// </summary>
        protected override returnMessage DeleteRow(OperationPrice row) => BelteTixMain.rClient.DeleteOperationPrice(row.RecId);
    }
}
