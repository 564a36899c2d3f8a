// Stand-in for DevExpress.XtraBars.Docking2010 (DevExpress WinForms suite): the document manager and
// its tabbed view over the MDI children of a form. The children stay plain MDI child windows; the
// view's Documents list them (one document object per child form) and activating a document
// activates its form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;

namespace DevExpress.XtraBars.Docking2010
{
    /// <summary>Makes its MdiParent an MDI container and lists its children through its views.</summary>
    public partial class DocumentManager : Component, ISupportInitialize
    {
        Form mdiParent;
        BaseView view;

        public DocumentManager() { ViewCollection = new BaseViewCollection(this); }
        public DocumentManager(IContainer container) : this() { container?.Add(this); }

        public Form MdiParent
        {
            get => mdiParent;
            set { mdiParent = value; if (value != null) value.IsMdiContainer = true; }
        }
        public object MenuManager { get; set; }
        public BaseView View { get => view; set { view = value; if (value != null) { value.Manager = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); } } }
        public BaseViewCollection ViewCollection { get; }

        public void BeginInit() { }
        public void EndInit() { }

        internal IEnumerable<Form> Children => mdiParent?.MdiChildren ?? new Form[0];
    }

    public partial class BaseViewCollection : System.Collections.ObjectModel.Collection<BaseView>
    {
        readonly DocumentManager manager;
        internal BaseViewCollection(DocumentManager manager) { this.manager = manager; }
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
        protected override void InsertItem(int index, BaseView view) { view.Manager = manager; base.InsertItem(index, view); }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    /// <summary>A way of showing the manager's documents.</summary>
    public abstract partial class BaseView : Component, ISupportInitialize
    {
        static readonly ConditionalWeakTable<Form, BaseDocument> documents = new ConditionalWeakTable<Form, BaseDocument>();

        protected BaseView() { Controller = new BaseViewController(this); }
        public DocumentManager Manager { get; internal set; }
        public BaseViewController Controller { get; }
        public DocumentProperties DocumentProperties { get; } = new DocumentProperties();

        /// <summary>One document per MDI child form of the manager's parent, in the parent's order.</summary>
        public IList<BaseDocument> Documents =>
            (Manager?.Children ?? new Form[0]).Select(f => documents.GetValue(f, k => CreateDocument(k))).ToList();

        public BaseDocument ActiveDocument
        {
            get { var f = Manager?.MdiParent?.ActiveMdiChild; return f == null ? null : documents.GetValue(f, k => CreateDocument(k)); }
        }

        protected virtual BaseDocument CreateDocument(Form form) => new BaseDocument(form);

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Activates and closes documents.</summary>
    public partial class BaseViewController
    {
        readonly BaseView view;
        internal BaseViewController(BaseView view) { this.view = view; }
        public bool Activate(BaseDocument document)
        {
            var f = document?.Form;
            if (f == null) return false;
            if (f.WindowState == FormWindowState.Minimized) f.WindowState = FormWindowState.Normal;
            f.Activate();
            return true;
        }
        public bool Close(BaseDocument document) { document?.Form?.Close(); return document?.Form?.IsDisposed ?? false; }
    }

    /// <summary>An MDI child window as the view sees it.</summary>
    public partial class BaseDocument
    {
        public BaseDocument(Form form) { Form = form; }
        public Form Form { get; }
        public Control Control => Form;
        public string Caption { get => Form.Text; set => Form.Text = value; }
        public bool IsActive => Form.MdiParent?.ActiveMdiChild == Form;
        public object Tag { get; set; }
    }

    public partial class DocumentProperties
    {
        public bool AllowFloat { get; set; } = true;
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    /// <summary>Shows documents as tabs; here the children stay MDI windows listed by Documents.</summary>
    public partial class TabbedView : BaseView
    {
        public TabbedView() { }
        public TabbedView(IContainer container) { container?.Add(this); }
        protected override BaseDocument CreateDocument(Form form) => new Document(form);
    }

    public partial class Document : BaseDocument
    {
        public Document(Form form) : base(form) { }
    }
}
