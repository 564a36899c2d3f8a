/*
 * Loads, saves and deletes flight commission rows through the shared code-list base. The
 * constructor gives the screen name, the caption and four columns. The three overrides send
 * loading, saving and deleting to the matching rClient calls.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.AirlinesOperation
{
    /// <summary>The commission percents (Komisyon) given on flight sales, per operator (none: every operator) and period.</summary>
    public class FlightCommissionList : CodeListForm<FlightCommission>
    {
        /// <summary>
        /// Passes null where other lists pass a key field such as Code. The operator column reads
        /// BelteTixMain.operatorList through a lambda and shows its OperatorName.
        /// </summary>
        public FlightCommissionList() : base("FlightCommissionList", "Komisyon", null,
            new CodeField("OperatorId", "Operatör") { LookupSource = () => BelteTixMain.operatorList, DisplayMember = "OperatorName" },
            new CodeField("BeginDate", "Başlangıç", true),
            new CodeField("EndDate", "Bitiş", true),
            new CodeField("Percent", "Yüzde", true))
        {
        }

        protected override List<FlightCommission> LoadRows() => BelteTixMain.rClient.GetFlightCommissionList();
        protected override returnMessage SaveRow(FlightCommission row) => BelteTixMain.rClient.UpdateFlightCommission(row);
        /// <summary>
        /// Deletion sends only the row's RecId.
        /// </summary>
        protected override returnMessage DeleteRow(FlightCommission row) => BelteTixMain.rClient.DeleteFlightCommission(row.RecId);
    }
}
