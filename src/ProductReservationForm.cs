/*
 * Shows the daily plan of one hotel flagged as a product, and changes it from a toolbar whose two
 * buttons are bound in a loop to Apply and DeleteFocused. Both call the remote client and then
 * RefreshPlan, which reloads the whole grid for the selected product; choosing another product
 * reloads it too. The product list and the template list are each read once, when the form is
 * built.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>Product management (Ürün Yönetim): the day plan of a product (a hotel marked as a
    /// product): a plan template is put on it from a first day ("Şablon Uygula": each step a plan day,
    /// the next after the step's nights); plan days are removed one by one.</summary>
    public class ProductReservationForm : XtraForm
    {
        internal readonly BarManager barManager1 = new BarManager();
        internal readonly Bar bar1 = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top };
        internal readonly BarButtonItem applyItem = new BarButtonItem { Caption = "Şablon Uygula" };
        internal readonly BarButtonItem deleteItem = new BarButtonItem { Caption = "Sil" };
        internal readonly PanelControl filterPanel = new PanelControl { Dock = DockStyle.Top, Height = 40 };
        internal readonly LookUpEdit productEdit = new LookUpEdit { Name = "productEdit", Location = new Point(60, 9), Width = 200 };
        internal readonly LookUpEdit templateEdit = new LookUpEdit { Name = "templateEdit", Location = new Point(320, 9), Width = 120 };
        internal readonly DateEdit firstDayEdit = new DateEdit { Name = "firstDayEdit", Location = new Point(500, 9), Width = 110 };
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        internal readonly GridView gridView1 = new GridView();

        public ProductReservationForm()
        {
            Name = "ProductReservationForm";
            Text = "Ürün Yönetim";
            Size = new Size(900, 500);
            // Only hotels whose IsProduct is 1 are offered; ToList takes them once, so later
            // changes to hotelList don't show here until a new form is built.
            productEdit.Properties.DataSource = BelteTixMain.hotelList.Where(h => h.IsProduct == 1).ToList();
            productEdit.Properties.ValueMember = "RecId";
            productEdit.Properties.DisplayMember = "HotelName";
            // The template codes serve as both the value and the text, so Apply sends the chosen
            // code itself.
            templateEdit.Properties.DataSource = BelteTixMain.rClient.GetProductTemplateList();
            templateEdit.Properties.ValueMember = "Code";
            templateEdit.Properties.DisplayMember = "Code";
            firstDayEdit.DateTime = DateTime.Today;
            // Only a change of product reloads the grid; changing the template or the first day
            // doesn't.
            productEdit.EditValueChanged += (s, e) => RefreshPlan();
            filterPanel.Controls.Add(new LabelControl { Text = "Ürün", Location = new Point(8, 12) });
            filterPanel.Controls.Add(new LabelControl { Text = "Şablon", Location = new Point(275, 12) });
            filterPanel.Controls.Add(new LabelControl { Text = "İlk Gün", Location = new Point(450, 12) });
            filterPanel.Controls.AddRange(new Control[] { productEdit, templateEdit, firstDayEdit });
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            // The grid is read-only, so plan rows change only through the toolbar actions.
            gridView1.OptionsBehavior.Editable = false;
            barManager1.Form = this;
            barManager1.Bars.Add(bar1);
            // Each tuple pairs a button with its action, and each handler calls the action of its
            // own iteration.
            foreach (var (item, action) in new (BarButtonItem, Action)[] { (applyItem, Apply), (deleteItem, DeleteFocused) })
            {
                barManager1.Items.Add(item);
                bar1.LinksPersistInfo.Add(new LinkPersistInfo(item));
                item.ItemClick += (s, e) => action();
            }
            Controls.Add(gridControl1);
            // Added after the grid so the top-docked panel is laid out first and the fill-docked
            // grid takes only the space left.
            Controls.Add(filterPanel);
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>
        /// With no product chosen, EditValue is null and the id is 0, so the server is asked for
        /// the plans of product 0.
        /// </summary>
        int ProductId => Convert.ToInt32(productEdit.EditValue ?? 0);

        public void RefreshPlan()
        {
            gridControl1.DataSource = BelteTixMain.rClient.GetProductDailyPlans(ProductId);
            gridView1.RefreshData();
        }

        void Apply()
        {
            // Date drops the time part of the picked day; with no template chosen,
            // Convert.ToString of null sends an empty string.
            var answer = BelteTixMain.rClient.ApplyProductTemplate(ProductId, Convert.ToString(templateEdit.EditValue), firstDayEdit.DateTime.Date);
            // Any non-zero ErrorType shows the server's message as a warning; the grid is reloaded
            // either way.
            if (answer.ErrorType != 0)
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, answer.Message, false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            RefreshPlan();
        }

        void DeleteFocused()
        {
            // With no focused row, or one that isn't a ProductDailyPlan, nothing is sent and the
            // grid stays as it is.
            if (!(gridView1.GetFocusedRow() is ProductDailyPlan plan)) return;
            BelteTixMain.rClient.DeleteProductDailyPlan(plan.RecId);
            RefreshPlan();
        }
    }
}
