/*
 * Maintains the extra-cost definitions for tour vehicle jobs. Rows load, save and delete through
 * BelteTixMain.rClient, and Publish puts the list it is given into the shared
 * BelteTixMain.TourVehicleCostDefList. The extra-cost forms fetch the same definitions from the
 * server, and choosing one there copies its amount, currency and remark into a cost row.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The operation cost definitions (Operasyon Maliyet Tanımları): the extra costs a tour job with a vehicle type brings in a period.</summary>
    public class TourVehicleCostList : CodeListForm<TourVehicleCostDef>
    {
        /// <summary>
        /// Tour, vehicle type and currency store ids and display TourName, VehicleCode and
        /// CurencyCode. The lambdas read the shared lists when they are invoked, not when this
        /// constructor runs.
        /// </summary>
        public TourVehicleCostList() : base("TourVehicleCostDefs", "Operasyon Maliyet Tanımları", null,
            new CodeField("Remark", "Açıklama", true),
            new CodeField("TourId", "Tur") { LookupSource = () => BelteTixMain.tourList, DisplayMember = "TourName" },
            new CodeField("VehicleTypeId", "Araç Tipi") { LookupSource = () => BelteTixMain.VehicleTypeList, DisplayMember = "VehicleCode" },
            new CodeField("BeginDate", "Başlangıç", true),
            new CodeField("EndDate", "Bitiş", true),
            new CodeField("Amount", "Tutar", true),
            new CodeField("CurrId", "Döviz", true) { LookupSource = () => BelteTixMain.currencyList, DisplayMember = "CurencyCode" })
        {
        }

        protected override List<TourVehicleCostDef> LoadRows() => BelteTixMain.rClient.GetTourVehicleCostDeflist();
        protected override returnMessage SaveRow(TourVehicleCostDef row) => BelteTixMain.rClient.UpdateTourVehicleCostDef(row);
        protected override returnMessage DeleteRow(TourVehicleCostDef row) => BelteTixMain.rClient.DeleteTourVehicleCostDef(row.RecId);
        protected override void Publish(List<TourVehicleCostDef> fresh) => BelteTixMain.TourVehicleCostDefList = fresh;
    }
}
