/*
 * Ties the flight contract list to the service. Rows are read with GetFlightContractList, each row
 * is saved with UpdateFlightContract, and a row is deleted by its RecId. Contract code is the
 * form's code column.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The flight contracts (Uçak Kontrat Listesi): seats bought on a flight for a period and their prices.</summary>
    public class FlightContractList : CodeListForm<FlightContract>
    {
        public FlightContractList() : base("FlightContracts", "Uçak Kontrat Listesi", "ContractCode",
            new CodeField("ContractCode", "Kontrat No", true),
            new CodeField("FlightId", "Uçuş", true) { LookupSource = () => BelteTixMain.FlightList, DisplayMember = "FlightCode" },
            new CodeField("BeginDate", "Başlangıç", true),
            new CodeField("EndDate", "Bitiş", true),
            new CodeField("Capacity", "Koltuk", true),
            new CodeField("AdultPrice", "Yetişkin Fiyatı", true),
            new CodeField("ChildPrice", "Çocuk Fiyatı"),
            new CodeField("CurrencyId", "Döviz", true) { LookupSource = () => BelteTixMain.currencyList, DisplayMember = "CurencyCode" })
        {
        }

        protected override List<FlightContract> LoadRows() => BelteTixMain.rClient.GetFlightContractList();
        protected override returnMessage SaveRow(FlightContract row) => BelteTixMain.rClient.UpdateFlightContract(row);
        protected override returnMessage DeleteRow(FlightContract row) => BelteTixMain.rClient.DeleteFlightContract(row.RecId);
    }
}
