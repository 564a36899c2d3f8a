/*
 * Reads the used cells of an Excel workbook through COM Interop into a 1-based object grid, then
 * walks that grid row by row to build TrList records. Both public readers call GetExcelObject
 * first and return an empty list when its grid is null. GetDepartureTransfer reads blocks of one
 * header row followed by passenger rows and marks each record "A". GetTransfers reads fixed
 * columns from row 10 on, borrowing data from an earlier row when cells are empty, and marks each
 * record "D". Any row that throws is skipped silently.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace BelteTix.ExcelImport.Transfer
{
    public class ZenbeTorArrivalExcel
    {
        /// <summary>
        /// Copies the used range of each non-empty sheet in turn, so a later sheet with data
        /// replaces an earlier one and Count and Data describe a single sheet. Excel is closed
        /// without saving before the grid is returned.
        /// </summary>
        protected ExcelBaseObject GetExcelObject(string path)
        {
            // Create COM Objects.
            var excelApp = new Excel.Application();

            Excel.Workbook excelBook = excelApp.Workbooks.Open(path);


            ExcelBaseObject excelObject = new ExcelBaseObject();

            foreach (Worksheet excelSheet in excelApp.Worksheets)
            {
                Excel.Range excelRange = excelSheet.UsedRange;

                if (excelRange.Count == 0)
                {

                    return excelObject;
                }

                // An empty sheet's used range is one empty cell; it keeps the earlier sheet's data.
                if (excelRange.Value[XlRangeValueDataType.xlRangeValueDefault] == null)
                    continue;

                excelObject.Count = excelRange.Rows.Count;

                excelObject.Data = (object[,])excelRange.Value[XlRangeValueDataType.xlRangeValueDefault];
            }

            //// Release com objects to fully kill excel process from running in the background
            excelBook.Close((object)false, null, null);
            //release com objects to fully kill excel process from running in the background
            excelApp.Application.Quit();
            excelApp.Quit();

            // Releasing the COM references before GC.Collect and WaitForPendingFinalizers lets the
            // runtime wrappers be finalized, so Excel can exit. Only COM objects have references
            // to release.
            if (Marshal.IsComObject(excelBook)) Marshal.ReleaseComObject(excelBook);
            if (Marshal.IsComObject(excelApp)) Marshal.ReleaseComObject(excelApp);

            GC.Collect();
            GC.WaitForPendingFinalizers();

            return excelObject;
        }

        /// <summary>
        /// Returns the text inside each parenthesised group, in order and without the parentheses.
        /// The lazy .*? stops at the first closing parenthesis, so "X (AYT) Y (IST)" gives ["AYT",
        /// "IST"], and text without parentheses gives an empty array.
        /// </summary>
        private string[] GetFlightRegion(string fromTo)
        {
            string pattern = "\\(.*?\\)";
            Regex regex = new Regex(pattern);
            MatchCollection matches = regex.Matches(fromTo);
            string[] statusList= matches.Cast<Match>().Select(p => p.Value.Replace("(","").Replace(")","")).ToArray();

            return statusList;
        }

        /// <summary>
        /// A header cell in column 1, split on ';', gives the date at index 1 and the flight code
        /// at index 2. Passenger rows start three rows below it, so a header at row 2 puts the
        /// first passenger at row 5.
        /// </summary>
        public List<TrList> GetDepartureTransfer(string path)
        {
            List<TrList> filelist = new List<TrList>();

            ExcelBaseObject excelObject = GetExcelObject( path);

            if (excelObject.Data == null)
            {
                return filelist;
            }

            int i = 2;
          
            int j = 1;

            bool rowsControl = (excelObject.Count < i ? false : true);


            while (rowsControl)
            {
                var tarihUcusKodu = excelObject.Data[i, j].ToString().Split(';');
                string ucusKodu = tarihUcusKodu[2];

                i = i + 3;

                while (true)
                {
                    try
                    {
                        TrList transferObject = new TrList();

                        // Index 0 of the space-split name becomes Soyisim and index 1 isim, so a
                        // one-word name throws and the row is dropped.
                        var isimSoyisim = excelObject.Data[i, 3].ToString().Split(' ');

                        transferObject.Ucus = ucusKodu.Replace(" ", "");
                        transferObject.Voucher = excelObject.Data[i, 2].ToString();
                        transferObject.Yonu = "A";
                        transferObject.Statu = "";
                        transferObject.isim = isimSoyisim[1];
                        transferObject.Soyisim = isimSoyisim[0];
                        transferObject.OtelAdi = excelObject.Data[i, 11].ToString();
                        transferObject.OpretatorAdi = excelObject.Data[i, 6].ToString();
                        // Every record in a block shares the header's date and flight code; the
                        // date is parsed with the current culture.
                        transferObject.Tarih = Convert.ToDateTime(tarihUcusKodu[1].ToString());
                        transferObject.Tip = "Y";
                        transferObject.From = "??";
                        transferObject.To = "??";

                        filelist.Add(transferObject);

                    }
                    catch (Exception ex)
                    {

                    }

                    // The block ends when the grid runs out or column 1 is empty, and the same
                    // checks after the inner loop then end the outer loop too.
                    i++;

                    if (excelObject.Count < i)
                        break;

                    if (excelObject.Data[i, j] == null)
                        break;
                  

                    string tarihUcusKoduNextRow = excelObject.Data[i, j].ToString();

                    

                    // If column 2 is empty and column 1 has no '-', one extra row is passed over.
                    // If column 1 has a '-', it is taken as the next header, and the break leaves
                    // i on it for the outer loop.
                    if (tarihUcusKoduNextRow.IndexOf('-') == -1 && excelObject.Data[i,2]==null)
                    {
                        i++;
                    }

                    if (tarihUcusKoduNextRow.IndexOf('-') != -1 && excelObject.Data[i, 2] == null)
                    {
                        break;
                    }
                }

                if (excelObject.Count < i)
                    break;

                if (excelObject.Data[i, j] == null)
                    break;


                rowsControl = (excelObject.Count < i ? false : true);
            }

            return filelist;
        }

        /// <summary>
        /// Stops at the grid's end, or at a row with column 2 but neither column 3 nor column 8.
        /// rowId remembers the last row with column 3 filled. A row without column 3 reads its
        /// booking columns from that row, and a row without column 8 also takes its name from it.
        /// For example, if row 10 has column 3 and row 11 does not, row 11 uses row 10's booking
        /// data with its own column 8 name.
        /// </summary>
        public List<TrList> GetTransfers( string path)
        {

            List<TrList> filelist = new List<TrList>();

            ExcelBaseObject excelObject = GetExcelObject(path);

            if (excelObject.Data == null)
            {
                return filelist;
            }

            int i = 10;

            int columnId = 3;

            int rowId = i;

            int excelRowId = i;

            bool rowsControl = (excelObject.Count < i ? false : true);

            int realRowId = i;

            while (rowsControl)
            {
                TrList transferObject = new TrList();


                if (excelObject.Data[i, columnId] != null)
                {
                    rowId = excelRowId;
                }
                else
                {
                    excelRowId = rowId;
                }

                if (excelObject.Data[i, 8] == null)
                {
                    realRowId = rowId;
                }
                else
                {
                    realRowId = i;
                }


                if (excelObject.Data[i, 8] == null && excelObject.Data[i, columnId] == null && excelObject.Data[i,2]!=null)
                    break;

                try
                {
                    // The text before '/' is the name, split into Soyisim (index 0) and isim
                    // (index 1). The text after '/' becomes Unvan, and a missing part skips the
                    // row.
                    var unvanOperator = excelObject.Data[realRowId, 8].ToString().Split('/');

                    string unvan = unvanOperator[0];

                    var isimSoyisim = unvan.Split(' ');

                    // Column 14 is read by position: seven characters from index 11 are the flight
                    // code and five from index 18 are the time, so shorter text skips the row.
                    var flyCode = excelObject.Data[excelRowId, 14].ToString().Substring(11,7);

                    var flyTime = excelObject.Data[excelRowId, 14].ToString().Substring(18, 5);

                    // The first two parenthesised values become From and To; fewer than two skips
                    // the row.
                    var fromTo = GetFlightRegion(excelObject.Data[excelRowId, 15].ToString());

                    transferObject.Unvan = unvanOperator[1];
                    transferObject.Bolge = excelObject.Data[excelRowId, 6].ToString();
                    transferObject.Voucher = excelObject.Data[excelRowId, 2].ToString();
                    transferObject.Yonu = "D";
                    transferObject.OtelAdi = excelObject.Data[excelRowId, 7].ToString();
                    transferObject.OpretatorAdi = excelObject.Data[excelRowId, 5].ToString();
                    transferObject.isim = isimSoyisim[1];
                    transferObject.Soyisim = isimSoyisim[0];
                    transferObject.Tarih = Convert.ToDateTime(excelObject.Data[excelRowId, 13].ToString());
                    transferObject.Tip = "Y";
                    transferObject.Ucus = flyCode.Replace(" ","");
                    transferObject.From = fromTo[0];
                    transferObject.To = fromTo[1];
                    transferObject.Statu = "";
                    transferObject.Saat = flyTime;
                    
                    filelist.Add(transferObject);

                }
                catch (Exception ex)
                {

                }

                i++;

                // Both pointers return to the new row, so the checks at the loop's top decide
                // afresh whether to borrow from rowId.
                excelRowId = i;

                realRowId = i;

                rowsControl = (excelObject.Count < i ? false : true);
            }

            return filelist;
        }

    }
}
