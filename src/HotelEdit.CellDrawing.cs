/*
 * Drawing and focus handlers link two grids: gridView22 shows daily plan rows, and gridView16
 * shows charge rows highlighted against gridView22's focused plan. Moving focus in gridView22
 * refreshes gridView16, so the highlight follows the focused row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using BelteTix.Data;
using BelteTix.Framework;
using RestSharp;
using System.Drawing.Imaging;
using BelteTix.WebApiClient;
using BelteTix.Integrations;
using HtmlAgilityPack;
using BelteTix.Samo.Data;
using DevExpress.XtraMap;

namespace BelteTix
{
    public partial class HotelEdit : DevExpress.XtraEditors.XtraForm
    {
        private void gridView22_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            ProductDailyPlan product = (ProductDailyPlan)this.gridView22.GetRow(e.RowHandle);
            if (e.Column == this.gridColumn27)
            {
                if (product != null)
                {
                    // StayDay 3 displays as "3.Gün"; a null StayDay formats as empty and leaves
                    // just ".Gün".
                    e.DisplayText = String.Format("{0}.Gün", product.StayDay);
                }
            }
        }

        private void gridView22_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Without this refresh, gridView16 keeps the highlighting drawn for the previously
            // focused plan.
            gridView16.RefreshData();
        }

        private void gridView16_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            ProductDailyPlan productPlan = (ProductDailyPlan)this.gridView22.GetFocusedRow();
            TourCharge tourCharge = (TourCharge)this.gridView16.GetRow(e.RowHandle);
            if (productPlan != null && tourCharge != null)
            {
                // Day 2 matches StayDay 3. Null values count as 0, so a charge with no Day is
                // highlighted only when StayDay is 1.
                if (productPlan.StayDay.GetValueOrDefault() == (tourCharge.Day.GetValueOrDefault() + 1))
                {
                    e.Appearance.BackColor = Color.Orange;
                }

            }
        }
    }
}
