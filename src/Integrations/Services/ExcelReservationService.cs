using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using BelteTix.Data;
using BelteTix.Integrations.Configs;
using BelteTix.WebApiClient;

namespace BelteTix.Integrations.Services
{
    /// <summary>
    /// An Excel workbook of the operator's guest rows (Renlator and Palma Excel lists): its first
    /// sheet, read through OLE DB, has a header row naming the import row's members and one guest a
    /// row (a column that names no member is passed over, an empty cell leaves its member unset);
    /// the rows are taken as SlrReservationService takes its JSON list.
    /// </summary>
    public class ExcelReservationService : SlrReservationService
    {
        public ExcelReservationService(RestClient client, AtcoreIntegrationConfig config) : base(client, config)
        {
        }

        protected override List<ReservationImport> ReadRows(string filePath)
        {
            // The extension picks the provider: ACE for .xlsx, Jet for older .xls.
            string cs = filePath.Substring(filePath.LastIndexOf('.')).ToLower() == ".xlsx"
                ? "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;HDR=Yes;IMEX=0\""
                : "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=0\"";
            var con = new OleDbConnection(cs);
            var table = new DataTable();
            con.Open();
            string sheet = con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }).Rows[0]["TABLE_NAME"].ToString();
            new OleDbDataAdapter("select * from [" + sheet + "]", con).Fill(table);
            con.Close();
            var rows = new List<ReservationImport>();
            foreach (DataRow row in table.Rows)
            {
                var item = new ReservationImport();
                foreach (DataColumn column in table.Columns)
                {
                    var member = typeof(ReservationImport).GetProperty(column.ColumnName);
                    if (member != null && row[column] != DBNull.Value)
                        member.SetValue(item, Convert.ChangeType(row[column], Nullable.GetUnderlyingType(member.PropertyType) ?? member.PropertyType));
                }
                rows.Add(item);
            }
            return rows;
        }
    }
}
