/*
 * Lists the stock items by code and name, and passes loading, saving and deleting to the base
 * code-list form, each through the shared remote client; Publish puts the list it is given into
 * the program-wide BelteTixMain.ProductList.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The stock items sold in the shops (Stok): code and name.</summary>
    public class ProductList : CodeListForm<Product>
    {
        public ProductList() : base("Products", "Stok", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Remark", "Adı", true))
        {
        }

        protected override List<Product> LoadRows() => BelteTixMain.rClient.GetProductlist();
        protected override returnMessage SaveRow(Product row) => BelteTixMain.rClient.UpdateProduct(row);
        /// <summary>
        /// Deletion goes by the row's RecId alone.
        /// </summary>
        protected override returnMessage DeleteRow(Product row) => BelteTixMain.rClient.DeleteProduct(row.RecId);
        protected override void Publish(List<Product> fresh) => BelteTixMain.ProductList = fresh;
    }
}
