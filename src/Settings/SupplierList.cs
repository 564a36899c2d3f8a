/*
 * Keeps supplier codes and titles in the shared code-list screen. Rows go through the remote
 * client, and Publish hands them to the shared supplier list.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Settings
{
    /// <summary>The suppliers (Tedarikçi): code and title; their prices are kept on the supplier price screen.</summary>
    public class SupplierList : CodeListForm<Supplier>
    {
        /// <summary>
        /// The field name "SuplierCode" must match the property as spelled.
        /// </summary>
        public SupplierList() : base("Suppliers", "Tedarikçi", "SuplierCode",
            new CodeField("SuplierCode", "Kod", true),
            new CodeField("Title1", "Ünvan", true))
        {
        }

        protected override List<Supplier> LoadRows() => BelteTixMain.rClient.GetSupplierlist();
        protected override returnMessage SaveRow(Supplier row) => BelteTixMain.rClient.UpdateSupplier(row);
        protected override returnMessage DeleteRow(Supplier row) => BelteTixMain.rClient.DeleteSupplier(row.RecId);
        /// <summary>
        /// Replaces BelteTixMain.supplierList with the rows given, so other screens reading it see
        /// them.
        /// </summary>
        protected override void Publish(List<Supplier> fresh) => BelteTixMain.supplierList = fresh;
    }
}
