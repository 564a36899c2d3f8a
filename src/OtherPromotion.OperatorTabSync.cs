/*
 * When the operator tab is shown, it ticks and selects the rows of gridView9 whose MarketId
 * matches a checked market entry, and it disposes the form's designer components on close.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;

namespace BelteTix
{
    public partial class OtherPromotion : XtraForm
    {
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page == tabOperator)
            {
                // Each checked market is compared against every grid row. Rows are only ever set
                // to checked here, never cleared, so ticks from earlier visits to the tab stay in
                // place.
                foreach (var pr in marketView.Where(c => c.Check).ToList())
                {
                    for (int i=0;i<gridView9.RowCount;i++ )
                    {
                        // Group rows hold no MarketId cell, so only data rows are compared.
                        if (gridView9.IsGroupRow(i) == false)
                        {
                            int MarketId;
                            // An empty cell converts to 0.
                            MarketId = Convert.ToInt32(gridView9.GetRowCellValue(i, "MarketId"));
                            if (MarketId == pr.RecId)
                            {
                                gridView9.SetRowCellValue(i, "Check", true);
                                gridView9.SelectRow(i);
                            }
                        }
                    }
                }
            }
         
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is null when the designer added none.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
