using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BelteTix
{
    /// <summary>Copies a list of records (or of anonymous rows) into a DataTable, a column per public property in
    /// declaration order, for the exports and reports that hand a DataSet on.</summary>
    public static class ListExtensions
    {
        public static DataTable CopyToDataTable<T>(this IEnumerable<T> rows)
        {
            if (typeof(DataRow).IsAssignableFrom(typeof(T)))
            {
                var dataRows = rows.Cast<DataRow>().ToList();
                var copy = dataRows.Count == 0 ? new DataTable() : dataRows[0].Table.Clone();
                dataRows.ForEach(copy.ImportRow);
                return copy;
            }
            var table = new DataTable(typeof(T).Name);
            var props = typeof(T).GetProperties().Where(p => p.GetIndexParameters().Length == 0).ToList();
            foreach (var p in props)
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? (p.PropertyType.IsValueType || p.PropertyType == typeof(string) ? p.PropertyType : typeof(object)));
            foreach (var row in rows)
                table.Rows.Add(props.Select(p => p.GetValue(row) ?? (object)DBNull.Value).ToArray());
            return table;
        }
    }
}
