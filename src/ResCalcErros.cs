// ResCalcErros: the error list window that the reservation screens open after a batch job (price
// calculation, bulk change, stop-sale sending, imports).
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    public partial class ResCalcErros : XtraForm
    {
        private GridControl gridControl1;
        private GridView gridView1;
        private SimpleButton btnClose;

        public ResCalcErros()
        {
            gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
            gridView1 = new GridView { Name = "gridView1" };
            gridControl1.MainView = gridView1;
            btnClose = new SimpleButton { Name = "btnClose", Text = "Kapat", Dock = DockStyle.Bottom };
            btnClose.Click += (s, e) => Close();
            Controls.Add(gridControl1);
            Controls.Add(btnClose);
            Name = "ResCalcErros";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(800, 400);
        }

        /// <summary>Rows shown when Show is given no error list (logs, change lists).</summary>
        public object Data { get; set; }

        public void Show(List<ReservationPriceCalcError> errors, string caption)
        {
            Text = caption;
            gridControl1.DataSource = (IList)errors ?? Data as IList ?? new List<object>();
            gridView1.PopulateColumns();
            Show();
        }
    }
}
