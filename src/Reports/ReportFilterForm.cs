using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;

namespace BelteTix.Reports
{
    /// <summary>The report screen of the program's report filters: the filter editors on top, a bar with
    /// List, Print, Export and Close, and the report's rows under them in a grid (or a pivot grid). The
    /// rows are computed by the Web API from the stored data for the filter; each report names its
    /// editors, its columns and the call that computes its rows.</summary>
    public abstract class ReportFilterForm : XtraForm
    {
        protected readonly BarManager barManager1 = new BarManager();
        protected readonly Bar bar1 = new Bar();
        protected internal readonly BarButtonItem listItem = new BarButtonItem { Caption = "Listele" };
        protected internal readonly BarButtonItem printItem = new BarButtonItem { Caption = "Yazdır" };
        protected internal readonly BarButtonItem exportItem = new BarButtonItem { Caption = "Excel" };
        protected internal readonly BarButtonItem closeItem = new BarButtonItem { Caption = "Kapat" };
        protected internal readonly PanelControl filterPanel = new PanelControl { Name = "filterPanel", Dock = DockStyle.Top, Height = 12 };
        protected internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        protected internal readonly GridView gridView1 = new GridView();
        protected internal PivotGridControl pivotGridControl1;

        readonly List<(DateEdit begin, DateEdit end)> ranges = new List<(DateEdit, DateEdit)>();
        readonly List<(BaseEdit editor, string caption)> required = new List<(BaseEdit, string)>();
        int editors;

        /// <summary>The rows the last List computed (empty before the first).</summary>
        public IList Rows { get; private set; } = new List<object>();

        protected ReportFilterForm(string caption)
        {
            Name = GetType().Name;
            Text = caption;
            Size = new Size(1000, 600);
            StartPosition = FormStartPosition.CenterScreen;
            KeyPreview = true;

            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowFooter = true;

            barManager1.Form = this;
            barManager1.Bars.Add(bar1);
            bar1.BarName = "Tools";
            bar1.DockStyle = BarDockStyle.Top;
            foreach (var item in new[] { listItem, printItem, exportItem, closeItem })
            {
                barManager1.Items.Add(item);
                bar1.LinksPersistInfo.Add(new LinkPersistInfo(item));
            }
            listItem.ItemClick += (s, e) => List();
            printItem.ItemClick += (s, e) => Print();
            exportItem.ItemClick += (s, e) => Export();
            closeItem.ItemClick += (s, e) => Close();
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };

            Controls.Add(gridControl1);
            Controls.Add(filterPanel);
            Load += (s, e) => this.localize(false, Name);
        }

        // ---- filter editors: two columns of captioned editors on the panel ----

        T Place<T>(T editor, string name, string caption) where T : Control
        {
            int column = editors % 2, row = editors / 2;
            editors++;
            editor.Name = name;
            editor.Location = new Point(130 + column * 360, 10 + row * 30);
            editor.Width = 200;
            filterPanel.Controls.Add(new LabelControl { Name = name + "Label", Text = caption, Location = new Point(12 + column * 360, 13 + row * 30) });
            filterPanel.Controls.Add(editor);
            filterPanel.Height = 45 + row * 30;
            return editor;
        }

        protected DateEdit DateFilter(string name, string caption, DateTime? value)
            => Place(new DateEdit { EditValue = value }, name, caption);

        /// <summary>A pair of date editors for a period (both today); List refuses a begin after the end.</summary>
        protected (DateEdit begin, DateEdit end) PeriodFilter(string name, string caption)
        {
            var pair = (DateFilter(name + "Begin", caption + " Başlangıç", DateTime.Today), DateFilter(name + "End", caption + " Bitiş", DateTime.Today));
            ranges.Add(pair);
            return pair;
        }

