// Stand-in for the bands and the report class of DevExpress.XtraReports.UI (DevExpress WinForms
// suite). A report is a set of bands over a data source; CreateDocument lays the bands out for each
// row (see ReportDocument), and the previews, exports and Print work on that document.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    public enum BandKind { TopMargin, ReportHeader, PageHeader, GroupHeader, Detail, DetailReport, GroupFooter, ReportFooter, PageFooter, BottomMargin, SubBand }

    /// <summary>A horizontal strip of the report printed once, per page, per group or per row.</summary>
    public abstract partial class Band : XRControl
    {
        protected Band() { SizeF = new SizeF(650f, 100f); }
        public abstract BandKind BandKind { get; }
        public PageBreak PageBreak { get; set; }
        public override float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        public override XtraReport RootReport => (Parent as XtraReportBase)?.RootReport ?? Parent?.RootReport;
    }

    public partial class TopMarginBand : Band { public override BandKind BandKind => BandKind.TopMargin; }
    public partial class BottomMarginBand : Band { public override BandKind BandKind => BandKind.BottomMargin; }
    public partial class ReportHeaderBand : Band { public override BandKind BandKind => BandKind.ReportHeader; }
    public partial class ReportFooterBand : Band
    {
        public override BandKind BandKind => BandKind.ReportFooter;
        public bool PrintAtBottom { get; set; }
    }
    public partial class PageHeaderBand : Band { public override BandKind BandKind => BandKind.PageHeader; }
    public partial class PageFooterBand : Band { public override BandKind BandKind => BandKind.PageFooter; }

    public partial class DetailBand : Band
    {
        public override BandKind BandKind => BandKind.Detail;
        public GroupFieldCollection SortFields { get; } = new GroupFieldCollection();
    }

    /// <summary>Printed before each group of rows sharing its GroupFields' values.</summary>
    public partial class GroupHeaderBand : Band
    {
        public override BandKind BandKind => BandKind.GroupHeader;
        public GroupFieldCollection GroupFields { get; } = new GroupFieldCollection();
        public int Level { get; set; }
    }

    public partial class GroupFooterBand : Band
    {
        public override BandKind BandKind => BandKind.GroupFooter;
        public int Level { get; set; }
        public bool PrintAtBottom { get; set; }
    }

    /// <summary>Bands and a data source; a report and its nested detail reports.</summary>
    public abstract partial class XtraReportBase : Band
    {
        protected XtraReportBase() { Bands = new BandCollection(this); }
        public BandCollection Bands { get; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }

        internal T Find<T>() where T : Band => Bands.OfType<T>().FirstOrDefault();
        internal IList<GroupHeaderBand> GroupHeaders => Bands.OfType<GroupHeaderBand>().OrderBy(b => b.Level).ToList();
        internal IList<GroupFooterBand> GroupFooters => Bands.OfType<GroupFooterBand>().OrderBy(b => b.Level).ToList();
    }

    /// <summary>A nested report printed for each row of its parent, over its DataMember of that row.</summary>
    public partial class DetailReportBand : XtraReportBase
    {
        public override BandKind BandKind => BandKind.DetailReport;
        public int Level { get; set; }
    }

    public partial class BandCollection : System.Collections.ObjectModel.Collection<Band>
    {
        readonly XtraReportBase owner;
        internal BandCollection(XtraReportBase owner) { this.owner = owner; }
        public void AddRange(Band[] bands) { foreach (var b in bands) Add(b); }
        public Band this[string name] => this.FirstOrDefault(b => b.Name == name);
        protected override void InsertItem(int index, Band band)
        {
            band.Parent = owner;
            base.InsertItem(index, band);
        }
    }

    /// <summary>The report: bands over a data source, with parameters, calculated fields and styles.</summary>
    public partial class XtraReport : XtraReportBase, ISupportInitialize
    {
        public XtraReport()
        {
            Parameters = new ParameterCollection();
        }

        public override XtraReport RootReport => this;
        public override BandKind BandKind => BandKind.Detail;
        public ParameterCollection Parameters { get; }
        public CalculatedFieldCollection CalculatedFields { get; } = new CalculatedFieldCollection();
        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public bool Landscape { get; set; }
        public int PageWidth { get; set; } = 850;
        public int PageHeight { get; set; } = 1100;
        public string Version { get; set; }
        public string DisplayName { get; set; }

        public event DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler DesignerLoaded;
        internal void RaiseDesignerLoaded(DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e) => DesignerLoaded?.Invoke(this, e);

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The report's page width and height in report units (hundredths of an inch), turned when Landscape.</summary>
        internal SizeF PageSize
        {
            get
            {
                var size = new SizeF(PageWidth, PageHeight);
                if (PaperKind == PaperKind.A4) size = new SizeF(827, 1169);
                else if (PaperKind == PaperKind.Letter) size = new SizeF(850, 1100);
                if (Landscape && size.Width < size.Height) size = new SizeF(size.Height, size.Width);
                return size;
            }
        }

        /// <summary>Lays out the report's bands for its data; the exports and previews use the result.</summary>
        public void CreateDocument() { Document = new ReportDocument(this); }

        /// <summary>The last document CreateDocument made.</summary>
        internal ReportDocument Document { get; private set; }
        internal ReportDocument EnsureDocument() { if (Document == null) CreateDocument(); return Document; }

        public void ExportToPdf(string path) { CreateDocument(); ReportExport.ToPdf(Document, path); }
        public void ExportToPdf(Stream stream) { CreateDocument(); ReportExport.ToPdf(Document, stream); }
        public void ExportToXlsx(string path) { CreateDocument(); ReportExport.ToXlsx(Document, path); }
        public void ExportToXlsx(Stream stream) { CreateDocument(); ReportExport.ToXlsx(Document, stream); }
        public void ExportToXls(string path) => ExportToXlsx(path);
        public void ExportToHtml(string path) { CreateDocument(); File.WriteAllText(path, ReportExport.ToHtml(Document)); }
        public void ExportToHtml(Stream stream) { CreateDocument(); var b = System.Text.Encoding.UTF8.GetBytes(ReportExport.ToHtml(Document)); stream.Write(b, 0, b.Length); }
        public void ExportToImage(string path) { CreateDocument(); ReportExport.ToImage(Document, path); }

        /// <summary>Prints to the default printer; without one, the pages go to a PDF file in the temp folder.</summary>
        public void Print() => Print(null);
        public void Print(string printerName) { CreateDocument(); ReportExport.Print(Document, printerName); }

        /// <summary>Shows the report's pages in a plain preview window.</summary>
        public void ShowPreview() { CreateDocument(); new ReportPreviewForm(Document).Show(); }
        public void ShowPreviewDialog() { CreateDocument(); using (var f = new ReportPreviewForm(Document)) f.ShowDialog(); }
        public void ShowRibbonPreview() => ShowPreview();

        /// <summary>Writes the report's layout (bands, controls, bindings, fields, parameters) as XML.</summary>
        public void SaveLayout(string fileName) { using (var s = File.Create(fileName)) SaveLayout(s); }
        public void SaveLayout(Stream stream) => ReportLayout.Save(this, stream);

        /// <summary>Replaces the report's bands and fields by those of a layout written by SaveLayout.</summary>
        public void LoadLayout(string fileName) { using (var s = File.OpenRead(fileName)) LoadLayout(s); }
        public void LoadLayout(Stream stream) => ReportLayout.Load(this, stream);

    }
}
