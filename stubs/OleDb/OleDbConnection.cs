// Stand-in for System.Data.OleDb.OleDbConnection with the Jet/ACE provider on an Excel workbook
// (Mono's System.Data.OleDb is not implemented, and the provider is a Windows driver): the
// workbook its connection string's Data Source names is opened as the Excel stand-in opens it
// (ClosedXML for .xlsx, NPOI for .xls), each worksheet a table "Name$".
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Excel;

namespace System.Data.OleDb
{
    internal class OleDbConnection
    {
        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }

        /// <summary>The open workbook; null while closed.</summary>
        internal Workbook Book { get; private set; }

        /// <summary>Extended Properties' HDR: the first row names the columns (Yes, the provider's default) or not.</summary>
        internal bool Header { get; private set; }

        /// <summary>Reads the workbook; one that is missing or can't be read throws.</summary>
        public void Open()
        {
            var settings = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            settings.TryGetValue("Extended Properties", out object properties);
            var hdr = Regex.Match(Convert.ToString(properties), @"\bHDR\s*=\s*(\w+)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            Header = !hdr.Success || !hdr.Groups[1].Value.Equals("No", StringComparison.OrdinalIgnoreCase);
            Book = new Application().Workbooks.Open(Convert.ToString(settings["Data Source"]));
        }

        public void Close()
        {
            Book?.Close(false);
            Book = null;
        }

        /// <summary>OleDbSchemaGuid.Tables: a TABLE_NAME row per worksheet, "Name$", in the workbook's order.</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (Book == null)
                throw new InvalidOperationException("The connection is not open.");
            var tables = new DataTable("Tables");
            foreach (var column in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" })
                tables.Columns.Add(column);
            foreach (Worksheet sheet in Book.Worksheets)
                tables.Rows.Add(null, null, sheet.Name + "$", "TABLE");
            return tables;
        }
    }

    internal static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }
}
