// Stand-in for System.Data.OleDb.OleDbConnectionStringBuilder: the provider and the data source
// (the workbook) as the keys of a connection string; other keys through the indexer.
using System.Data.Common;

namespace System.Data.OleDb
{
    internal class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string Provider
        {
            get => TryGetValue("Provider", out object value) ? Convert.ToString(value) : "";
            set => this["Provider"] = value;
        }

        public string DataSource
        {
            get => TryGetValue("Data Source", out object value) ? Convert.ToString(value) : "";
            set => this["Data Source"] = value;
        }
    }
}
