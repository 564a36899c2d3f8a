// Stand-in for the option sets and enums of DevExpress.XtraGrid.Views.Grid (DevExpress WinForms
// suite): plain settings that the designers write and the grid view reads.
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public partial class GridOptionsView : ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool AllowCellMerge { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool ShowFilterSeparatorBar { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; } = GroupFooterShowMode.VisibleIfExpanded;
        /// <summary>
        /// BestFitMode is a plain int in this stub, while DevExpress types it as the
        /// GridBestFitMode enum.
        /// </summary>
        public int BestFitMode { get; set; }
    }

    public partial class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        public bool PopulateColumns { get; set; } = true;
    }

    public partial class GridOptionsSelection : ColumnViewOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public partial class GridOptionsCustomization : ViewBaseOptions
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowBandMoving { get; set; } = true;
    }

    public partial class GridOptionsNavigation : ViewBaseOptions
    {
        public bool EnterMoveNextColumn { get; set; }
    }

    public partial class GridOptionsDetail : ViewBaseOptions
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
    }

    public partial class GridOptionsPrint : ViewBaseOptions
    {
        public bool ExpandAllDetails { get; set; }
        public bool ExpandAllGroups { get; set; } = true;
    }

    /// <summary>The image a column header shows.</summary>
    public partial class ColumnImageOptions
    {
        public System.Drawing.Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public System.Drawing.StringAlignment Alignment { get; set; }
    }
}