        /// <summary>A lookup of a code list (the RecId shown by the display member); its clear button empties it.</summary>
        protected LookUpEdit LookupFilter(string name, string caption, object source, string displayMember, string valueMember = "RecId")
        {
            var lookup = Place(new LookUpEdit(), name, caption);
            lookup.Properties.DataSource = source;
            lookup.Properties.DisplayMember = displayMember;
            lookup.Properties.ValueMember = valueMember;
            lookup.Properties.NullText = "";
            lookup.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Delete));
            lookup.ButtonClick += (s, e) => { if (e.Button.Kind == ButtonPredefines.Delete) lookup.EditValue = null; };
            return lookup;
        }

        protected TextEdit TextFilter(string name, string caption) => Place(new TextEdit(), name, caption);

        protected CheckEdit CheckFilter(string name, string caption) => Place(new CheckEdit { Text = "" }, name, caption);

        protected SpinEdit NumberFilter(string name, string caption, decimal value) => Place(new SpinEdit { EditValue = value }, name, caption);

        /// <summary>List refuses to run while the editor is empty.</summary>
        protected void Required(BaseEdit editor, string caption) => required.Add((editor, caption));

        /// <summary>The id a lookup holds; 0 when empty.</summary>
        protected static int Id(BaseEdit editor)
            => editor.EditValue == null || editor.EditValue is DBNull || Convert.ToString(editor.EditValue) == "" ? 0 : Convert.ToInt32(editor.EditValue);

        protected static DateTime Day(DateEdit editor) => editor.EditValue == null ? DateTime.Today : editor.DateTime.Date;

        protected static string TextOf(TextEdit editor) => (editor.Text ?? "").Trim();

        // ---- columns ----

        /// <summary>A shown column of the rows; a summed column totals in the footer.</summary>
        protected void Column(string field, string caption, bool sum = false)
        {
            var column = new GridColumn { FieldName = field, Caption = caption, Name = "col" + field, Visible = true, VisibleIndex = gridView1.Columns.Count };
            gridView1.Columns.Add(column);
            if (sum)
            {
                column.SummaryItem.SummaryType = SummaryItemType.Sum;
                column.SummaryItem.DisplayFormat = "{0:#,##0.00}";
            }
        }

        /// <summary>Shows the rows in a pivot grid instead of the grid: row, column and data fields.</summary>
        protected void PivotFields(string[] rowFields, string[] columnFields, params string[] dataFields)
        {
            pivotGridControl1 = new PivotGridControl { Name = "pivotGridControl1", Dock = DockStyle.Fill };
            int index = 0;
            foreach (var (fields, area) in new[] { (rowFields, PivotArea.RowArea), (columnFields, PivotArea.ColumnArea), (dataFields, PivotArea.DataArea) })
                foreach (var f in fields)
                    pivotGridControl1.Fields.Add(new PivotGridField(f, area) { Name = "field" + f, AreaIndex = index++ });
            gridControl1.Visible = false;
            Controls.Add(pivotGridControl1);
            pivotGridControl1.BringToFront();
        }

        // ---- actions ----

        /// <summary>The report's rows for the filter, computed by the Web API.</summary>
        protected abstract IList LoadRows();

        /// <summary>The message that stops List (an empty required editor, a period that ends before it
        /// begins), or empty.</summary>
        protected virtual string Check()
        {
            foreach (var (editor, caption) in required)
                if (Id(editor) == 0 && string.IsNullOrWhiteSpace(Convert.ToString(editor.EditValue)))
                    return caption + " " + BelteTixMain.kelimeKontrol(Name, "seçiniz", false);
            foreach (var (begin, end) in ranges)
                if (begin.EditValue != null && end.EditValue != null && Day(begin) > Day(end))
                    return BelteTixMain.kelimeKontrol(Name, "Başlangıç tarihi bitiş tarihinden büyük olamaz", false);
            return "";
        }

        /// <summary>Computes the rows for the filter and shows them; false (after telling why) when the
        /// filter is not complete.</summary>
        public bool List()
        {
            string message = Check();
            if (message.Length > 0)
            {
                XtraMessageBox.Show(message, BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                Rows = LoadRows() ?? new List<object>();
            }
            finally { Cursor = Cursors.Default; }
            if (pivotGridControl1 != null)
                pivotGridControl1.DataSource = Rows;
            else
            {
                gridControl1.DataSource = Rows;
                gridView1.RefreshData();
            }
            return true;
        }

        /// <summary>The print preview of the listed rows (listed first when nothing is).</summary>
        public void Print()
        {
            if (Rows.Count == 0 && !List()) return;
            if (pivotGridControl1 != null) pivotGridControl1.ShowPrintPreview();
            else gridControl1.ShowPrintPreview();
        }

        /// <summary>The listed rows as an Excel file, opened.</summary>
        public void Export()
        {
            if (Rows.Count == 0 && !List()) return;
            if (pivotGridControl1 == null)
            {
                this.Export2AnyDocument("xlsx", gridControl1);
                return;
            }
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), DateTime.Now.ToString("MMddyyyyHHmmss") + ".xlsx");
            pivotGridControl1.ExportToXlsx(path);
            try { System.Diagnostics.Process.Start(path); }
            catch (Exception)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Excel Dosyası Açılamadı.", false) + "\n" + path, BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
