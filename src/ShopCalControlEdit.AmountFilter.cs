/*
 * Event handlers for a form built around a banded grid. A check box switches a row filter on the
 * grid, and Escape closes the form. Spin input is suppressed on two editors. Two bar buttons call
 * IntoShop with a flag and then refresh totals through gettotal. Grid check editors commit their
 * value at once, a delete button unchecks all items of a checked list, and a double-click on the
 * grid is forwarded to a bar button.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Controls;
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BelteTix
{
    public partial class ShopCalControlEdit : DevExpress.XtraEditors.XtraForm
    {
        
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {

            // Both branches keep the shop-customer filter on colTicketShopCustomerId; only the
            // amount filter on colAmount depends on the check box.
            if (checkEdit1.Checked)
            {
                // Each ActiveFilter.Add ties a criteria string to one column, so the two filters
                // are combined across columns.
                ColumnFilterInfo column1 = new ColumnFilterInfo(ColumnFilterType.Value, $"TicketShopCustomerId <> 0");
                bandedGridView1.ActiveFilter.Add(bandedGridView1.Columns["colTicketShopCustomerId"], column1);
                // In this criteria syntax "and" binds tighter than "or", so a row passes when
                // Amount is non-zero and not null, or when ProductAmount is above zero.
                ColumnFilterInfo column2 = new ColumnFilterInfo(ColumnFilterType.Value, $"  Amount <> 0 and Amount is not null or ProductAmount >0");
                bandedGridView1.ActiveFilter.Add(bandedGridView1.Columns["colAmount"], column2);
            }
            else
            { 
                // This clears every column filter, including the amount one, so the customer
                // filter must be added back below.
                bandedGridView1.ClearColumnsFilter();
                ColumnFilterInfo column1= new ColumnFilterInfo(ColumnFilterType.Value, $"TicketShopCustomerId <> 0");
                bandedGridView1.ActiveFilter.Add(bandedGridView1.Columns["colTicketShopCustomerId"], column1);
            }
        }

        private void ShopCalControlEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void repositoryItemCalcEdit1_Spin(object sender, SpinEventArgs e)
        {
            // Marking the spin as handled stops mouse-wheel or arrow-key spins from changing the
            // value.
            e.Handled = true;
        }

        private void dateEdit3_Spin(object sender, SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void barButtonItem17_ItemClick(object sender, ItemClickEventArgs e)
        {
            // gettotal runs only after IntoShop returns; barButtonItem18 makes the same pair of
            // calls with 0.
            IntoShop(1);
            gettotal();
        }

        private void barButtonItem18_ItemClick(object sender, ItemClickEventArgs e)
        {
            IntoShop(0);
            gettotal();
        }

        private void icerdeItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // CloseEditor posts the toggled value to the row right away instead of when the cell
            // loses focus.
            bandedGridView1.CloseEditor();
        }

        private void onayItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            bandedGridView1.CloseEditor();
        }

        private void lookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // The Delete button on this editor unchecks every item of TipilookUpEdit1, a
                // separate control.
                for (int i = 0; i < TipilookUpEdit1.Properties.Items.Count; i++)
                    TipilookUpEdit1.Properties.Items[i].CheckState = CheckState.Unchecked;
            }
        }

        private void bandedGridView1_DoubleClick(object sender, EventArgs e)
        {
      
            // A double-click on the grid does whatever barButtonItem1's click does.
            barButtonItem1.PerformClick();

        }
    }
}
