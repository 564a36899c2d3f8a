/*
 * Reads reservation rows from the first worksheet of the file at recr.FilePath through Excel
 * interop and replaces riList with one ReservationImport per row. Starting at row 2, it reads
 * columns A through K cell by cell until it reaches a row whose column A is empty. For each row it
 * maps titles, splits the name, parses the dates and looks up the operator in
 * BelteTixMain.operatorList. After the loop it closes the workbook without saving and quits Excel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using BelteTix.Data;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        private void ReadFromExcel_jacaranda()
        {
            Excel.Application excel = new Excel.Application();

            Excel.Workbook excelWorkbook = excel.Workbooks.Add(true);
            excelWorkbook.Close(false);
            // Opens the file read-only with a tab delimiter. The workbook from Workbooks.Add is
            // closed and replaced here.
            excelWorkbook = excel.Workbooks.Open(recr.FilePath,
                0, true, 5, "", "", true, Excel.XlPlatform.xlWindows,
                "\t", false, false, 0, true, Type.Missing, Type.Missing);
            Microsoft.Office.Interop.Excel.Worksheet activeWorksheet =
                (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Worksheets.Item[1];

            Microsoft.Office.Interop.Excel.Range contactRange = activeWorksheet.Range["A1", "A1"];

            Microsoft.Office.Interop.Excel.Range range = activeWorksheet.UsedRange;

            riList = new List<ReservationImport>();

            // Row 1 is skipped, so reading starts at row 2. The counter i is separate from row, so
            // the first data row gets SiraNo 0.
            int row = 2;
            int i = 0;

            while (true)
            {
                ReservationImport ri = new ReservationImport { SiraNo = i };
                i++;

                ri.VoucherNumber = Convert.ToString(activeWorksheet.Range["A" + row.ToString(), "A" + row.ToString()].Value2);

                // A null or empty voucher cell ends the whole read, so any rows after a blank gap
                // in column A are never reached.
                if (String.IsNullOrEmpty(ri.VoucherNumber))
                    break;

                // Keeps the first 11 characters. A shorter voucher is kept whole.
                if (ri.VoucherNumber.Length > 11)
                    ri.VoucherNumber = ri.VoucherNumber.Substring(0, 11);
                // The replacements match substrings anywhere in the trimmed title, so "Frau"
                // becomes "Mrs" and "Kind" becomes "Chd".
                ri.Unvan = Convert.ToString(activeWorksheet.Range["B" + row.ToString(), "B" + row.ToString()].Value2).Trim().Replace("Herr", "Mr").Replace("Frau", "Mrs").Replace("Kind", "Chd");
                // Column C holds the surname and first name separated by a comma, so "Smith, John"
                // gives Soyadi "Smith" and Adi "John".
                ri.Soyadi = Convert.ToString(activeWorksheet.Range["C" + row.ToString(), "C" + row.ToString()].Value2).Split(',')[0].Trim();
                ri.Adi = Convert.ToString(activeWorksheet.Range["C" + row.ToString(), "C" + row.ToString()].Value2).Split(',')[1].Trim();

                if (String.IsNullOrEmpty(Convert.ToString(activeWorksheet.Range["D" + row.ToString(), "D" + row.ToString()].Value2)) == false)
                {
                    try
                    {
                        ri.BirthDate = DateTime.FromOADate(Convert.ToDouble(activeWorksheet.Range["D" + row.ToString(), "D" + row.ToString()].Value2));
                    }
                    catch
                    {
                        ri.BirthDate = Convert.ToDateTime(activeWorksheet.Range["D" + row.ToString(), "D" + row.ToString()].Value2);
                    }
                }

                ri.OpOtelKodu = Convert.ToString(activeWorksheet.Range["E" + row.ToString(), "E" + row.ToString()].Value2).Trim();
                ri.OpPansiyonTipi = Convert.ToString(activeWorksheet.Range["F" + row.ToString(), "F" + row.ToString()].Value2).Trim();
                ri.OpOdaTipi = Convert.ToString(activeWorksheet.Range["G" + row.ToString(), "G" + row.ToString()].Value2).Trim();
                // Every row counts as one room. Column H gives the person's position within that
                // room.
                ri.OdaSayisi = 1;
                ri.OdadakiKacinciKisi = Convert.ToInt32(activeWorksheet.Range["H" + row.ToString(), "H" + row.ToString()].Value2);

                if (String.IsNullOrEmpty(Convert.ToString(activeWorksheet.Range["I" + row.ToString(), "I" + row.ToString()].Value2)) == false)
                {
                    try
                    {
                        ri.CheckInDate = DateTime.FromOADate(Convert.ToDouble(activeWorksheet.Range["I" + row.ToString(), "I" + row.ToString()].Value2));
                    }
                    catch
                    {
                        ri.CheckInDate = Convert.ToDateTime(activeWorksheet.Range["I" + row.ToString(), "I" + row.ToString()].Value2);
                    }
                }

                if (String.IsNullOrEmpty(Convert.ToString(activeWorksheet.Range["J" + row.ToString(), "J" + row.ToString()].Value2)) == false)
                {
                    try
                    {
                        ri.CheckOutDate = DateTime.FromOADate(Convert.ToDouble(activeWorksheet.Range["J" + row.ToString(), "J" + row.ToString()].Value2));
                    }
                    catch
                    {
                        ri.CheckOutDate = Convert.ToDateTime(activeWorksheet.Range["J" + row.ToString(), "J" + row.ToString()].Value2);
                    }
                }

                ri.OperatorCode = Convert.ToString(activeWorksheet.Range["K" + row.ToString(), "K" + row.ToString()].Value2).Trim();

                // The operator code must match exactly after trimming, and the first match wins.
                // With no match, OperatorId is left unassigned.
                Operator opr = (from c in BelteTixMain.operatorList
                                where c.OperatorCode == ri.OperatorCode.Trim()
                                select c).FirstOrDefault();

                if (opr != null)
                {
                    ri.OperatorId = opr.RecId;
                }

                // Age is computed only when a birth date was read. It is measured at check-in, so
                // it is skipped when CheckInDate has no value.
                if (Convert.ToDateTime(ri.BirthDate) != new DateTime(1, 1, 1) && ri.CheckInDate.HasValue)
                {
                    ri.Yasi = Convert.ToInt32(BelteTixMain.AgeCalc(ri.CheckInDate.Value, ri.BirthDate.Value));
                }
                // Each imported row is marked active, dated today as its sale date and typed
                // "Yeni".
                ri.Passive = false;
                ri.SatisTarihi = DateTime.Today;
                ri.Turu = "Yeni";

                riList.Add(ri);
                row++;
            }
            // Closing with false discards changes, which leaves the source file untouched. Quit
            // then ends the Excel instance created at the start.
            excelWorkbook.Close(false);
            excel.Quit();
        }
    }
}
