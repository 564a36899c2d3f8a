// Stand-in for System.Data.OleDb.OleDbDataAdapter on an Excel workbook (see OleDbConnection.cs):
// "SELECT * FROM [Name$]", optionally "where [Fn] is not null", fills a table with the rows of
// the sheet's used range. With HDR=Yes its first row names the columns (a blank or repeated name
// is F and the column's number), with HDR=No they are F1, F2, ... A cell comes as the provider
// gives it: a number as a double, a date as a DateTime, text as a string, an empty cell as
// DBNull; a column of mixed kinds is text (a date in it its serial number).
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Excel;

namespace System.Data.OleDb
{
    internal class OleDbDataAdapter
    {
        static readonly Regex Select = new Regex(@"\bFROM\s+\[(?<sheet>[^\]]+)\$\](\s+WHERE\s+\[(?<column>[^\]]+)\]\s+IS\s+NOT\s+NULL)?\s*$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        readonly string selectCommandText;
        readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
        {
            this.selectCommandText = selectCommandText;
            this.connection = connection;
        }

        public int Fill(DataTable dataTable)
        {
            var query = Select.Match(selectCommandText);
            if (!query.Success || connection.Book == null)
                throw new InvalidOperationException("Cannot run '" + selectCommandText + "'.");
            var used = ((Worksheet)connection.Book.Worksheets.get_Item(query.Groups["sheet"].Value)).UsedRange;
            int rows = used.Rows.Count, columns = used.Columns.Count;
            object read = used.get_Value();
            var cells = read as object[,];
            object Cell(int r, int c)
            {
                object value = cells != null ? cells[r, c] : read;
                return value == null || value as string == "" ? DBNull.Value : value;
            }

            int first = connection.Header ? 2 : 1;
            var names = new List<string>();
            for (int c = 1; c <= columns; c++)
            {
                string name = connection.Header ? Convert.ToString(Cell(1, c)).Trim() : "";
                names.Add(name == "" || names.Contains(name) ? "F" + c : name);
            }
            var kinds = Enumerable.Range(1, columns).Select(c =>
            {
                var found = Enumerable.Range(first, Math.Max(0, rows - first + 1)).Select(r => Cell(r, c)).Where(v => v != DBNull.Value).Select(v => v.GetType()).Distinct().ToList();
                return found.Count == 1 ? found[0] : typeof(string);
            }).ToList();
            for (int c = 0; c < columns; c++)
                if (!dataTable.Columns.Contains(names[c]))
                    dataTable.Columns.Add(names[c], kinds[c]);

            string where = query.Groups["column"].Success ? query.Groups["column"].Value : null;
            int filter = where == null ? -1 : names.FindIndex(n => n.Equals(where, StringComparison.OrdinalIgnoreCase));
            if (where != null && filter < 0)
                throw new InvalidOperationException("No value given for one or more required parameters.");
            int added = 0;
            for (int r = first; r <= rows; r++)
            {
                if (filter >= 0 && Cell(r, filter + 1) == DBNull.Value)
                    continue;
                var row = dataTable.NewRow();
                for (int c = 1; c <= columns; c++)
                {
                    object value = Cell(r, c);
                    if (value != DBNull.Value && kinds[c - 1] == typeof(string))
                        value = value is DateTime day ? day.ToOADate().ToString() : Convert.ToString(value);
                    row[names[c - 1]] = value;
                }
                dataTable.Rows.Add(row);
                added++;
            }
            return added;
        }
    }
}
