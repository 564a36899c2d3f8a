/*
 * Keeps dated operator balance amounts in the shared code-list screen. Operator and currency come
 * from lists held in BelteTixMain, and rows are loaded, saved and deleted through the remote
 * client.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Settings
{
    /// <summary>The operator balances (Operatör Balans): the amounts booked on each operator's balance,
    /// by day and currency.</summary>
    public class OperatorBalanceList : CodeListForm<OperatorBalance>
    {
        /// <summary>
        /// The lookups read BelteTixMain.operatorList and currencyList each time the lambda runs,
        /// so a replaced list is picked up without a server call.
        /// </summary>
        public OperatorBalanceList() : base("OperatorBalance", "Operatör Balans", null,
            new CodeField("OperatorId", "Operatör", true) { LookupSource = () => BelteTixMain.operatorList, DisplayMember = "OperatorName" },
            new CodeField("BalanceDate", "Tarih", true),
            new CodeField("Amount", "Tutar", true),
            new CodeField("CurrencyId", "Döviz", true) { LookupSource = () => BelteTixMain.currencyList, DisplayMember = "CurencyCode" },
            new CodeField("Remark", "Açıklama"))
        {
        }

        protected override List<OperatorBalance> LoadRows() => BelteTixMain.rClient.GetOperatorBalanceList();
        protected override returnMessage SaveRow(OperatorBalance row) => BelteTixMain.rClient.UpdateOperatorBalance(row);
        /// <summary>
        /// Deletion is by RecId only.
        /// </summary>
        protected override returnMessage DeleteRow(OperatorBalance row) => BelteTixMain.rClient.DeleteOperatorBalance(row.RecId);
    }
}
