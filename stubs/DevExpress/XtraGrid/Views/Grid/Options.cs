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
    public enum GridEditingMode { Default, Inplace, EditForm, EditFormInplace, EditFormInplaceHideCurrentRow }

    public partial class GridOptionsView : ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowHorizontalLines { get; set; } = true;
        public bool ShowVerticalLines { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowPreview { get; set; }
        public bool ShowPreviewRowLines { get; set; } = true;
        public bool ShowChildrenInGroupPanel { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool AllowCellMerge { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool AllowHtmlDrawGroups { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ColumnHeaderAutoHeight { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool AnimationType { get; set; }
        public bool ShowEmptyDetails { get; set; }
        public bool ShowFilterSeparatorBar { get; set; }
        public int HeaderFilterButtonShowMode { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; } = GroupFooterShowMode.VisibleIfExpanded;
        public DefaultBoolean BestFitMaxRowCount { get; set; }
        public DefaultBoolean ShowFooterHint { get; set; }
        public string GroupDrawMode { get; set; }
        public int BestFitMode { get; set; }
        public int ShowIndicatorWidth { get; set; }
        public int WaitAnimationOptions { get; set; }
    }

    public partial class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        public bool AllowFixedGroups { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AllowPartialGroups { get; set; }
        public bool AllowPixelScrolling { get; set; }
        public bool AutoUpdateTotalSummary { get; set; } = true;
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public bool SmartVertScrollBar { get; set; } = true;
        public bool AllowValidationErrors { get; set; } = true;
        public bool AllowPartialRedrawOnScrolling { get; set; } = true;
        public bool AllowGroupExpandAnimation { get; set; }
        public bool PopulateColumns { get; set; } = true;
        public GridEditingMode EditingMode { get; set; }
        public DefaultBoolean AllowSortAnimation { get; set; }
    }

    public partial class GridOptionsSelection : ColumnViewOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
        public bool ShowCheckBoxSelectorInColumnHeader { get; set; }
        public bool ShowCheckBoxSelectorInGroupRow { get; set; }
        public bool ResetSelectionClickOutsideCheckboxSelector { get; set; }
        public int CheckBoxSelectorColumnWidth { get; set; }
        public string CheckBoxSelectorField { get; set; }
    }

    public partial class GridOptionsCustomization : ViewBaseOptions
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowBandMoving { get; set; } = true;
        public bool AllowBandResizing { get; set; } = true;
        public bool AllowChangeBandParent { get; set; }
        public bool AllowChangeColumnParent { get; set; }
        public bool ShowBandsInCustomizationForm { get; set; } = true;
        public DefaultBoolean AllowSortAnimation { get; set; }
        public int CustomizationFormSearchBoxVisible { get; set; }
    }

    public partial class GridOptionsNavigation : ViewBaseOptions
    {
        public bool EnterMoveNextColumn { get; set; }
        public bool AutoFocusNewRow { get; set; }
        public bool AutoMoveRowFocus { get; set; } = true;
        public bool UseTabKey { get; set; } = true;
        public bool UseOfficePageNavigation { get; set; } = true;
    }

    public partial class GridOptionsMenu : ViewBaseOptions
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool EnableGroupRowMenu { get; set; }
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool ShowGroupSummaryEditorItem { get; set; }
        public bool ShowAddNewSummaryItem { get; set; }
        public bool ShowSplitItem { get; set; } = true;
        public bool ShowFooterItem { get; set; }
        public bool ShowConditionalFormattingItem { get; set; }
    }

    public partial class GridOptionsDetail : ViewBaseOptions
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public bool AllowZoomDetail { get; set; } = true;
        public bool AllowExpandEmptyDetails { get; set; }
        public bool AutoZoomDetail { get; set; }
        public bool SmartDetailExpand { get; set; } = true;
        public bool SmartDetailHeight { get; set; }
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public bool ShowEmbeddedDetailIndent { get; set; }
        public DefaultBoolean SmartDetailExpandButtonMode { get; set; }
        public int DetailMode { get; set; }
    }

    public partial class GridOptionsPrint : ViewBaseOptions
    {
        public bool AutoWidth { get; set; } = true;
        public bool ExpandAllDetails { get; set; }
        public bool ExpandAllGroups { get; set; } = true;
        public bool PrintDetails { get; set; }
        public bool PrintFooter { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
        public bool PrintHorzLines { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
        public bool PrintPreview { get; set; }
        public bool PrintSelectedRowsOnly { get; set; }
        public bool PrintFilterInfo { get; set; }
        public bool UsePrintStyles { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowPrintExportProgress { get; set; } = true;
        public bool AllowMultilineHeaders { get; set; }
        public bool PrintBandHeader { get; set; } = true;
        public string RtfPageHeader { get; set; }
        public string RtfPageFooter { get; set; }
        public string RtfReportHeader { get; set; }
        public string RtfReportFooter { get; set; }
    }

    public partial class GridOptionsHint : ViewBaseOptions
    {
        public bool ShowCellHints { get; set; } = true;
        public bool ShowColumnHeaderHints { get; set; } = true;
        public bool ShowFooterHints { get; set; } = true;
    }

    public partial class GridOptionsClipboard : ViewBaseOptions
    {
        public DefaultBoolean AllowCopy { get; set; }
        public DefaultBoolean CopyColumnHeaders { get; set; }
        public DefaultBoolean AllowExcelFormat { get; set; }
        public DefaultBoolean PasteMode { get; set; }
    }

    public partial class GridOptionsEditForm : ViewBaseOptions
    {
        public int ColumnCount { get; set; } = 3;
        public DefaultBoolean ShowOnDoubleClick { get; set; }
        public DefaultBoolean ShowOnEnterKey { get; set; }
        public DefaultBoolean ShowOnF2Key { get; set; }
        public string FormCaptionFormat { get; set; }
    }

    public partial class GridOptionsImageLoad : ViewBaseOptions
    {
        public bool AsyncLoad { get; set; }
        public bool AnimationType { get; set; }
    }

    public partial class GridOptionsScrollAnnotations : ViewBaseOptions
    {
        public DefaultBoolean ShowFocusedRow { get; set; }
        public DefaultBoolean ShowSelectedRows { get; set; }
        public DefaultBoolean ShowErrors { get; set; }
    }

    /// <summary>The image a column header shows.</summary>
    public partial class ColumnImageOptions
    {
        public System.Drawing.Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object SvgImage { get; set; }
        public System.Drawing.StringAlignment Alignment { get; set; }
    }
}
