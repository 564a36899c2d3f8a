// Stand-in for the report controls of DevExpress.XtraReports.UI (DevExpress WinForms suite):
// labels, tables, panels, pictures and page info, with their data bindings, expression bindings
// and summaries. What a control shows for a row is worked out by ReportDocument.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum SummaryRunning { None, Group, Page, Report }
    public enum SummaryFunc { Sum, Avg, Count, Min, Max, RecordNumber, Percentage, Median, Var, Varp, StdDev, StdDevP, DCount, RunningSum, Custom }
    public enum ValueSuppressType { Leave, Suppress, SuppressAndShrink, MergeByValue, MergeByTag }
    public enum PageBreak { None, BeforeBand, BeforeBandExceptFirstEntry, AfterBand, AfterBandExceptLastEntry }
    public enum XRColumnSortOrder { None, Ascending, Descending }

    /// <summary>A report element: position, size, look, text and how it takes its value from the data.</summary>
    public partial class XRControl : Component
    {
        public XRControl()
        {
            Controls = new XRControlCollection(this);
        }

        public string Name { get; set; }
        public virtual string Text { get; set; } = "";
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; } = new SizeF(100f, 23f);
        public float WidthF { get => SizeF.Width; set => SizeF = new SizeF(value, SizeF.Height); }
        public virtual float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; } = 1f;
        public BorderSide Borders { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public PaddingInfo Padding { get; set; }
        public string StyleName { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public string TextFormatString { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool Multiline { get; set; }
        public ValueSuppressType ProcessNullValues { get; set; }
        public System.Windows.Forms.Cursor Cursor { get; set; }

        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public List<ExpressionBinding> ExpressionBindings { get; } = new List<ExpressionBinding>();
        public XRControlCollection Controls { get; }
        public XRControl Parent { get; internal set; }

        /// <summary>The band that holds this control.</summary>
        public Band Band => this as Band ?? Parent?.Band;
        /// <summary>The report whose bands hold this control.</summary>
        public virtual XtraReport RootReport => Parent?.RootReport;
        public XtraReport Report => RootReport;

        public event PrintEventHandler BeforePrint;
        internal void RaiseBeforePrint(PrintEventArgs e) => BeforePrint?.Invoke(this, e);

        /// <summary>This control and, recursively, every control it holds, of type T.</summary>
        internal IEnumerable<T> AllControls<T>() where T : XRControl
        {
            foreach (var c in Controls)
            {
                if (c is T t) yield return t;
                foreach (var inner in c.AllControls<T>()) yield return inner;
            }
        }

        /// <summary>The font used when drawing: the control's own, its style's, or its parent's.</summary>
        internal Font EffectiveFont => Font ?? Style?.Font ?? Parent?.EffectiveFont ?? new Font("Tahoma", 8.25f);
        internal XRControlStyle Style => string.IsNullOrEmpty(StyleName) ? null : RootReport?.StyleSheet.FirstOrDefault(s => s.Name == StyleName);
        internal TextAlignment EffectiveAlignment => TextAlignment != 0 ? TextAlignment : Style?.TextAlignment != 0 && Style != null ? Style.TextAlignment : Parent?.EffectiveAlignment ?? TextAlignment.TopLeft;
    }

    public partial class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
    }

    /// <summary>The controls a control or band holds.</summary>
    public partial class XRControlCollection : System.Collections.ObjectModel.Collection<XRControl>
    {
        readonly XRControl owner;
        internal XRControlCollection(XRControl owner) { this.owner = owner; }
        public void AddRange(XRControl[] controls) { foreach (var c in controls) Add(c); }
        public XRControl this[string name] => this.FirstOrDefault(c => c.Name == name);
        protected override void InsertItem(int index, XRControl control)
        {
            control.Parent = owner;
            base.InsertItem(index, control);
        }
    }

    /// <summary>A text element; with a Summary it shows an aggregate of its bound field.</summary>
    public partial class XRLabel : XRControl
    {
        public XRSummary Summary { get; set; } = new XRSummary();
    }

    public partial class XRTableCell : XRLabel
    {
        public double Weight { get; set; } = 1;
    }

    public partial class XRTableRow : XRControl
    {
        public double Weight { get; set; } = 1;
        public XRTableCellCollection Cells => new XRTableCellCollection(this);
    }

    /// <summary>The cells of a row (its controls that are cells).</summary>
    public partial class XRTableCellCollection
    {
        readonly XRTableRow row;
        internal XRTableCellCollection(XRTableRow row) { this.row = row; }
        public int Count => row.Controls.OfType<XRTableCell>().Count();
        public XRTableCell this[int index] => row.Controls.OfType<XRTableCell>().ElementAt(index);
        public void Add(XRTableCell cell) => row.Controls.Add(cell);
        public void AddRange(XRTableCell[] cells) { foreach (var c in cells) row.Controls.Add(c); }
    }

    /// <summary>Rows of cells; each row takes its share of the table's height by Weight, each cell its share of the width.</summary>
    public partial class XRTable : XRControl, ISupportInitialize
    {
        public XRTableRowCollection Rows => new XRTableRowCollection(this);
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class XRTableRowCollection
    {
        readonly XRTable table;
        internal XRTableRowCollection(XRTable table) { this.table = table; }
        public int Count => table.Controls.OfType<XRTableRow>().Count();
        public XRTableRow this[int index] => table.Controls.OfType<XRTableRow>().ElementAt(index);
        public void Add(XRTableRow row) => table.Controls.Add(row);
        public void AddRange(XRTableRow[] rows) { foreach (var r in rows) table.Controls.Add(r); }
    }

    public partial class XRPanel : XRControl { }

    public partial class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    /// <summary>Shows the date, the page number or the user name.</summary>
    public partial class XRPageInfo : XRLabel
    {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
        public string Format { get; set; }
    }

    /// <summary>Takes a control property (Text) from a data field, with an optional format.</summary>
    public partial class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, "") { }
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; FormatString = formatString;
        }
        public string PropertyName { get; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
    }

    public partial class XRBindingCollection : List<XRBinding>
    {
        public void AddRange(XRBinding[] bindings) => base.AddRange(bindings);
        public XRBinding Add(string propertyName, object dataSource, string dataMember) { var b = new XRBinding(propertyName, dataSource, dataMember); Add(b); return b; }
        public XRBinding Add(string propertyName, object dataSource, string dataMember, string format) { var b = new XRBinding(propertyName, dataSource, dataMember, format); Add(b); return b; }
        public XRBinding this[string propertyName] => this.FirstOrDefault(b => b.PropertyName == propertyName);
    }

    /// <summary>Takes a control property from an expression over the row's fields.</summary>
    public partial class ExpressionBinding
    {
        public ExpressionBinding(string propertyName, string expression) : this("BeforePrint", propertyName, expression) { }
        public ExpressionBinding(string eventName, string propertyName, string expression) { EventName = eventName; PropertyName = propertyName; Expression = expression; }
        public string EventName { get; set; }
        public string PropertyName { get; set; }
        public string Expression { get; set; }
    }

    /// <summary>How a label aggregates its bound field over a group or the whole report.</summary>
    public partial class XRSummary
    {
        public XRSummary() { }
        public XRSummary(SummaryRunning running, SummaryFunc func, string formatString) { Running = running; Func = func; FormatString = formatString; }
        public SummaryRunning Running { get; set; }
        public SummaryFunc Func { get; set; }
        public string FormatString { get; set; }
    }

    /// <summary>A named look that controls refer to by StyleName.</summary>
    public partial class XRControlStyle : Component
    {
        public string Name { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public BorderSide Borders { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public PaddingInfo Padding { get; set; }
    }

    public partial class XRControlStyleSheet : List<XRControlStyle>
    {
        public void AddRange(XRControlStyle[] styles) => base.AddRange(styles);
        public XRControlStyle this[string name] => this.FirstOrDefault(s => s.Name == name);
    }

    /// <summary>A field of the report computed from an expression over the row's fields.</summary>
    public partial class CalculatedField : Component
    {
        public CalculatedField() { }
        public CalculatedField(string name, string expression) { Name = name; Expression = expression; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Expression { get; set; }
        public string DataMember { get; set; }
        public object DataSource { get; set; }
        public FieldType FieldType { get; set; }
    }

    public enum FieldType { None, String, DateTime, TimeSpan, Byte, Int16, Int32, Float, Double, Decimal, Boolean, Guid, Object }

    public partial class CalculatedFieldCollection : List<CalculatedField>
    {
        public void AddRange(CalculatedField[] fields) => base.AddRange(fields);
        public CalculatedField this[string name] => this.FirstOrDefault(f => f.Name == name);
    }

    /// <summary>A field rows are sorted and grouped by.</summary>
    public partial class GroupField
    {
        public GroupField() { }
        public GroupField(string fieldName) : this(fieldName, XRColumnSortOrder.Ascending) { }
        public GroupField(string fieldName, XRColumnSortOrder sortOrder) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; } = XRColumnSortOrder.Ascending;
    }

    public partial class GroupFieldCollection : List<GroupField>
    {
        public void AddRange(GroupField[] fields) => base.AddRange(fields);
    }
}
