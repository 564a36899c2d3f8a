/*
 * A bank code list built on CodeListForm, with Code, Name and IBAN fields, whose rows are loaded,
 * saved and deleted through BelteTixMain.rClient, and whose fresh list is published to
 * BelteTixMain.BankList.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The banks (Banka) whose exchange rates the program reads.</summary>
    public class BankList : CodeListForm<Bank>
    {
        public BankList() : base("Banks", "Banka", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Name", "Adı", true),
            new CodeField("IBAN", "IBAN"))
        {
        }

        protected override List<Bank> LoadRows() => BelteTixMain.rClient.GetBanklist();
        protected override returnMessage SaveRow(Bank row) => BelteTixMain.rClient.UpdateBank(row);
        /// <summary>
        /// Only the row's RecId is sent to the delete call.
        /// </summary>
        protected override returnMessage DeleteRow(Bank row) => BelteTixMain.rClient.DeleteBank(row.RecId);
        /// <summary>
        /// Replaces the shared list outright rather than merging into it.
        /// </summary>
        protected override void Publish(List<Bank> fresh) => BelteTixMain.BankList = fresh;
    }
}
