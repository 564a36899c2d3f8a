// Stand-in for the option sets of DevExpress.XtraGrid.Views.Base (DevExpress WinForms suite): plain
// settings that the designers write and the column views read (Editable, ReadOnly, ...).
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public partial class ViewBaseOptions
    {
        public void Assign(ViewBaseOptions options) { }
    }

    public partial class ColumnViewOptionsBehavior : ViewBaseOptions
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool CacheValuesOnRowUpdating { get; set; }
        public bool FocusLeaveOnTab { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
    }

    public partial class ColumnViewOptionsView : ViewBaseOptions
    {
        public bool ShowButtonMode { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowViewCaption { get; set; }
    }

    public partial class ColumnViewOptionsSelection : ViewBaseOptions
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }

    public partial class ColumnViewOptionsFilter : ViewBaseOptions
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowFilterIncrementalSearch { get; set; } = true;
        public bool ShowAllTableValuesInFilterPopup { get; set; }
        public bool UseNewCustomFilterDialog { get; set; }
        public int MaxCheckedListItemCount { get; set; }
        public DefaultBoolean ShowCustomFunctions { get; set; }
    }

    public partial class ColumnViewOptionsFind : ViewBaseOptions
    {
        public bool AlwaysVisible { get; set; }
        public bool AllowFindPanel { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool HighlightFindResults { get; set; } = true;
        public int FindDelay { get; set; } = 1000;
        public string FindFilterColumns { get; set; } = "*";
        public string FindNullPrompt { get; set; } = "";
        public FindMode FindMode { get; set; }
        public DefaultBoolean SearchInPreview { get; set; }
    }

    public enum FindMode { Default, Always, FindClick }

    public partial class OptionsLayoutBase
    {
        public string LayoutVersion { get; set; } = "";
    }

    public partial class OptionsColumnLayout
    {
        public bool StoreAppearance { get; set; }
        public bool StoreAllOptions { get; set; }
        public bool AddNewColumns { get; set; } = true;
        public bool RemoveOldColumns { get; set; } = true;
        public bool StoreLayout { get; set; } = true;
    }

    public partial class OptionsLayoutGrid : OptionsLayoutBase
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; } = true;
        public bool StoreVisualOptions { get; set; } = true;
        public bool StoreFormatRules { get; set; }
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
    }
}
