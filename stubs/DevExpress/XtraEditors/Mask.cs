// Stand-in for DevExpress.XtraEditors.Mask (DevExpress WinForms suite): an editor's input mask
// settings. Text editors use a numeric or date mask to format and parse their value.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public partial class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
    }

    /// <summary>Newer-style mask settings: named values ("mask", "MaskManagerType", ...).</summary>
    public partial class MaskSettings
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public void Set(string name, object value) => values[name] = value;
        internal object Get(string name) => values.TryGetValue(name, out var v) ? v : null;
    }
}
