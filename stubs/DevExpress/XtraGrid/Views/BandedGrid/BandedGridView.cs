// Stand-in for DevExpress.XtraGrid.Views.BandedGrid (DevExpress WinForms suite): a grid view whose
// columns sit under bands (captioned column groups). The shown columns are those of the visible
// bands, band by band; the rows, events and options are the grid view's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this, null); }
        public BandedGridView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }

        public GridBandCollection Bands { get; }
        public new BandedGridOptionsView OptionsView => (BandedGridOptionsView)base.OptionsView;
        protected override ColumnViewOptionsView CreateOptionsView() => new BandedGridOptionsView();
        public new BandedGridColumnCollection Columns => (BandedGridColumnCollection)base.Columns;
        protected override GridColumnCollection CreateColumnCollection() => new BandedGridColumnCollection(this);
        public override GridColumn CreateColumn() => new BandedGridColumn();

        /// <summary>The visible bands' visible columns, left to right (a band's columns in its order).</summary>
        public override GridColumnReadOnlyCollection VisibleColumns
        {
            get
            {
                var result = new List<GridColumn>();
                foreach (var band in Bands.VisibleBandsDeep()) result.AddRange(band.Columns.Cast<BandedGridColumn>().Where(c => c.bandVisible && base.Columns.Contains(c)));
                // columns that no band holds are shown after the bands, in their own visible order
                result.AddRange(base.VisibleColumns.Where(c => !(c is BandedGridColumn bc) || bc.OwnerBand == null));
                // This view lists the columns that no band holds after the banded ones, unlike a
                // DevExpress banded view, where a column outside every band is not displayed.
                return new GridColumnReadOnlyCollection(result);
            }
        }

        internal override int GetColumnVisibleIndex(GridColumn c)
        {
            if (c is BandedGridColumn bc && bc.OwnerBand != null) return VisibleColumns.IndexOf(c);
            return base.GetColumnVisibleIndex(c);
        }

        internal override void SetColumnVisibleIndex(GridColumn c, int index)
        {
            if (c is BandedGridColumn bc && bc.OwnerBand != null) { bc.bandVisible = index >= 0; LayoutChanged(); return; }
            base.SetColumnVisibleIndex(c, index);
        }

        protected override void OnEndInit()
        {
            foreach (var c in base.Columns.OfType<BandedGridColumn>().Where(c => c.OwnerBand != null)) c.bandVisible = c.visibleRaw >= 0;
            base.OnEndInit();
        }

        internal void OnBandsChanged() => LayoutChanged();
    }

    public partial class BandedGridOptionsView : GridOptionsView
    {
        public bool ShowBands { get; set; } = true;
    }

    /// <summary>A banded view's column: shown under its OwnerBand.</summary>
    public partial class BandedGridColumn : GridColumn
    {
        internal bool bandVisible;
        GridBand ownerBand;

        /// <summary>The band the column sits under; setting it moves the column into that band, where
        /// a column already shown stays shown.</summary>
        public GridBand OwnerBand
        {
            get => ownerBand;
            set
            {
                if (ownerBand == value) return;
                bool initialized = View != null && !View.IsInitializing;
                bool shown = ownerBand != null ? bandVisible : Visible;
                ownerBand?.Columns.RemoveCore(this);
                ownerBand = value;
                if (initialized && value != null) bandVisible = shown;
                value?.Columns.AddCore(this);
            }
        }

        internal void SetOwnerBandCore(GridBand band) => ownerBand = band;
        /// <summary>
        /// VisibleColumns here orders a band's columns only by their place in the band and ignores
        /// RowIndex and RowCount, unlike DevExpress, where these set which of the band's rows a
        /// column sits in and how many rows it spans.
        /// </summary>
        public int RowIndex { get; set; }
        public int RowCount { get; set; } = 1;
        public new BandedGridView View => base.View as BandedGridView;
    }

    public partial class BandedGridColumnCollection : GridColumnCollection
    {
        public BandedGridColumnCollection(ColumnView view) : base(view) { }
        public new BandedGridColumn this[int index] => (BandedGridColumn)base[index];
        public new BandedGridColumn this[string fieldName] => base[fieldName] as BandedGridColumn;
        public new BandedGridColumn ColumnByFieldName(string fieldName) => base.ColumnByFieldName(fieldName) as BandedGridColumn;
        public new BandedGridColumn ColumnByName(string name) => base.ColumnByName(name) as BandedGridColumn;
        public new BandedGridColumn AddField(string fieldName) => (BandedGridColumn)base.AddField(fieldName);
        public new BandedGridColumn AddVisible(string fieldName) => (BandedGridColumn)base.AddVisible(fieldName);
        public new BandedGridColumn AddVisible(string fieldName, string caption) => (BandedGridColumn)base.AddVisible(fieldName, caption);
        public void AddRange(BandedGridColumn[] columns) => base.AddRange(columns);
    }

    /// <summary>A captioned group of columns (and of child bands) in a banded view.</summary>
    public partial class GridBand : Component
    {
        bool visible = true;
        string caption = "";
        public GridBand() { Columns = new GridBandColumnCollection(this); Children = new GridBandCollection(null, this); }

        public string Name { get; set; } = "";
        public string Caption { get => caption; set { caption = value ?? ""; View?.OnBandsChanged(); } }
        public bool Visible { get => visible; set { visible = value; View?.OnBandsChanged(); } }
        public int VisibleIndex { get => Collection?.VisibleBands().IndexOf(this) ?? -1; set { if (value < 0) Visible = false; else { Visible = true; Collection?.MoveTo(this, value); } } }
        public int Index => Collection?.IndexOf(this) ?? -1;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; } = 20;
        public int RowCount { get; set; } = 1;
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public FixedStyle Fixed { get; set; }
        public int ImageIndex { get; set; } = -1;
        public GridBandColumnCollection Columns { get; }
        public GridBandCollection Children { get; }
        public GridBand ParentBand { get; internal set; }
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public GridBandImageOptions ImageOptions { get; } = new GridBandImageOptions();
        internal GridBandCollection Collection { get; set; }
        public BandedGridView View => Collection?.View ?? ParentBand?.View;
        public override string ToString() => Caption;
    }

    public partial class OptionsBand
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public partial class GridBandImageOptions
    {
        public System.Drawing.Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public System.Drawing.StringAlignment Alignment { get; set; }
    }

    /// <summary>The bands of a view (or the child bands of a band).</summary>
    public partial class GridBandCollection : CollectionBase, IEnumerable<GridBand>
    {
        readonly BandedGridView view;
        readonly GridBand owner;
        internal GridBandCollection(BandedGridView view, GridBand owner) { this.view = view; this.owner = owner; }
        internal BandedGridView View => view ?? owner?.View;

        public GridBand this[int index] => (GridBand)List[index];
        public GridBand this[string name] => this.FirstOrDefault(b => b.Name == name) ?? this.FirstOrDefault(b => b.Caption == name);
        public GridBand Add() => AddBand("");
        public GridBand AddBand(string caption) { var b = new GridBand { Caption = caption }; Add(b); return b; }
        public void Add(GridBand band) => List.Add(band);
        public void AddRange(GridBand[] bands) { foreach (var b in bands) Add(b); }
        public void Insert(int index, GridBand band) => List.Insert(Math.Min(index, Count), band);
        public void Remove(GridBand band) { if (List.Contains(band)) List.Remove(band); }
        public bool Contains(GridBand band) => List.Contains(band);
        public int IndexOf(GridBand band) => List.IndexOf(band);

        internal List<GridBand> VisibleBands() => this.Where(b => b.Visible).ToList();

        /// <summary>The visible bands that hold columns, left to right, child bands in place of their parent.</summary>
        internal IEnumerable<GridBand> VisibleBandsDeep()
        {
            foreach (var b in VisibleBands())
            {
                yield return b;
                foreach (var c in b.Children.VisibleBandsDeep()) yield return c;
            }
        }

        internal void MoveTo(GridBand band, int index)
        {
            InnerList.Remove(band);
            InnerList.Insert(Math.Min(index, InnerList.Count), band);
            View?.OnBandsChanged();
        }

        protected override void OnInsertComplete(int index, object value)
        {
            var b = (GridBand)value;
            b.Collection = this;
            b.ParentBand = owner;
            View?.OnBandsChanged();
        }

        protected override void OnRemoveComplete(int index, object value) { ((GridBand)value).Collection = null; View?.OnBandsChanged(); }
        public new IEnumerator<GridBand> GetEnumerator() { foreach (GridBand b in List) yield return b; }
    }

    /// <summary>The columns under one band, in their shown order.</summary>
    public partial class GridBandColumnCollection : CollectionBase, IEnumerable<BandedGridColumn>
    {
        readonly GridBand band;
        internal GridBandColumnCollection(GridBand band) { this.band = band; }
        public BandedGridColumn this[int index] => (BandedGridColumn)List[index];
        public void Add(BandedGridColumn column) => column.OwnerBand = band;
        public void AddRange(BandedGridColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Insert(int index, BandedGridColumn column) { column.OwnerBand = null; InnerList.Insert(Math.Min(index, Count), column); column.SetOwnerBandCore(band); band.View?.OnBandsChanged(); }
        public void Remove(BandedGridColumn column) { if (column.OwnerBand == band) column.OwnerBand = null; }
        public bool Contains(BandedGridColumn column) => InnerList.Contains(column);
        public int IndexOf(BandedGridColumn column) => InnerList.IndexOf(column);
        internal void AddCore(BandedGridColumn c) { if (!InnerList.Contains(c)) InnerList.Add(c); band.View?.OnBandsChanged(); }
        internal void RemoveCore(BandedGridColumn c) { InnerList.Remove(c); band.View?.OnBandsChanged(); }
        public new IEnumerator<BandedGridColumn> GetEnumerator() { foreach (BandedGridColumn c in InnerList) yield return c; }
    }
}
