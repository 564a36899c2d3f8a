namespace BelteTix
{
    using System;
    using System.Data;
    using System.Linq;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    internal static partial class ExportExcelTool
    {
        /// <summary>Extra sheet rows that the last table's multi-line cells take (set by GetSplitChar).</summary>
        public static int splitcnt;

        /// <summary>Adds to splitcnt, for each row of the table, the most line breaks any of its cells holds.</summary>
        public static void GetSplitChar(DataTable table)
        {
            foreach (DataRow row in table.Rows)
                splitcnt += row.ItemArray.Select(cell => Convert.ToString(cell).Count(c => c == '\n')).DefaultIfEmpty(0).Max();
        }

        /// <summary>A date cell's Value2: a real Excel date comes as an OADate number, text is parsed under the current culture.</summary>
        public static DateTime CellDate(object value)
        {
            return value is double ? DateTime.FromOADate((double)value) : Convert.ToDateTime(value);
        }

        /// <summary>The editors' button handler that ChangeControlDefaults attaches: a Delete button clears the value.</summary>
        private static void ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete && sender is BaseEdit editor)
                editor.EditValue = null;
        }
    }
}
