// SearchDetail: the window the price searches open to show one price's daily lines (date, contract,
// packet, amounts).
using System.Collections.Generic;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    public partial class SearchDetail : XtraForm
    {
        private GridControl gridControl1;
        private GridView gridView1;

        public SearchDetail()
        {
            gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
            gridView1 = new GridView { Name = "gridView1" };
            gridControl1.MainView = gridView1;
            Controls.Add(gridControl1);
            Name = "SearchDetail";
            Text = "Fiyat Detayı";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(900, 400);
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }

        /// <summary>Lists the daily lines of a price and focuses the line at rowIndex.</summary>
        public void Show(List<PriceListDetail> detail, int rowIndex)
        {
            gridControl1.DataSource = detail ?? new List<PriceListDetail>();
            gridView1.PopulateColumns();
            gridView1.FocusedRowHandle = rowIndex;
            Show();
        }
    }
}
