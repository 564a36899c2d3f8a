// Stand-in for DevExpress.XtraPivotGrid.PivotGridControl (DevExpress WinForms suite): binds a
// DataSource, totals its data fields by its row and column fields (PivotEngine) and shows the result
// in a DataGridView: one row per row-field group, one column per column-field group and data field,
// with grand totals. Exports and the layout go through the same table.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;

namespace DevExpress.XtraPivotGrid
{
    public partial class PivotGridControl : UserControl, ISupportInitialize
    {
        object dataSource;
        string dataMember = "";
        int initCount;
        readonly DataGridView table;
        readonly PivotEngine engine;
        PivotTableData shown;

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection(this);
            engine = new PivotEngine(this);
            table = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, RowHeadersVisible = false, BackgroundColor = SystemColors.Window,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
            };
            table.CellPainting += OnCellPainting;
            table.Click += (s, e) => OnClick(e);
            table.DoubleClick += (s, e) => OnDoubleClick(e);
            table.MouseDown += (s, e) => OnMouseDown(e);
            table.MouseUp += (s, e) => OnMouseUp(e);
            table.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(table);
            Size = new Size(400, 200);
        }

        /// <summary>The rows; a bound list (a BindingSource) is totalled again when its rows change.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is System.ComponentModel.IBindingList old) old.ListChanged -= SourceListChanged;
                dataSource = value;
                if (dataSource is System.ComponentModel.IBindingList list) list.ListChanged += SourceListChanged;
                RefreshData();
            }
        }

        void SourceListChanged(object sender, System.ComponentModel.ListChangedEventArgs e) => RefreshData();
        public string DataMember { get => dataMember; set { dataMember = value ?? ""; RefreshData(); } }
        public PivotGridFieldCollection Fields { get; }
        public PivotGridGroupCollection Groups { get; } = new PivotGridGroupCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public object MenuManager { get; set; }
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public PivotGridOptionsPrint OptionsPrint { get; } = new PivotGridOptionsPrint();
        public PivotGridOptionsMenu OptionsMenu { get; } = new PivotGridOptionsMenu();
        public PivotGridOptionsCustomization OptionsCustomization { get; } = new PivotGridOptionsCustomization();
        public PivotGridAppearances Appearance { get; } = new PivotGridAppearances();

        public event PivotFieldDisplayTextEventHandler FieldValueDisplayText;
        public event EventHandler<PivotCellValueEventArgs> CustomCellValue;
        public event PivotCellDisplayTextEventHandler CustomCellDisplayText;
        public event PivotCustomDrawCellEventHandler CustomDrawCell;
        public event PivotGridCustomSummaryEventHandler CustomSummary;
        public event PivotGridCustomFieldSortEventHandler CustomFieldSort;
        public event PivotCustomDrawFieldValueEventHandler CustomDrawFieldValue;
        public event PivotCustomDrawFieldHeaderEventHandler CustomDrawFieldHeader;
        public event CustomFieldDataEventHandler CustomUnboundFieldData;

        internal void RaiseCustomFieldSort(PivotGridCustomFieldSortEventArgs e) => CustomFieldSort?.Invoke(this, e);
        internal void RaiseCustomSummary(PivotGridCustomSummaryEventArgs e) => CustomSummary?.Invoke(this, e);
        internal void RaiseCustomUnboundFieldData(CustomFieldDataEventArgs e) => CustomUnboundFieldData?.Invoke(this, e);

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0 && --initCount == 0) RefreshData(); }
        public void BeginUpdate() => BeginInit();
        public void EndUpdate() => EndInit();
        public bool IsInitializing => initCount > 0;

        internal void OnFieldsChanged() { if (initCount == 0) RefreshData(); }

        /// <summary>Re-reads the data source, totals it again and shows the result.</summary>
        public void RefreshData()
        {
            if (initCount > 0) return;
            shown = Build();
            Show(shown);
        }

        public void BestFit() => table.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        /// <summary>
        /// The field argument is ignored and every column is fitted to its cells, unlike
        /// DevExpress, where BestFit(field) widens only that field's columns.
        /// </summary>
        public void BestFit(PivotGridField field) => BestFit();

        // ---- the result table ----

        /// <summary>The shown table: captions, texts, values and the cell behind each data cell.</summary>
        internal sealed class PivotTableData
        {
            public List<string> Captions = new List<string>();
            public List<string[]> Texts = new List<string[]>();
            public List<object[]> Values = new List<object[]>();
            public List<PivotCellInfo[]> Cells = new List<PivotCellInfo[]>();
            public int RowHeaderCount;
        }

        PivotTableData Build()
        {
            engine.Compute();
            var t = new PivotTableData();
            var rowFields = engine.RowFields; var colFields = engine.ColumnFields; var dataFields = engine.DataFields;
            bool colTotals = colFields.Count > 0 && OptionsView.ShowColumnGrandTotals && dataFields.Count > 0;
            bool rowTotals = rowFields.Count > 0 && OptionsView.ShowRowGrandTotals;
            if (rowFields.Count == 0) t.Captions.Add("");
            foreach (var f in rowFields) t.Captions.Add(HeaderCaption(f));
            t.RowHeaderCount = t.Captions.Count;
            var columns = new List<(object[] key, int index, PivotGridField data)>();
            for (int ci = 0; ci < engine.ColumnKeys.Count; ci++)
                foreach (var d in dataFields)
                {
                    var key = engine.ColumnKeys[ci];
                    var parts = colFields.Select((f, k) => ValueText(f, key[k], PivotGridValueType.Value)).ToList();
                    if (dataFields.Count > 1 || colFields.Count == 0) parts.Add(HeaderCaption(d));
                    t.Captions.Add(string.Join(" / ", parts));
                    columns.Add((key, ci, d));
                }
            if (colTotals)
                foreach (var d in dataFields)
                {
                    var text = ValueText(null, null, PivotGridValueType.GrandTotal);
                    t.Captions.Add(dataFields.Count > 1 ? text + " / " + HeaderCaption(d) : text);
                    columns.Add((null, -1, d));
                }
            var rows = engine.RowKeys.Select((k, i) => (key: k, index: i)).ToList();
            if (rowTotals) rows.Add((null, -1));
            foreach (var (key, ri) in rows)
            {
                var texts = new List<string>(); var values = new List<object>(); var cells = new List<PivotCellInfo>();
                if (key == null)
                {
                    texts.Add(ValueText(null, null, PivotGridValueType.GrandTotal));
                    for (int k = 1; k < t.RowHeaderCount; k++) texts.Add("");
                }
                else if (rowFields.Count == 0) texts.Add(ValueText(null, null, PivotGridValueType.GrandTotal));
                else for (int k = 0; k < rowFields.Count; k++) texts.Add(ValueText(rowFields[k], key[k], PivotGridValueType.Value));
                values.AddRange(texts);
                cells.AddRange(texts.Select(_ => (PivotCellInfo)null));
                foreach (var (ckey, ci, d) in columns)
                {
                    var cell = engine.Cell(d, key, ri, ckey, ci);
                    if (CustomCellValue != null) { var e = new PivotCellValueEventArgs(cell); CustomCellValue(this, e); cell.Value = e.Value; }
                    texts.Add(CellText(cell));
                    values.Add(cell.Value);
                    cells.Add(cell);
                }
                t.Texts.Add(texts.ToArray()); t.Values.Add(values.ToArray()); t.Cells.Add(cells.ToArray());
            }
            return t;
        }

        string HeaderCaption(PivotGridField f)
        {
            // DevExpress raises CustomDrawFieldHeader when a header is painted so a handler can
            // draw it; this stub raises it while building column captions and keeps only the
            // caption text the handler leaves in Info.
            var e = new PivotCustomDrawFieldHeaderEventArgs(f, f.HeaderDisplayText);
            CustomDrawFieldHeader?.Invoke(this, e);
            return e.Info.Caption;
        }

        /// <summary>The text of a row or column value (or of a grand total header).</summary>
        string ValueText(PivotGridField f, object value, PivotGridValueType type)
        {
            string text = type == PivotGridValueType.GrandTotal ? "Grand Total"
                : GridEditors.GetDisplayText(f?.FieldEdit, f?.ValueFormat, value, value?.GetType() ?? typeof(object));
            if (FieldValueDisplayText != null) { var e = new PivotFieldDisplayTextEventArgs(f, value, type, text); FieldValueDisplayText(this, e); text = e.DisplayText; }
            // As with headers, CustomDrawFieldValue is a paint event in DevExpress, but here it
            // runs while texts are built and only the caption it leaves is used.
            if (CustomDrawFieldValue != null) { var e = new PivotCustomDrawFieldValueEventArgs(f, value, type, text); CustomDrawFieldValue(this, e); text = e.Info.Caption; }
            return text ?? "";
        }

        string CellText(PivotCellInfo cell)
        {
            var d = cell.DataField;
            bool total = cell.RowValueType != PivotGridValueType.Value || cell.ColumnValueType != PivotGridValueType.Value;
            var fmt = total && HasFormat(d.GrandTotalCellFormat) ? d.GrandTotalCellFormat : total && HasFormat(d.TotalCellFormat) ? d.TotalCellFormat : d.CellFormat;
            string text = cell.Value == null ? "" : GridEditors.GetDisplayText(null, fmt, cell.Value, cell.Value.GetType());
            if (CustomCellDisplayText != null) { var e = new PivotCellDisplayTextEventArgs(cell, text); CustomCellDisplayText(this, e); text = e.DisplayText; }
            return text ?? "";
        }

        static bool HasFormat(FormatInfo f) => f.FormatType != FormatType.None && !string.IsNullOrEmpty(f.FormatString);

        void Show(PivotTableData t)
        {
            table.SuspendLayout();
            try
            {
                table.Rows.Clear();
                table.Columns.Clear();
                for (int i = 0; i < t.Captions.Count; i++)
                {
                    var c = new DataGridViewTextBoxColumn { HeaderText = t.Captions[i], SortMode = DataGridViewColumnSortMode.NotSortable };
                    if (i >= t.RowHeaderCount) c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    else if (engine.RowFields.Count > 0 && i < engine.RowFields.Count) c.Width = Math.Max(engine.RowFields[i].MinWidth, engine.RowFields[i].Width);
                    table.Columns.Add(c);
                }
                if (table.Columns.Count == 0) return;
                foreach (var r in t.Texts) table.Rows.Add(r.Cast<object>().ToArray());
            }
            finally { table.ResumeLayout(); }
        }

        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawCell == null || shown == null || e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= shown.Cells.Count) return;
            var cell = shown.Cells[e.RowIndex][e.ColumnIndex];
            if (cell == null) return;
            var a = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font };
            var args = new PivotCustomDrawCellEventArgs(cell, e.Graphics, e.CellBounds, a, Convert.ToString(e.FormattedValue));
            CustomDrawCell(this, args);
            if (args.Handled) { e.Handled = true; return; }
            if (a.BackColor != e.CellStyle.BackColor) e.CellStyle.BackColor = a.BackColor;
            if (a.ForeColor != e.CellStyle.ForeColor) e.CellStyle.ForeColor = a.ForeColor;
            if (a.Font != null && a.Font != e.CellStyle.Font) e.CellStyle.Font = a.Font;
        }

        // ---- exports and printing ----

        GridExportTable ExportTable()
        {
            var t = shown ?? Build();
            var x = new GridExportTable { Title = Name };
            x.Captions.AddRange(t.Captions);
            x.Texts.AddRange(t.Texts);
            for (int r = 0; r < t.Values.Count; r++)
                x.Values.Add(t.Values[r].Select((v, c) => c < t.RowHeaderCount || v == null || !(GridExpression.IsNumber(v) || v is DateTime) ? (object)t.Texts[r][c] : v).ToArray());
            return x;
        }

        public void ExportToXlsx(string filePath) { var t = ExportTable(); GridExportTable.ToFile(filePath, (Stream s) => t.WriteXlsx(s, Name)); }
        public void ExportToXlsx(Stream stream) => ExportTable().WriteXlsx(stream, Name);
        /// <summary>
        /// Both XLS overloads write XLSX content here, even to a .xls path, whereas DevExpress
        /// writes the older binary XLS format.
        /// </summary>
        public void ExportToXls(string filePath) => ExportToXlsx(filePath);
        public void ExportToXls(Stream stream) => ExportToXlsx(stream);
        public void ExportToPdf(string filePath) { var t = ExportTable(); GridExportTable.ToFile(filePath, (Stream s) => t.WritePdf(s)); }
        public void ExportToHtml(string filePath) { var t = ExportTable(); GridExportTable.ToFile(filePath, (TextWriter w) => t.WriteHtml(w)); }
        public void ShowPrintPreview() => GridPrintPreview.Show(ExportTable(), FindForm());
        public void Print() => GridPrintPreview.Print(ExportTable());

        // ---- layout ----

        public void SaveLayoutToXml(string xmlFile) { using (var fs = File.Create(xmlFile)) SaveLayoutToStream(fs); }
        public void RestoreLayoutFromXml(string xmlFile) { if (!File.Exists(xmlFile)) return; using (var fs = File.OpenRead(xmlFile)) RestoreLayoutFromStream(fs); }

        /// <summary>Writes each field's area, position, visibility, width and sort order.</summary>
        public void SaveLayoutToStream(Stream stream) =>
            new XDocument(new XElement("PivotLayout", Fields.Select(f => new XElement("Field",
                new XAttribute("Name", f.Name ?? ""), new XAttribute("FieldName", f.FieldName ?? ""), new XAttribute("Area", f.Area),
                new XAttribute("AreaIndex", f.AreaIndex), new XAttribute("Visible", f.Visible), new XAttribute("Width", f.Width),
                new XAttribute("SortOrder", f.SortOrder))))).Save(stream);

        /// <summary>Puts saved areas, positions, visibility, widths and sort orders back on the fields
        /// found by name (or field name).</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            var doc = XDocument.Load(stream);
            BeginUpdate();
            try
            {
                foreach (var e in doc.Root?.Elements("Field") ?? Enumerable.Empty<XElement>())
                {
                    var name = (string)e.Attribute("Name");
                    var f = (string.IsNullOrEmpty(name) ? null : Fields.GetFieldByName(name)) ?? Fields.FirstOrDefault(x => x.FieldName == (string)e.Attribute("FieldName"));
                    if (f == null) continue;
                    if (Enum.TryParse<PivotArea>((string)e.Attribute("Area"), out var area)) f.Area = area;
                    f.AreaIndex = (int?)e.Attribute("AreaIndex") ?? f.AreaIndex;
                    f.Visible = (bool?)e.Attribute("Visible") ?? f.Visible;
                    f.Width = (int?)e.Attribute("Width") ?? f.Width;
                    if (Enum.TryParse<PivotSortOrder>((string)e.Attribute("SortOrder"), out var so)) f.SortOrder = so;
                }
            }
            finally { EndUpdate(); }
        }
    }

    public partial class PivotGridOptionsView
    {
        public bool ShowRowGrandTotals { get; set; } = true;
        public bool ShowColumnGrandTotals { get; set; } = true;
        /// <summary>
        /// ShowDataHeaders and the options after it are only stored; nothing in this control reads
        /// them, whereas DevExpress shows or hides the matching header areas by them.
        /// </summary>
        public bool ShowDataHeaders { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowRowHeaders { get; set; } = true;
        public bool ShowFilterHeaders { get; set; } = true;
        public bool ShowFilterSeparatorBar { get; set; } = true;
    }

    public partial class PivotGridOptionsPrint
    {
        /// <summary>
        /// These print options are only stored; the export and print code here never reads them,
        /// unlike DevExpress, which uses them to decide which headers are printed.
        /// </summary>
        public DefaultBoolean PrintFilterHeaders { get; set; }
        public DefaultBoolean PrintRowHeaders { get; set; }
        public DefaultBoolean PrintDataHeaders { get; set; }
        public DefaultBoolean PrintColumnHeaders { get; set; }
        public bool PrintHeadersOnEveryPage { get; set; }
    }

    public partial class PivotGridOptionsMenu
    {
        /// <summary>
        /// Nothing here reads these flags or builds popup menus, unlike DevExpress, where they turn
        /// the grid's context menus on or off.
        /// </summary>
        public bool EnableFieldValueMenu { get; set; } = true;
        public bool EnableHeaderAreaMenu { get; set; } = true;
        public bool EnableHeaderMenu { get; set; } = true;
    }

    public partial class PivotGridOptionsCustomization
    {
        /// <summary>
        /// Nothing reads these flags and the DataGridView offers no expanding, sorting, dragging or
        /// filtering of fields, unlike DevExpress, where they allow or block those actions.
        /// </summary>
        public bool AllowExpand { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowDrag { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public partial class PivotGridAppearances
    {
        /// <summary>
        /// These appearances are stored but never applied to the DataGridView, unlike DevExpress,
        /// which paints cells, values and headers with them.
        /// </summary>
        public AppearanceObject Cell { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject FieldHeader { get; } = new AppearanceObject();
        public AppearanceObject TotalCell { get; } = new AppearanceObject();
        public AppearanceObject GrandTotalCell { get; } = new AppearanceObject();
        public AppearanceObject CustomTotalCell { get; } = new AppearanceObject();
        public AppearanceObject FieldValueTotal { get; } = new AppearanceObject();
        public AppearanceObject FieldValueGrandTotal { get; } = new AppearanceObject();
        public AppearanceObject Lines { get; } = new AppearanceObject();
        public AppearanceObject HeaderGroupLine { get; } = new AppearanceObject();
        public AppearanceObject FilterSeparator { get; } = new AppearanceObject();
    }
}
