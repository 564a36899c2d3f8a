using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The plain search screen that several screens share: a date range over a grid, "Listele"
    /// to read the rows for the range and "Excel" to send the grid to a sheet. A screen adds its own
    /// bar items (AddItem) and filter editors (AddFilter) and says how its rows are read (Query).</summary>
    public abstract class FilterGridForm : XtraForm
    {
        protected internal readonly BarManager barManager1 = new BarManager();
        protected internal readonly Bar bar1 = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top };
        protected internal readonly BarButtonItem listItem = new BarButtonItem { Caption = "Listele" };
        protected internal readonly BarButtonItem excelItem = new BarButtonItem { Caption = "Excel" };
        protected internal readonly PanelControl filterPanel = new PanelControl { Dock = DockStyle.Top, Height = 40 };
        protected internal readonly DateEdit beginDateEdit = new DateEdit { Name = "beginDateEdit", Location = new Point(90, 9), Width = 110 };
        protected internal readonly DateEdit endDateEdit = new DateEdit { Name = "endDateEdit", Location = new Point(210, 9), Width = 110 };
        protected internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        protected internal readonly GridView gridView1 = new GridView();
        int nextFilterX = 340;

        protected FilterGridForm(string name, string caption, string dateCaption)
        {
            Name = name;
            Text = caption;
            Size = new Size(1000, 560);
            beginDateEdit.DateTime = DateTime.Today;
            endDateEdit.DateTime = DateTime.Today.AddMonths(1);
            filterPanel.Controls.Add(new LabelControl { Text = dateCaption, Location = new Point(8, 12) });
            filterPanel.Controls.Add(beginDateEdit);
            filterPanel.Controls.Add(endDateEdit);
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            barManager1.Form = this;
            barManager1.Bars.Add(bar1);
            AddItem(listItem, () => RefreshRows());
            AddItem(excelItem, () => this.Export2AnyDocument("xls", gridControl1));
            Controls.Add(gridControl1);
            Controls.Add(filterPanel);
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Puts an item on the bar that runs the action.</summary>
        protected void AddItem(BarButtonItem item, Action action)
        {
            barManager1.Items.Add(item);
            bar1.LinksPersistInfo.Add(new LinkPersistInfo(item));
            item.ItemClick += (s, e) => action();
        }

        /// <summary>Puts a captioned filter editor beside the dates.</summary>
        protected void AddFilter(string caption, Control editor, int width = 150)
        {
            var label = new LabelControl { Text = caption, Location = new Point(nextFilterX, 12) };
            filterPanel.Controls.Add(label);
            nextFilterX += 8 + TextRenderer.MeasureText(caption, label.Font).Width;
            editor.Location = new Point(nextFilterX, 9);
            editor.Width = width;
            filterPanel.Controls.Add(editor);
            nextFilterX += width + 12;
        }

        protected DateTime BeginDate => beginDateEdit.DateTime.Date;
        protected DateTime EndDate => endDateEdit.DateTime.Date;

        /// <summary>The rows for the filter.</summary>
        protected abstract IList Query();

        /// <summary>Reads the rows for the filter into the grid; a range that ends before it begins is refused.</summary>
        public void RefreshRows()
        {
            if (EndDate < BeginDate)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bitiş tarihi başlangıçtan küçük olamaz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int focused = gridView1.FocusedRowHandle;
            gridControl1.DataSource = Query();
            gridView1.RefreshData();
            if (focused >= 0 && focused < gridView1.RowCount) gridView1.FocusedRowHandle = focused;
        }

        /// <summary>The focused row of the grid.</summary>
        protected T Focused<T>() where T : class => gridView1.GetFocusedRow() as T;

        protected void Tell(string text) => XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, text, false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);

        protected bool Ask(string text) => XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, text, false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
    }
}
