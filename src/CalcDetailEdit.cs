using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>A window that shows any list of rows in a grid, one column per field, for the user to
    /// check (calculation details, error lists, import results); the rows can be sent to Excel. With
    /// loadGrid the user's saved layout of the grid is applied and kept.</summary>
    public class CalcDetailEdit : XtraForm
    {
        internal readonly BarManager barManager1 = new BarManager();
        internal readonly Bar bar1 = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top };
        internal readonly BarButtonItem excelItem = new BarButtonItem { Caption = "Excel" };
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        internal readonly GridView gridView1 = new GridView();

        /// <summary>Apply and keep the user's saved grid layout.</summary>
        public bool loadGrid { get; set; }

        public CalcDetailEdit()
        {
            Name = "CalcDetailEdit";
            Text = "Detay";
            Size = new Size(900, 500);
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            barManager1.Form = this;
            barManager1.Bars.Add(bar1);
            barManager1.Items.Add(excelItem);
            bar1.LinksPersistInfo.Add(new LinkPersistInfo(excelItem));
            excelItem.ItemClick += (s, e) => this.Export2AnyDocument("xls", gridControl1);
            Controls.Add(gridControl1);
            Load += (s, e) => this.localize(false, Name);
            FormClosing += (s, e) => { if (loadGrid) BelteTixMain.saveGrid(Name, gridControl1); };
        }

        /// <summary>Shows the rows: as a dialog when modal (the caller goes on once the user closes
        /// it), else as a window of its own.</summary>
        public void Show(IEnumerable rows, bool modal = false)
        {
            // A list of texts shows as one column of the texts.
            gridControl1.DataSource = rows is IEnumerable<string> texts ? texts.Select(t => new { Detay = t }).ToList() : (object)rows;
            if (loadGrid) BelteTixMain.loadGrid(Name, gridControl1);
            if (modal) ShowDialog(Owner);
            else Show();
        }
    }
}
