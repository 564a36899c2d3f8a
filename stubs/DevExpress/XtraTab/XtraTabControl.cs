// Stand-in for DevExpress.XtraTab (DevExpress WinForms suite): the tab control is a Windows Forms
// TabControl, its pages TabPages. TabPages lists every page; a page whose PageVisible is false is
// taken off the underlying control until shown again. SelectedPageChanging can cancel a change.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public partial class XtraTabControl : TabControl, ISupportInitialize
    {
        /// <summary>
        /// The last page seen selected is kept so that a user's click raises SelectedPageChanging
        /// with it in OnSelecting. A change made by code raises it once in SelectByCode, and the
        /// changingByCode flag keeps OnSelecting quiet meanwhile. OnSelectedIndexChanged raises
        /// SelectedPageChanged and moves the mark, which EndInit sets first. Adding a page to
        /// TabPages or removing one shows or hides it on the base control. A page shown again goes
        /// after the shown pages that come before it in TabPages.
        /// </summary>
        DefaultBoolean showTabHeader = DefaultBoolean.Default;
        bool changingByCode;
        XtraTabPage lastSelected;

        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

        /// <summary>Every page, shown or not.</summary>
        public new XtraTabPageCollection TabPages { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DefaultBoolean ShowTabHeader
        {
            get => showTabHeader;
            set
            {
                showTabHeader = value;
                // Only False changes the look here: setting True or Default later keeps the flat
                // one-pixel headers, whereas the suite's control shows its headers again.
                if (value == DefaultBoolean.False) { Appearance_ = TabAppearance.FlatButtons; ItemSize = new Size(0, 1); SizeMode = TabSizeMode.Fixed; }
            }
        }
        TabAppearance Appearance_ { set => base.Appearance = value; }

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set { if (value != null && value.PageVisible) SelectByCode(value); }
        }

        /// <summary>The selected page's place in TabPages (all pages).</summary>
        public int SelectedTabPageIndex
        {
            get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        public event TabPageChangingEventHandler SelectedPageChanging;
        public event TabPageChangedEventHandler SelectedPageChanged;

        public void BeginInit() { }
        public void EndInit() { lastSelected = SelectedTabPage; }

        void SelectByCode(XtraTabPage page)
        {
            if (page == SelectedTab) return;
            var e = new TabPageChangingEventArgs(SelectedTabPage, page);
            SelectedPageChanging?.Invoke(this, e);
            if (e.Cancel) return;
            changingByCode = true;
            try { SelectedTab = page; } finally { changingByCode = false; }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (changingByCode || e.Cancel || !(e.TabPage is XtraTabPage page) || page == lastSelected) return;
            var args = new TabPageChangingEventArgs(lastSelected, page);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var page = SelectedTabPage;
            if (page == lastSelected) return;
            var prev = lastSelected;
            lastSelected = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }

        /// <summary>Puts a page shown again back on the control, in its place among the shown pages.</summary>
        internal void ShowPage(XtraTabPage page)
        {
            if (base.TabPages.Contains(page)) return;
            int index = TabPages.TakeWhile(p => p != page).Count(p => base.TabPages.Contains(p));
            base.TabPages.Insert(index, page);
        }

        internal void HidePage(XtraTabPage page)
        {
            if (base.TabPages.Contains(page)) base.TabPages.Remove(page);
        }

        internal void AddShown(XtraTabPage page) { if (page.PageVisible) ShowPage(page); }
    }

    public partial class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    /// <summary>The pages of a tab control, hidden ones included.</summary>
    public partial class XtraTabPageCollection : System.Collections.ObjectModel.Collection<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
        public XtraTabPage this[string name] => this.FirstOrDefault(p => p.Name == name);
        protected override void InsertItem(int index, XtraTabPage page)
        {
            page.TabControl = owner;
            base.InsertItem(index, page);
            owner.AddShown(page);
        }
        protected override void RemoveItem(int index)
        {
            var page = this[index];
            base.RemoveItem(index);
            owner.HidePage(page);
            page.TabControl = null;
        }
        protected override void ClearItems()
        {
            foreach (var p in this.ToList()) owner.HidePage(p);
            base.ClearItems();
        }
    }

    public partial class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public XtraTabPage(string text) : this() { Text = text; }
        internal XtraTabControl TabControl { get; set; }
        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                pageVisible = value;
                if (TabControl == null) return;
                if (value) TabControl.ShowPage(this); else TabControl.HidePage(this);
            }
        }
        public bool PageEnabled { get => Enabled; set => Enabled = value; }
        public PageAppearance Appearance { get; } = new PageAppearance();
        public Image Image { get; set; }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public partial class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public partial class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
}
