// Stand-in for DevExpress.XtraReports.UserDesigner (DevExpress WinForms suite): the report designer
// window. Here it is a plain window showing the opened report's preview, with Save (the layout, to
// the design panel's FileName), Save As, and the PDF/Excel exports. Opening a report raises
// DesignPanelLoaded, whose DesignerHost gives the XRDesignPanel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    /// <summary>
    /// Opening a report runs from XRDesignForm.OpenReport to the controller. The controller fills
    /// the form's design panel and renders the report's document, then records the panel as
    /// ActiveDesignPanel. Next it calls the report's own designer-loaded hook, and only then raises
    /// DesignPanelLoaded with a host that wraps that panel. Save writes to the panel's FileName and
    /// asks for a name first when it is empty.
    /// </summary>
    public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);

    public partial class DesignerLoadedEventArgs : EventArgs
    {
        public DesignerLoadedEventArgs(DesignerHost designerHost) { DesignerHost = designerHost; }
        public DesignerHost DesignerHost { get; }
    }

    /// <summary>Gives the designer's services; the design panel is the one the code asks for.</summary>
    public partial class DesignerHost : IServiceProvider
    {
        readonly XRDesignPanel panel;
        internal DesignerHost(XRDesignPanel panel) { this.panel = panel; }
        /// <summary>
        /// GetService gives the panel for any type the panel is an instance of and null for every
        /// other type, unlike the suite's designer host, which also serves its other designer
        /// services.
        /// </summary>
        public object GetService(Type serviceType) => serviceType.IsInstanceOfType(panel) ? panel : null;
    }

    /// <summary>Holds the opened report and the file its layout is saved to.</summary>
    public partial class XRDesignPanel : Panel
    {
        public XtraReport Report { get; private set; }
        public string FileName { get; set; }

        internal void Open(XtraReport report)
        {
            Report = report;
            Controls.Clear();
            report.CreateDocument();
            Controls.Add(new ReportView(report) { Dock = DockStyle.Fill });
        }

        /// <summary>Writes the report's layout to FileName.</summary>
        public void SaveReport() { if (Report != null && !string.IsNullOrEmpty(FileName)) Report.SaveLayout(FileName); }
        public void CloseReport() { Report = null; Controls.Clear(); }
        public void OpenReport(XtraReport report) => Open(report);

        /// <summary>The report's pages drawn on a scrolling panel.</summary>
        sealed class ReportView : Panel
        {
            readonly XtraReport report;
            public ReportView(XtraReport report)
            {
                this.report = report;
                AutoScroll = true;
                BackColor = Color.Gray;
                var doc = report.EnsureDocument();
                AutoScrollMinSize = new Size((int)doc.PageSize.Width + 24, doc.Pages().Count * ((int)doc.PageSize.Height + 12) + 12);
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                var doc = report.EnsureDocument();
                var pages = doc.Pages();
                for (int i = 0; i < pages.Count; i++)
                {
                    var origin = new PointF(12 + AutoScrollPosition.X, 12 + i * (doc.PageSize.Height + 12) + AutoScrollPosition.Y);
                    e.Graphics.FillRectangle(Brushes.White, origin.X, origin.Y, doc.PageSize.Width, doc.PageSize.Height);
                    doc.DrawPage(e.Graphics, pages[i], i + 1, pages.Count, 1f, origin);
                }
            }
        }
    }

    /// <summary>Opens reports in its form's design panel.</summary>
    public partial class XRDesignMdiController : Component
    {
        internal XRDesignForm Form { get; set; }
        public XRDesignPanel ActiveDesignPanel { get; private set; }
        public event DesignerLoadedEventHandler DesignPanelLoaded;

        public void OpenReport(XtraReport report)
        {
            var panel = Form?.DesignPanel ?? new XRDesignPanel();
            panel.Open(report);
            ActiveDesignPanel = panel;
            var e = new DesignerLoadedEventArgs(new DesignerHost(panel));
            report.RaiseDesignerLoaded(e);
            DesignPanelLoaded?.Invoke(this, e);
            if (Form != null) Form.Text = report.DisplayName ?? report.Name ?? Form.Text;
        }
    }

    /// <summary>The designer window: the opened report with Save, Save As, PDF and Excel.</summary>
    public partial class XRDesignForm : Form
    {
        public XRDesignForm()
        {
            Text = "Report Designer";
            Size = new Size(1000, 750);
            StartPosition = FormStartPosition.CenterScreen;
            DesignPanel = new XRDesignPanel { Dock = DockStyle.Fill };
            DesignMdiController = new XRDesignMdiController { Form = this };
            var tools = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            tools.Items.Add(new ToolStripButton("Save", null, (s, e) => Save(false)) { Name = "save" });
            tools.Items.Add(new ToolStripButton("Save As", null, (s, e) => Save(true)) { Name = "saveAs" });
            tools.Items.Add(new ToolStripButton("PDF", null, (s, e) => Export("PDF|*.pdf", f => DesignPanel.Report?.ExportToPdf(f))) { Name = "pdf" });
            tools.Items.Add(new ToolStripButton("Excel", null, (s, e) => Export("Excel|*.xlsx", f => DesignPanel.Report?.ExportToXlsx(f))) { Name = "xlsx" });
            tools.Items.Add(new ToolStripButton("Print", null, (s, e) => DesignPanel.Report?.Print()) { Name = "print" });
            Controls.Add(DesignPanel);
            Controls.Add(tools);
        }

        public XRDesignMdiController DesignMdiController { get; }
        public XRDesignPanel DesignPanel { get; }

        public void OpenReport(XtraReport report) => DesignMdiController.OpenReport(report);

        void Save(bool ask)
        {
            if (DesignPanel.Report == null) return;
            if (ask || string.IsNullOrEmpty(DesignPanel.FileName))
                using (var dlg = new SaveFileDialog { Filter = "Report layout|*.repx", FileName = DesignPanel.FileName })
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK) return;
                    DesignPanel.FileName = dlg.FileName;
                }
            DesignPanel.SaveReport();
        }

        void Export(string filter, Action<string> write)
        {
            using (var dlg = new SaveFileDialog { Filter = filter })
                if (dlg.ShowDialog(this) == DialogResult.OK) write(dlg.FileName);
        }
    }
}
