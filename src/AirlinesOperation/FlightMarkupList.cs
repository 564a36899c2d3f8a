/*
 * Loads, saves and deletes flight markup rows through the shared code-list base. Its columns match
 * the commission list, and the three overrides call the matching rClient methods.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.AirlinesOperation
{
    /// <summary>The markup percents (Markup) put on flight prices, per operator (none: every operator) and period.</summary>
    public class FlightMarkupList : CodeListForm<FlightMarkup>
    {
        /// <summary>
        /// No key field is given. The operator column reads BelteTixMain.operatorList through a
        /// lambda and shows OperatorName.
        /// </summary>
        public FlightMarkupList() : base("FlightMarkupList", "Markup", null,
            new CodeField("OperatorId", "Operatör") { LookupSource = () => BelteTixMain.operatorList, DisplayMember = "OperatorName" },
            new CodeField("BeginDate", "Başlangıç", true),
            new CodeField("EndDate", "Bitiş", true),
            new CodeField("Percent", "Yüzde", true))
        {
        }

        protected override List<FlightMarkup> LoadRows() => BelteTixMain.rClient.GetFlightMarkupList();
        protected override returnMessage SaveRow(FlightMarkup row) => BelteTixMain.rClient.UpdateFlightMarkup(row);
        /// <summary>
        /// Deletion sends only the row's RecId.
        /// </summary>
        protected override returnMessage DeleteRow(FlightMarkup row) => BelteTixMain.rClient.DeleteFlightMarkup(row.RecId);
    }
}
