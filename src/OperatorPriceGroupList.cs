/*
 * Lists operator price groups, each a code with a remark, and loads, saves and deletes them
 * through the shared service client.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The operator price groups (Operatör Fiyat Grubu) that contracts price operators by.</summary>
    public class OperatorPriceGroupList : CodeListForm<OperatorPriceGroup>
    {
        public OperatorPriceGroupList() : base("OperatorPriceGroups", "Operatör Fiyat Grubu", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Remark", "Açıklama", true))
        {
        }

        protected override List<OperatorPriceGroup> LoadRows() => BelteTixMain.rClient.GetOperatorPriceGroupList();
        protected override returnMessage SaveRow(OperatorPriceGroup row) => BelteTixMain.rClient.UpdateOperatorPriceGroup(row);
        /// <summary>
        /// A delete sends only the row's RecId.
        /// </summary>
        protected override returnMessage DeleteRow(OperatorPriceGroup row) => BelteTixMain.rClient.DeleteOperatorPriceGroup(row.RecId);
        /// <summary>
        /// Stores the list it is given in BelteTixMain.OperatorPriceGroupList, so code that reads
        /// that field sees this list.
        /// </summary>
        protected override void Publish(List<OperatorPriceGroup> fresh) => BelteTixMain.OperatorPriceGroupList = fresh;
    }
}
