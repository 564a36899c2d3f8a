/*
 * Show loads the shop customer's stored record through rClient and binds its purchase lines to the
 * grid, leaving out lines flagged Deleted. Adding and removing lines only changes that in-memory
 * list and each line's State. Save checks the products, marks the remaining lines and the customer
 * Modified, and sends the whole record in one UpdateTicketShopCustomer call. ShopId and oDate
 * should be set before Show, because the caption is built from them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The products a shop customer bought at a shop visit (opened from the shop account control for a checked
    /// row, on the visit's shop and tour day): the purchase lines (product, amount, currency) are listed, added and removed;
    /// Save stores them on the shop customer and refreshes the open shop account control's rows of that customer.</summary>
    public class AddProduct : XtraForm
    {
        internal readonly GridControl gridControl1;
        internal readonly GridView gridView1;
        internal readonly SimpleButton addButton = new SimpleButton { Name = "addButton", Text = "Ekle" };
        internal readonly SimpleButton deleteButton = new SimpleButton { Name = "deleteButton", Text = "Sil" };
        internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet" };
        /// <summary>
        /// The grid is bound to a filtered copy of the lines, not to the customer's list, so Bind
        /// must run again after every change to that list.
        /// </summary>
        readonly BindingSource shoppingBindingSource = new BindingSource();
        /// <summary>
        /// Holds every line, including those flagged Deleted; it is null until Show has loaded it.
        /// </summary>
        TicketShopCustomer shopCustomer;
        ShopCustomer customer;

        /// <summary>The tour day of the visit.</summary>
        public DateTime oDate { get; set; }
        /// <summary>The shop of the visit.</summary>
        public int? ShopId { get; set; }

        public AddProduct()
        {
            Name = "AddProduct";
            Text = "Ürün Ekle";
            Size = new Size(520, 360);
            KeyPreview = true;
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("ProductId", "Ürün"), ("Amount", "Tutar"), ("CurrencyId", "Döviz") }, "ProductId", "Amount", "CurrencyId");
            // The lookups store the RecId in the cell and show Remark or CurencyCode, so a cell
            // holds an id, not a text.
            gridView1.Columns["ProductId"].ColumnEdit = new RepositoryItemLookUpEdit { DataSource = BelteTixMain.ProductList, ValueMember = "RecId", DisplayMember = "Remark", NullText = "" };
            gridView1.Columns["CurrencyId"].ColumnEdit = new RepositoryItemLookUpEdit { DataSource = BelteTixMain.currencyList, ValueMember = "RecId", DisplayMember = "CurencyCode", NullText = "" };
            gridControl1.DataSource = shoppingBindingSource;
            var bottom = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
            addButton.SetBounds(10, 8, 80, 24);
            deleteButton.SetBounds(100, 8, 80, 24);
            saveButton.SetBounds(410, 8, 85, 24);
            bottom.Controls.AddRange(new Control[] { addButton, deleteButton, saveButton });
            Controls.Add(gridControl1);
            Controls.Add(bottom);
            addButton.Click += (s, e) => AddLine();
            deleteButton.Click += (s, e) => DeleteLine();
            saveButton.Click += (s, e) => Save();
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Opens the purchases of the shop customer.</summary>
        public void Show(ShopCustomer oCustomer)
        {
            customer = oCustomer;
            // When no record comes back, the method returns before Show(), so the form never
            // opens.
            shopCustomer = BelteTixMain.rClient.GetTicketShopCustomer(oCustomer.TicketCustomerId, oCustomer.RecId);
            if (shopCustomer == null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Mağaza müşterisi bulunamadı"));
                return;
            }
            // Ensures a list exists, so Add, Remove, Any and Where can be called on it later.
            shopCustomer.CustomerShoppings = shopCustomer.CustomerShoppings ?? new List<CustomerShopping>();
            // When no shop matches ShopId, the name part is null, and string concatenation turns
            // it into an empty text.
            Text = BelteTixMain.kelimeKontrol(Name, "Ürün Ekle") + " - " + BelteTixMain.ShopList.Where(s => s.RecId == ShopId).Select(s => s.ShopName).FirstOrDefault() + " " + oDate.ToShortDateString();
            Bind();
            Show();
        }

        /// <summary>
        /// ToList copies the list but keeps the same line objects, so cell edits reach
        /// shopCustomer, while rows added through the grid would not.
        /// </summary>
        void Bind() => shoppingBindingSource.DataSource = shopCustomer.CustomerShoppings.Where(c => c.State != State.Deleted).ToList();

        /// <summary>A new purchase line in the shop's first currency of the list.</summary>
        void AddLine()
        {
            // Commits a cell still being edited before the rebind replaces the grid rows.
            gridView1.PostEditor();
            // The currency is the first RecId in currencyList, or 0 when that list is empty; no
            // product is set here.
            shopCustomer.CustomerShoppings.Add(new CustomerShopping { TicketShopCustomerId = shopCustomer.RecId, CurrencyId = BelteTixMain.currencyList.Select(c => c.RecId).FirstOrDefault(), State = State.Added });
            Bind();
            // Add appends and Bind keeps the list order, so the new line is the last row.
            gridView1.FocusedRowHandle = gridView1.RowCount - 1;
        }

        void DeleteLine()
        {
            if (gridView1.GetFocusedRow() is CustomerShopping line)
            {
                // An Added line was never stored, so it is dropped outright; a stored line is only
                // flagged, so the server can delete it.
                if (line.State == State.Added) shopCustomer.CustomerShoppings.Remove(line);
                else line.State = State.Deleted;
                Bind();
            }
        }

        /// <summary>Stores the lines (a product is required on each) and refreshes the shop account control's rows.</summary>
        void Save()
        {
            // Both calls push pending grid edits into the line objects before the check reads
            // ProductId.
            gridView1.PostEditor();
            gridView1.UpdateCurrentRow();
            // Deleted lines are skipped, so removing a line with no product lets Save go ahead.
            if (shopCustomer.CustomerShoppings.Any(c => c.State != State.Deleted && c.ProductId <= 0))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Ürün seçiniz!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only Unchanged lines are promoted; Added and Deleted lines keep their states for the
            // server.
            foreach (var line in shopCustomer.CustomerShoppings.Where(c => c.State == State.Unchanged))
                line.State = State.Modified;
            shopCustomer.State = State.Modified;
            var result = BelteTixMain.rClient.UpdateTicketShopCustomer(shopCustomer);
            // On an error the form stays open with the user's changes.
            if (result.ErrorType != 0)
            {
                XtraMessageBox.Show(result.Message);
                return;
            }
            // Only the first open ShopCalControlEdit is refreshed; when none is open, nothing is
            // refreshed.
            Application.OpenForms.OfType<ShopCalControlEdit>().FirstOrDefault()?.ShopRefresh();
            Close();
        }
    }
}
