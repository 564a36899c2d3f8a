// Stand-in for the option sets of DevExpress.XtraGrid.Views.Base (DevExpress WinForms suite): plain
// settings that the designers write and the column views read (Editable, ReadOnly, ...).
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public partial class ViewBaseOptions { }

    public partial class ColumnViewOptionsBehavior : ViewBaseOptions
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
    }

    public partial class ColumnViewOptionsView : ViewBaseOptions
    {
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public partial class ColumnViewOptionsSelection : ViewBaseOptions
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public partial class ColumnViewOptionsFilter : ViewBaseOptions
    {
        public bool AllowFilterEditor { get; set; } = true;
    }
}
