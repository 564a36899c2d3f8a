/*
 * Reads a comma-separated file into a DataTable whose columns are all strings, reports progress
 * for update results, and opens the CSV import panel from a toolbar click. The header line is
 * split on plain commas to name the columns, while each data line goes through SplitCsvLine so
 * commas inside quotes stay in one field.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using System;
using System.Data;
using System.Windows.Forms;

namespace BelteTix.Transport.TransportForms
{
    public partial class OnlyTransfersList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Advances the shared progress bar once per call, even when the result failed.
        /// </summary>
        void UpdateComplated(returnMessage obj)
        {
            BelteTixMain.oProgressBar.PerformStep();

            if (obj.ErrorType != returnTypes.Success)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, obj.Message, false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        private static DataTable GetDataTableFromCsv(string path, bool isFirstRowHeader)
        {
            var csvFilePath = path;
            var csvData = System.IO.File.ReadAllLines(csvFilePath, System.Text.Encoding.GetEncoding("iso-8859-9"));

            //Split the first line into the columns       
            string[] csvHeaders = csvData[0].Split(',');
            int colCount = csvHeaders.GetLength(0);
            DataTable mainTable = new DataTable();
            DataRow row;
            for (int i = 0; i < colCount; i++)
                mainTable.Columns.Add(csvHeaders[i], typeof(string));

            char cr = '"';
            char blank = ' ';

            for (int i = 1; i < csvData.GetLength(0); i++)
            {
                csvHeaders = SplitCsvLine(csvData[i]);
                row = mainTable.NewRow();
                // Only the first colCount fields are copied, so fields beyond the header count are
                // dropped.
                for (int j = 0; j < colCount; j++)
                    row[j] = csvHeaders[j].Replace(cr, blank).Trim();
                mainTable.Rows.Add(row);
            }
            return mainTable;
        }

        /// <summary>
        /// For a,"b,c",d the result is a, "b,c" and d, with the quote characters kept; an empty
        /// line gives one empty field.
        /// </summary>
        internal static string[] SplitCsvLine(string line)
        {
            var fields = new System.Collections.Generic.List<string>();
            var current = new System.Text.StringBuilder();
            bool inQuotes = false;
            foreach (char c in line)
            {
                // A doubled quote toggles twice, which leaves the quoted state unchanged.
                if (c == '"')
                    inQuotes = !inQuotes;
                if (c == ',' && !inQuotes)
                {
                    fields.Add(current.ToString());
                    current.Clear();
                }
                else
                    current.Append(c);
            }
            // Adds the text after the last unquoted comma, which is an empty field when the line
            // ends with a comma.
            fields.Add(current.ToString());
            return fields.ToArray();
        }

        private void barButtonItem50_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            isFenriroImport = false;
            labelControl5.Visible = true;
            CsvTheDate.Visible = true;
            panelControlCsv.Visible = true;
            panelControlCsv.BringToFront();
        }
    }
}
