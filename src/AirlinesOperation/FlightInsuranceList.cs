/*
 * Edits the insurance list through the shared code-list base, keyed on Code. Load, save and delete
 * each go to the matching rClient call.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.AirlinesOperation
{
    /// <summary>The travel insurances (Sigorta) sold with flights, and their prices.</summary>
    public class FlightInsuranceList : CodeListForm<FlightInsurance>
    {
        /// <summary>
        /// The currency lookup reads BelteTixMain.currencyList through a lambda, so it sees the
        /// list as it is when asked, and shows CurencyCode.
        /// </summary>
        public FlightInsuranceList() : base("FlightInsuranceList", "Sigorta", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Name", "Adı", true),
            new CodeField("InsurancePrice", "Fiyat", true),
            new CodeField("CurrencyId", "Döviz", true) { LookupSource = () => BelteTixMain.currencyList, DisplayMember = "CurencyCode" })
        {
        }

        protected override List<FlightInsurance> LoadRows() => BelteTixMain.rClient.GetFlightInsurances();
        protected override returnMessage SaveRow(FlightInsurance row) => BelteTixMain.rClient.UpdateFlightInsurance(row);
        /// <summary>
        /// Deletion sends only the row's RecId.
        /// </summary>
        protected override returnMessage DeleteRow(FlightInsurance row) => BelteTixMain.rClient.DeleteFlightInsurance(row.RecId);
    }
}
