// Stand-in helper of the DevExpress grid (DevExpress WinForms suite): how a cell's editor (its
// column's RepositoryItem) turns a value into the cell's text, a lookup's shown text back into its
// value, and a check box state into the column's checked/unchecked values.
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid
{
    internal static class GridEditors
    {
        /// <summary>Whether the editor shows another field (DisplayMember) of a looked-up row.</summary>
        public static bool IsLookup(RepositoryItem item) => item is RepositoryItemLookUpEditBase;

        public static bool IsCheck(RepositoryItem item) => item is RepositoryItemCheckEdit;

        static bool HasFormat(FormatInfo f) => f != null && f.FormatType != FormatType.None && !string.IsNullOrEmpty(f.FormatString);

        /// <summary>The text of a value: the editor's text (lookup display member, check or combo
        /// description), the column's format, else the value's own text.</summary>
        public static string GetDisplayText(RepositoryItem item, FormatInfo format, object value, Type type)
        {
            bool itemText = item is RepositoryItemLookUpEditBase || item is RepositoryItemCheckEdit || item is RepositoryItemImageComboBox
                || item is RepositoryItemRadioGroup || item is RepositoryItemCheckedComboBoxEdit;
            if (item != null && (itemText || !HasFormat(format) && HasFormat(item.DisplayFormat))) return item.GetDisplayText(value) ?? "";
            if (value == null || value is DBNull) return item is RepositoryItemTextEdit t ? t.NullText : "";
            if (HasFormat(format))
            {
                try { return format.GetDisplayText(value); } catch (FormatException) { }
            }
            if (value is DateTime d) return d.TimeOfDay == TimeSpan.Zero ? d.ToString("d", CultureInfo.CurrentCulture) : d.ToString("g", CultureInfo.CurrentCulture);
            if (value is bool b) return b ? "Checked" : "Unchecked";
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>Turns the text typed into a lookup cell back into the value member of the row it names.</summary>
        public static object ParseEditText(RepositoryItem item, object text)
        {
            if (item is RepositoryItemLookUpEditBase lookup && text is string s)
            {
                var row = lookup.GetRows().Cast<object>().FirstOrDefault(r => string.Equals(lookup.GetRowDisplayText(r), s, StringComparison.CurrentCultureIgnoreCase));
                if (row != null) return lookup.GetKeyValue(row);
                if (s.Length == 0) return null;
            }
            return text;
        }

        /// <summary>Whether a value shows as a ticked check box.</summary>
        public static bool IsChecked(RepositoryItem item, object value)
        {
            if (item is RepositoryItemCheckEdit c) return c.GetCheckState(value) == CheckState.Checked;
            return value is bool b ? b : value != null && !(value is DBNull) && GridExpression.IsNumber(value) && GridExpression.ToDecimal(value) != 0m;
        }

        /// <summary>The value a ticked (or cleared) check box stands for.</summary>
        public static object CheckValue(RepositoryItem item, bool check) =>
            item is RepositoryItemCheckEdit c ? c.GetValueByState(check ? CheckState.Checked : CheckState.Unchecked) : check;

        /// <summary>The mouse arguments a view's Click and DoubleClick carry.</summary>
        public static MouseEventArgs MakeMouseArgs(MouseButtons button, int clicks, int x, int y, int delta) => new DXMouseEventArgs(button, clicks, x, y, delta);
    }
}
