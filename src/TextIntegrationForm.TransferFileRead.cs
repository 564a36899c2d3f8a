/*
 * Reads a transfer list from the file at a given path into the form's olist collection, binds it
 * to gridControl5, and for several formats also fills iObjectList with voucher and control-date
 * pairs. TransferOku picks a parser from recr.Type. Some values hand the work to GetPrimeFlight,
 * GetLmxExcel, GetSlrFlight or GetKilitFlight. Others use ZenbeTorArrivalExcel, fixed-width text
 * lines, a cell-by-cell walk of an Excel sheet through COM interop, or an OLE DB query over the
 * first worksheet, and any other value reads semicolon-separated lines. The inline parsers build
 * TrList rows with unused text fields set to empty strings and set the shared transfer flag; the
 * semicolon branch sets it only when olist has rows. Most branches also hide three dock panels and
 * dock dockPanel4 at the top before binding the grid.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using Microsoft.Office.Interop.Excel;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using BelteTix.ExcelImport.Transfer;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns at once when the path doesn't exist, so no list is cleared and the grid keeps
        /// its earlier data source. Otherwise exactly one branch runs per call, chosen by
        /// recr.Type, and a value not listed falls through to the semicolon-separated reader at the
        /// end.
        /// </summary>
        private void TransferOku(string filePath)
        {
            if (!File.Exists(filePath))
                return;

            // The delegating branches clear the list that their helper is given to fill before
            // calling it. The work itself happens in the helper.
            if (recr.Type == 33)
            {
                iObjectList.Clear();
                GetPrimeFlight(filePath);
            }
            else if (recr.Type == 45)
            {
                olist.Clear();
                GetLmxExcel(filePath);
            }
            else if (recr.Type == 35 || recr.Type == 36)
            {
                // Only value 36 sets SlrReturn. Value 35 leaves SlrReturn as it already was, so a
                // 35 run that follows a 36 run still sees true.
                if (recr.Type == 36) SlrReturn = true;
                iObjectList.Clear();
                GetSlrFlight(filePath);
            }
            else if (recr.Type == 42)
            {
                // The cross transfer types are fetched before GetKilitFlight runs. A null
                // OperatorRecId is sent as 0.
                CrossTransferTypes = BelteTixMain.rClient.GetCrossTransferTypes(recr.OperatorRecId ?? 0);
                iObjectList.Clear();
                GetKilitFlight(filePath);
            }
            else if (recr.Type == 16)
            {
                iObjectList.Clear();
                // olist is replaced by the list the reader returns rather than appended to, so
                // rows from an earlier load are dropped here.
                BelteTix.ExcelImport.Transfer.ZenbeTorArrivalExcel ate = new ZenbeTorArrivalExcel();
                olist = ate.GetTransfers(filePath);
                transfer = true;
                // Mirrors each row into iObjectList as its voucher plus a control date, and a null
                // Tarih becomes 1900-01-01. An exception for one row is swallowed, so that row is
                // missing only from iObjectList and still shows in olist and the grid.
                foreach (var item in olist)
                {
                    try
                    {
                        QuabelixObject quabelixObject = new QuabelixObject();
                        quabelixObject.Voucher = item.Voucher;
                        quabelixObject.ControlDate = item.Tarih != null ? (DateTime)item.Tarih : new DateTime(1900, 1, 1);
                        iObjectList.Add(quabelixObject);
                    }
                    catch { }

                }
                // Hides the other three dock panels and docks dockPanel4 at the top before binding
                // the grid. The other branches repeat this same block.
                dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel2.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel3.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
                dockPanel4.Anchor = AnchorStyles.Bottom;
                dockPanel4.Anchor = AnchorStyles.Left;
                dockPanel4.Anchor = AnchorStyles.Right;
                dockPanel4.Anchor = AnchorStyles.Top;
                gridControl5.DataSource = olist;
            }
            else if (recr.Type == 17)
            {
                iObjectList.Clear();
                // Works the same as the branch above, except that rows come from
                // GetDepartureTransfer.
                BelteTix.ExcelImport.Transfer.ZenbeTorArrivalExcel ate = new ZenbeTorArrivalExcel();
                olist = ate.GetDepartureTransfer(filePath);
                transfer = true;
                foreach (var item in olist)
                {
                    try
                    {
                        QuabelixObject quabelixObject = new QuabelixObject();
                        quabelixObject.Voucher = item.Voucher;
                        quabelixObject.ControlDate = item.Tarih != null ? (DateTime)item.Tarih : new DateTime(1900, 1, 1);
                        iObjectList.Add(quabelixObject);
                    }
                    catch { }

                }
                dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel2.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel3.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
                dockPanel4.Anchor = AnchorStyles.Bottom;
                dockPanel4.Anchor = AnchorStyles.Left;
                dockPanel4.Anchor = AnchorStyles.Right;
                dockPanel4.Anchor = AnchorStyles.Top;
                gridControl5.DataSource = olist;
            }
            else if (recr.Type == 20)
            {
                // Fixed-width text. Each non-empty line is cut at set zero-based positions:
                // voucher 24-31, Ucus 32-39, From 40-43, To 44-47, date 48-55, Saat 57-61 and
                // VarisSaati 63-67. A non-empty line must therefore be at least 68 characters
                // long, or Substring throws.
                using (var sr = new StreamReader(filePath))
                {
                    var okunanString = string.Empty;
                    while ((okunanString = sr.ReadLine()) != null)
                    {
                        if (string.IsNullOrEmpty(okunanString))
                            continue;
                        // A line is added only when no olist entry already has the same Ucus, From
                        // and Saat, so later lines with those three values are dropped and the
                        // first line's voucher is kept. olist isn't cleared in this branch, so
                        // entries left from an earlier call also count as duplicates.
                        if (olist.Count == 0 || !olist.Any(f => f.Ucus == okunanString.Substring(32, 8).Trim() && f.From == okunanString.Substring(40, 4).Trim() && f.Saat == okunanString.Substring(57, 5).Trim()))
                        {
                            // The date text at positions 48-55 is parsed by Convert.ToDateTime
                            // under the current culture, and text it can't read throws. Rows here
                            // get Yonu "D" and a null DTarih.
                            olist.Add(new TrList()
                            {
                                Ucus = okunanString.Substring(32, 8).Trim(),
                                From = okunanString.Substring(40, 4).Trim(),
                                Saat = okunanString.Substring(57, 5).Trim(),
                                To = okunanString.Substring(44, 4).Trim(),
                                VarisSaati = okunanString.Substring(63, 5).Trim(),
                                Tarih = Convert.ToDateTime(okunanString.Substring(48, 8).Trim()),
                                Yonu = "D",
                                OtelKodu = "",
                                OtelAdi = "",
                                Bolge = "",
                                OpretatorKodu = "",
                                OpretatorAdi = "",
                                Voucher = okunanString.Substring(24, 8).Trim(),
                                Unvan = "",
                                error = "",
                                Statu = "",
                                Soyisim = "",
                                isim = "",
                                DTarih = null,
                                Tip = "Y",
                            });
                        }
                    }
                }
                transfer = true;
                dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel2.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel3.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
                dockPanel4.Anchor = AnchorStyles.Bottom;
                dockPanel4.Anchor = AnchorStyles.Left;
                dockPanel4.Anchor = AnchorStyles.Right;
                dockPanel4.Anchor = AnchorStyles.Top;
                gridControl5.DataSource = olist;

            }
            else if (recr.Type == 21)
            {
                // Uses the same layout and duplicate rule as the branch above. The only
                // differences are Yonu set to "A" and DTarih filled with the same parsed date as
                // Tarih.
                using (var sr = new StreamReader(filePath))
                {
                    string okunanString = string.Empty;
                    while ((okunanString = sr.ReadLine()) != null)
                    {
                        if (string.IsNullOrEmpty(okunanString))
                            continue;
                        if (olist.Count == 0 || !olist.Any(f => f.Ucus == okunanString.Substring(32, 8).Trim() && f.From == okunanString.Substring(40, 4).Trim() && f.Saat == okunanString.Substring(57, 5).Trim()))
                        {
                            olist.Add(new TrList()
                            {
                                Ucus = okunanString.Substring(32, 8).Trim(),
                                From = okunanString.Substring(40, 4).Trim(),
                                Saat = okunanString.Substring(57, 5).Trim(),
                                To = okunanString.Substring(44, 4).Trim(),
                                VarisSaati = okunanString.Substring(63, 5).Trim(),
                                Yonu = "A",
                                OtelKodu = "",
                                OtelAdi = "",
                                Bolge = "",
                                OpretatorKodu = "",
                                OpretatorAdi = "",
                                Voucher = okunanString.Substring(24, 8).Trim(),
                                Unvan = "",
                                error = "",
                                Statu = "",
                                Soyisim = "",
                                isim = "",
                                DTarih = Convert.ToDateTime(okunanString.Substring(48, 8).Trim()),
                                Tarih = Convert.ToDateTime(okunanString.Substring(48, 8).Trim()),
                                Tip = "Y",
                            });
                        }
                    }
                }
                transfer = true;
                dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel2.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel3.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
                dockPanel4.Anchor = AnchorStyles.Bottom;
                dockPanel4.Anchor = AnchorStyles.Left;
                dockPanel4.Anchor = AnchorStyles.Right;
                dockPanel4.Anchor = AnchorStyles.Top;
                gridControl5.DataSource = olist;

            }
            else if (recr.Type == 24 || recr.Type == 25)
            {
                // Checks for an installed Excel before starting COM automation. Without it the
                // user sees an error box and nothing is read, though iObjectList has already been
                // cleared.
                iObjectList.Clear();
                if (!ExportExcelTool.IsExcelInstall())
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Starts an Excel instance through COM and opens the workbook. The sheet is then
                // read cell by cell through Value2.
                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook workbook = xlApp.Workbooks.Open(filePath, 0, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                int SayfaAdeti = 0;
                foreach (Microsoft.Office.Interop.Excel.Worksheet Sayfalar in workbook.Worksheets)
                {
                    SayfaAdeti++;

                }
                // Only the first worksheet is walked. The cursor starts at row 2, and the variable
                // named bottom holds the column index, fixed at 1.
                Worksheet _xlSheet = (Worksheet)workbook.Worksheets[1];
                string cellFlightNumber = "";
                string cellDepartureDate = "";
                string cellArrivalDate = "";
                string cellOut = "";
                string cellIn = "";
                string cellDepartureTime = "";
                string cellArrivalTime = "";
                // Values read from a header row carry over to every voucher row after it until the
                // next header row. The 1900-01-01 default applies only to voucher rows found
                // before any header.
                DateTime? cellDate = new DateTime(1900, 1, 1);
                int top = 2;
                int bottom = 1;
                int emptycell = 0;
                progressBarControl1.EditValue = 0;
                progressBarControl1.Properties.Minimum = 0;
                // The bar runs to 1000 with one PerformStep per scanned row, and its maximum is
                // set back to 100 after the loop.
                progressBarControl1.Properties.Maximum = 1000;
                progressBarControl1.EditValue = 0;
                progressBarControl1.Visible = true;
                while (true)
                {
                    progressBarControl1.Update();
                    progressBarControl1.PerformStep();

                    // Column 1 of the current row decides its kind: empty, the flight header text,
                    // or anything else, which is then checked for a voucher in column 18.
                    string cellArea = Convert.ToString(_xlSheet.Cells[top, bottom].Value2);
                    if (string.IsNullOrEmpty(cellArea))
                    {
                        // On an empty cell, checks this row and the next ten. If rows top to
                        // top+10 are all empty, emptycell reaches 11 and the walk ends. If, say,
                        // top+4 has text, emptycell goes back to 0 and the walk moves on one row.
                        for (int i = 0; i <= 10; i++)
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(_xlSheet.Cells[top + i, bottom].Value2)))
                            {
                                emptycell++;
                            }
                            else
                            {
                                emptycell = 0;
                                break;
                            }
                        }
                        if (emptycell > 10)
                        {
                            break;
                        }
                    }
                    else if (cellArea.Trim() == "Flight number......:")
                    {
                        // A header row is read at fixed offsets: the flight number in column 4 and
                        // the date as an OLE Automation serial in column 32. The two places are 10
                        // and 12 rows down in column 4, and the times are 7 and 10 rows down in
                        // column 32.
                        cellFlightNumber = Convert.ToString(_xlSheet.Cells[top, 4].Value2).Trim();
                        // Both date strings come from the same cell, so cellDate is the same date
                        // for either type. The DateTime is turned into text and parsed back with
                        // the current culture.
                        cellArrivalDate = Convert.ToString(DateTime.FromOADate(Convert.ToDouble(_xlSheet.Cells[top, 32].Value2)));
                        cellDepartureDate = Convert.ToString(DateTime.FromOADate(Convert.ToDouble(_xlSheet.Cells[top, 32].Value2)));
                        cellOut = Convert.ToString(_xlSheet.Cells[top + 10, 4].Value2).Trim();
                        cellIn = Convert.ToString(_xlSheet.Cells[top + 12, 4].Value2).Trim();
                        cellDepartureTime = Convert.ToString(_xlSheet.Cells[top + 7, 32].Value2).Trim();
                        cellArrivalTime = Convert.ToString(_xlSheet.Cells[top + 10, 32].Value2).Trim();
                        // Type 24 takes the departure string and type 25 the arrival one. Empty
                        // text falls back to the current time.
                        if (!string.IsNullOrEmpty(cellDepartureDate))
                            cellDate = recr.Type == 24 ? Convert.ToDateTime(cellDepartureDate) : Convert.ToDateTime(cellArrivalDate);
                        else
                            cellDate = DateTime.Now;
                        // Moves past the block under the header: 20 rows here plus the 1 row at
                        // the loop's end, so the next row checked is 21 rows down.
                        top = top + 20;
                    }
                    else
                    {
                        // Any other row counts as a voucher row when column 18 holds text.
                        string cellVoucher = Convert.ToString(_xlSheet.Cells[top, 18].Value2);
                        if (!string.IsNullOrEmpty(cellVoucher))
                        {

                            // The "Booking NO." heading is skipped as a voucher, but it still
                            // moves the cursor on below.
                            if (cellVoucher.Trim() != "Booking NO.")
                            {
                                // A voucher not yet in olist adds a TrList built from the current
                                // header values. It also adds a matching iObjectList entry whose
                                // ControlDate falls back to today when Tarih is null.
                                if (olist.Count == 0 || !olist.Any(f => f.Voucher == cellVoucher.Trim()))
                                {
                                    // Type 24 gives Yonu "D" and a null DTarih. Type 25 gives Yonu
                                    // "A" with DTarih equal to the header date.
                                    TrList trList = new TrList()
                                    {
                                        Ucus = cellFlightNumber,
                                        From = cellOut,
                                        Saat = cellDepartureTime,
                                        To = cellIn,
                                        VarisSaati = cellArrivalTime,
                                        Tarih = cellDate.Value,
                                        Yonu = recr.Type == 24 ? "D" : "A",
                                        OtelKodu = "",
                                        OtelAdi = "",
                                        Bolge = "",
                                        OpretatorKodu = "",
                                        OpretatorAdi = "",
                                        Voucher = cellVoucher.Trim(),
                                        Unvan = "",
                                        error = "",
                                        Statu = "",
                                        Soyisim = "",
                                        isim = "",
                                        DTarih = recr.Type == 24 ? null : cellDate,
                                        Tip = "Y",
                                    };
                                    // The iObjectList add is wrapped on its own, so a failure
                                    // there leaves the olist row in place.
                                    olist.Add(trList);
                                    try
                                    {
                                        iObjectList.Add(new QuabelixObject()
                                        {
                                            Voucher = trList.Voucher,
                                            ControlDate = trList.Tarih ?? DateTime.Today,
                                        });
                                    }
                                    catch { }
                                }
                                else
                                {
                                    // A voucher that repeats under a different flight number marks
                                    // the first olist entry with that voucher with an error text
                                    // and Statu "NO". A repeat under the same flight is ignored.
                                    if (cellFlightNumber != olist.Where(f => f.Voucher == cellVoucher.Trim()).Select(g => g.Ucus).FirstOrDefault())
                                    {
                                        foreach (var item in olist)
                                        {
                                            if (item.Voucher == cellVoucher.Trim())
                                            {
                                                item.error = "Farklı uçuşları var";
                                                item.Statu = "NO";
                                                break;
                                            }
                                        }
                                    }

                                }
                            }
                            // Any row with text in column 18, including the heading row, moves the
                            // cursor one extra row. Together with the step at the loop's end, the
                            // next row checked is two rows down.
                            top = top + 1;

                        }
                    }
                    top = top + 1;
                }
                // Reached only when the empty-row scan ends the loop. transfer is then set even
                // when no voucher was found.
                transfer = true;
                dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel2.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel3.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
                dockPanel4.Anchor = AnchorStyles.Bottom;
                dockPanel4.Anchor = AnchorStyles.Left;
                dockPanel4.Anchor = AnchorStyles.Right;
                dockPanel4.Anchor = AnchorStyles.Top;

                try
                {
                    System.Diagnostics.Process[] listOfProc = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                    listOfProc.ToList().ForEach(h => { h.Kill(); });
                }
                catch
                {
                }


                // The grid is bound to olist once the walk is done, and the progress maximum goes
                // back to 100.
                gridControl5.DataSource = olist;
                progressBarControl1.Properties.Maximum = 100;

            }
            else if (recr.Type == 26)
            {
                // Reads the first sheet as a table through OLE DB instead of cell by cell. Excel
                // is still started through COM and is quit on the early returns below.
                System.Data.DataTable dtexcel;
                if (!ExportExcelTool.IsExcelInstall())
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook workbook = xlApp.Workbooks.Open(filePath, 0, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                Worksheet _xlSheet = (Worksheet)workbook.Worksheets[1];
                // HDR decides whether the provider treats the first row as column names. With No,
                // the columns are named F1, F2 and so on, which the [F5] filter below relies on.
                string strHdr = HDR == false ? "No" : "Yes";
                string strConn;
                // Uses the ACE 12.0 provider when its class is registered under HKEY_CLASSES_ROOT,
                // and otherwise falls back to Jet 4.0 with the Excel 8.0 format. IMEX=1 on ACE
                // makes mixed-type columns read as text.
                RegistryKey key1 = Registry.ClassesRoot.OpenSubKey("Microsoft.ACE.OLEDB.12.0");
                if (key1 != null)
                {

                    strConn = @"Provider=Microsoft.ACE.OLEDB.12.0;" +
                              "Data Source=" + filePath + ";" + "Extended Properties=\"Excel 12.0;" +
                              "HDR=" + strHdr + ";IMEX=1\"";

                }
                else
                {

                    strConn = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                              "Data Source=" + filePath + ";" + "Extended Properties=\"Excel 8.0;" +
                              "HDR=" + strHdr + ";IMEX=0\"";

                }

                // If the connection can't open, shows a message, quits Excel and returns without
                // touching olist or transfer.
                OleDbConnection objConn = new OleDbConnection(strConn);
                try
                {
                    objConn.Open();
                }
                catch (Exception)
                {
                    XtraMessageBox.Show("Access Database Engine yüklü değil.https://www.microsoft.com/en-us/download/details.aspx?id=13255");
                    xlApp.Quit();
                    return;
                }

                // Only the first table listed by the schema is read.
                System.Data.DataTable objtable = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                DataRow row1 = objtable.Rows[0];

                dtexcel = new System.Data.DataTable();
                string tableName = row1["TABLE_NAME"].ToString();
                // A first table whose name ends with an underscore isn't queried. dtexcel then
                // stays empty, and the branch quits Excel and returns.
                if (!tableName.EndsWith("_"))
                {
                    // Keeps only rows whose fifth column, F5, has a value. That column is index 4
                    // in the DataTable.
                    string strsql = "SELECT  * FROM [" + tableName + "] where  [F5] is not null";
                    System.Data.OleDb.OleDbDataAdapter objadapter1 = new System.Data.OleDb.OleDbDataAdapter(strsql, objConn);
                    objadapter1.Fill(dtexcel);

                }

                objConn.Close();
                // Rows form groups: a date row, then a flight row, then one skipped row, then
                // passenger rows. do_satir_no holds the flight row's index and starts at 0, so row
                // 0 is read as a flight row and row 1 is skipped before any date row is seen.
                if (dtexcel.Rows.Count > 0)
                {
                    DateTime tarih = DateTime.Today;
                    int i;
                    int do_satir_no = 0;
                    string do_ucus = "";
                    string do_airportc = "";
                    string do_term = "";
                    string do_airportd = "";
                    string do_dterm = "";
                    for (i = 0; i < dtexcel.Rows.Count; i++)
                    {
                        // A date row has columns 1 and 3 empty and column 4 holding an OLE
                        // Automation serial. tarih becomes that date and the next row is marked as
                        // the flight row. For example, a date row at index 7 makes row 8 the
                        // flight row and skips row 9.
                        if (String.IsNullOrEmpty(dtexcel.Rows[i][1].ToString().Trim()) &&
                            String.IsNullOrEmpty(dtexcel.Rows[i][3].ToString().Trim()) &&
                            !String.IsNullOrEmpty(dtexcel.Rows[i][4].ToString().Trim()))
                        {
                            string ch = dtexcel.Rows[i][4].ToString().Trim();
                            tarih = DateTime.FromOADate(Convert.ToDouble(ch));
                            do_satir_no = i + 1;
                        }
                        // On the flight row, column 3 is the flight. Columns 4 and 5 are split on
                        // spaces into their first and last words.
                        if (i == do_satir_no)
                        {
                            // For example, "ABC T1 10:30" in column 4 gives do_airportc "ABC" and
                            // do_term "10:30", and do_term becomes Saat. A value with only one
                            // word leaves the earlier values unchanged.
                            do_ucus = dtexcel.Rows[i][3].ToString().Trim();
                            string[] words1 = dtexcel.Rows[i][4].ToString().Trim().Split(' ');
                            if (words1.Length > 1)
                            {
                                do_airportc = words1[0];
                                do_term = words1[words1.Length - 1];
                            }
                            words1 = dtexcel.Rows[i][5].ToString().Trim().Split(' ');
                            if (words1.Length > 1)
                            {
                                do_airportd = words1[0];
                                do_dterm = words1[words1.Length - 1];
                            }

                        }
                        // Skips the row right after the flight row.
                        if (i == do_satir_no + 1)
                        { continue; }
                        // Adds a row only when column 1 has text and the voucher in column 6 isn't
                        // already in olist. olist isn't cleared in this branch, so vouchers left
                        // from earlier loads are skipped too.
                        if (!olist.Any(f => f.Voucher == dtexcel.Rows[i][6].ToString().Trim()))
                        {
                            if (!String.IsNullOrEmpty(dtexcel.Rows[i][1].ToString().Trim()))
                            {
                                if (String.IsNullOrEmpty(dtexcel.Rows[i][1].ToString()))
                                {
                                    continue;
                                }
                                // The row takes the flight values and date from the latest flight
                                // and date rows, with Yonu "D" and a null DTarih.
                                olist.Add(new TrList()
                                {
                                    Ucus = do_ucus,
                                    From = do_airportc,
                                    Saat = do_term,
                                    To = do_airportd,
                                    VarisSaati = do_dterm,
                                    Tarih = tarih.Date,
                                    Yonu = "D",
                                    OtelKodu = "",
                                    OtelAdi = "",
                                    Bolge = "",
                                    OpretatorKodu = "",
                                    OpretatorAdi = "",
                                    Voucher = dtexcel.Rows[i][6].ToString().Trim(),
                                    Unvan = "",
                                    error = "",
                                    Statu = "",
                                    Soyisim = "",
                                    isim = "",
                                    DTarih = null,
                                    Tip = "Y",
                                });
                            }
                        }
                    }
                }
                else
                {
                    // When no rows were read, Excel is quit and the method returns without setting
                    // transfer or rebinding the grid.
                    xlApp.Quit();
                    return;
                }
                // Reached only when the table had rows, even if none of them was added to olist.
                transfer = true;
                dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel2.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel3.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
                dockPanel4.Anchor = AnchorStyles.Bottom;
                dockPanel4.Anchor = AnchorStyles.Left;
                dockPanel4.Anchor = AnchorStyles.Right;
                dockPanel4.Anchor = AnchorStyles.Top;
                try
                {
                    System.Diagnostics.Process[] listOfProc = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                    listOfProc.ToList().ForEach(h => { h.Kill(); });
                }
                catch
                {
                }
                gridControl5.DataSource = olist;
            }
            else if (recr.Type == 27)
            {

                // Uses the same OLE DB read and row grouping as the branch above. The differences
                // are the table locale, Yonu "A", and DTarih set to the date from the date row.
                System.Data.DataTable dtexcel;
                if (!ExportExcelTool.IsExcelInstall())
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook workbook = xlApp.Workbooks.Open(filePath, 0, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                Worksheet _xlSheet = (Worksheet)workbook.Worksheets[1];
                string strHdr = HDR == false ? "No" : "Yes";
                RegistryKey key1 = Registry.ClassesRoot.OpenSubKey("Microsoft.ACE.OLEDB.12.0");
                string strConn;
                if (key1 != null)
                {

                    strConn = @"Provider=Microsoft.ACE.OLEDB.12.0;" +
                              "Data Source=" + filePath + ";" + "Extended Properties=\"Excel 12.0;" +
                              "HDR=" + strHdr + ";IMEX=1\"";

                }
                else
                {

                    strConn = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                              "Data Source=" + filePath + ";" + "Extended Properties=\"Excel 8.0;" +
                              "HDR=" + strHdr + ";IMEX=0\"";

                }

                OleDbConnection objConn = new OleDbConnection(strConn);
                try
                {
                    objConn.Open();
                }
                catch
                {
                    XtraMessageBox.Show("Access Database Engine yüklü değil.https://www.microsoft.com/en-us/download/details.aspx?id=13255");
                    xlApp.Quit();
                    return;
                }

                System.Data.DataTable objtable = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                DataRow row1 = objtable.Rows[0];

                dtexcel = new System.Data.DataTable();
                string tableName = row1["TABLE_NAME"].ToString();
                if (!tableName.EndsWith("_"))
                {
                    string strsql = "SELECT  * FROM [" + tableName + "] where  [F5] is not null";
                    System.Data.OleDb.OleDbDataAdapter objadapter1 = new System.Data.OleDb.OleDbDataAdapter(strsql, objConn);
                    // Sets the DataTable culture before Fill, so culture-dependent operations on
                    // the table, such as string comparison, use the current culture.
                    dtexcel.Locale = System.Globalization.CultureInfo.CurrentCulture;
                    objadapter1.Fill(dtexcel);
                }

                objConn.Close();
                // Same grouping as the branch above: a date row, then a flight row, then one
                // skipped row, then passenger rows keyed by the voucher in column 6.
                if (dtexcel.Rows.Count > 0)
                {
                    DateTime tarih = DateTime.Today;
                    int i;
                    int do_satir_no = 0;
                    string do_ucus = "";
                    string do_airportc = "";
                    string do_term = "";
                    string do_airportd = "";
                    string do_dterm = "";
                    for (i = 0; i < dtexcel.Rows.Count; i++)
                    {
                        if (String.IsNullOrEmpty(dtexcel.Rows[i][1].ToString().Trim()) &&
                            String.IsNullOrEmpty(dtexcel.Rows[i][3].ToString().Trim()) &&

                            !String.IsNullOrEmpty(dtexcel.Rows[i][4].ToString().Trim()))
                        {
                            string ch = dtexcel.Rows[i][4].ToString().Trim();
                            tarih = DateTime.FromOADate(Convert.ToDouble(ch));
                            do_satir_no = i + 1;
                        }
                        if (i == do_satir_no)
                        {
                            do_ucus = dtexcel.Rows[i][3].ToString().Trim();
                            string[] words1 = dtexcel.Rows[i][4].ToString().Trim().Split(' ');
                            if (words1.Length > 1)
                            {
                                do_airportc = words1[0];
                                do_term = words1[words1.Length - 1];
                            }
                            words1 = dtexcel.Rows[i][5].ToString().Trim().Split(' ');
                            if (words1.Length > 1)
                            {
                                do_airportd = words1[0];
                                do_dterm = words1[words1.Length - 1];
                            }

                        }
                        if (i == do_satir_no + 1) { continue; }
                        if (!olist.Any(f => f.Voucher == dtexcel.Rows[i][6].ToString().Trim()))
                        {
                            if (!String.IsNullOrEmpty(dtexcel.Rows[i][1].ToString().Trim()))
                            {
                                if (String.IsNullOrEmpty(dtexcel.Rows[i][1].ToString()))
                                {
                                    continue;
                                }
                                // Tarih and DTarih both take the date from the latest date row.
                                olist.Add(new TrList()
                                {
                                    Ucus = do_ucus,
                                    From = do_airportc,
                                    Saat = do_term,
                                    To = do_airportd,
                                    VarisSaati = do_dterm,
                                    Tarih = tarih.Date,
                                    Yonu = "A",
                                    OtelKodu = "",
                                    OtelAdi = "",
                                    Bolge = "",
                                    OpretatorKodu = "",
                                    OpretatorAdi = "",
                                    Voucher = dtexcel.Rows[i][6].ToString().Trim(),
                                    Unvan = "",
                                    error = "",
                                    Statu = "",
                                    Soyisim = "",
                                    isim = "",
                                    DTarih = tarih.Date,
                                    Tip = "Y",
                                });

                            }
                        }
                    }
                }
                else
                {
                    // When the table is empty, Excel is quit and the method returns with olist and
                    // the grid unchanged.
                    xlApp.Quit();
                    return;
                }
                transfer = true;
                dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel2.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel3.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                dockPanel4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
                dockPanel4.Anchor = AnchorStyles.Bottom;
                dockPanel4.Anchor = AnchorStyles.Left;
                dockPanel4.Anchor = AnchorStyles.Right;
                dockPanel4.Anchor = AnchorStyles.Top;
                try
                {
                    System.Diagnostics.Process[] listOfProc = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                    listOfProc.ToList().ForEach(h => { h.Kill(); });
                }
                catch
                {
                }

                gridControl5.DataSource = olist;
            }
            else
            {

                // csv file okuma kısmı
                StreamReader sr;
                // SLR picks the reader encoding. When set, it reads ISO-8859-9; otherwise
                // StreamReader's default is used, which is UTF-8 with byte-order-mark detection.
                if (!SLR)
                {
                    sr = new StreamReader(filePath);
                }
                else
                {
                    sr = new StreamReader(filePath, Encoding.GetEncoding("iso-8859-9" /* terminal encoding */));
                }
                string line = "";
                // Reads semicolon-separated fields by position, with key counting up from 0. Rows
                // are appended to olist, which isn't cleared in this branch.
                while ((line = sr.ReadLine()) != null)
                {
                    int key = 0;
                    var linestring = line.Split(';');
                    // A line with no semicolon ends reading, so any lines after it are ignored.
                    if (linestring.Count() == 1) { break; }
                    TrList test = new TrList();
                    // Field 0 is parsed by Convert.ToDateTime under the current culture, and text
                    // it can't read throws.
                    test.Tarih = Convert.ToDateTime(string.Format("{0:dd.MM.yyyy}", linestring[key])); key++;
                    // Fields 1 to 13 map in order to Ucus, From, Saat, To (trailing spaces
                    // trimmed), VarisSaati, Yonu, OtelKodu, OtelAdi, Bolge, OpretatorKodu,
                    // OpretatorAdi, Voucher and Unvan.
                    test.Ucus = linestring[key]; key++;
                    test.From = linestring[key]; key++;
                    test.Saat = linestring[key]; key++;
                    test.To = linestring[key]; key++;
                    test.To = test.To.TrimEnd();
                    test.VarisSaati = linestring[key]; key++;
                    test.Yonu = linestring[key]; key++;
                    test.OtelKodu = linestring[key]; key++;
                    test.OtelAdi = linestring[key]; key++;
                    test.Bolge = linestring[key]; key++;
                    test.OpretatorKodu = linestring[key]; key++;
                    test.OpretatorAdi = linestring[key]; key++;
                    test.Voucher = linestring[key]; key++;
                    test.Unvan = linestring[key]; key++;
                    test.error = "";
                    test.Statu = "";
                    // Private is read from the fixed index 19, not through key. Every line
                    // therefore needs at least 20 fields, or the index throws.
                    test.Private = linestring[19];

                    // Field 14 is split on '/': the part before goes to Soyisim and the part after
                    // goes to isim. For example, "AAA/BBB" gives Soyisim "AAA" and isim "BBB".
                    // Without a '/', only Soyisim is set and the row is never added to olist.
                    string[] words1 = linestring[key].Split('/');
                    if (words1.Count() == 1)
                    {
                        test.Soyisim = words1[0];
                    }
                    else
                    {
                        if (words1.Count() > 1)
                        {
                            test.Soyisim = words1[0];
                            test.isim = words1[1];
                        }
                        key++;
                        // Field 15 is an optional second date and is left null when empty.
                        if (!string.IsNullOrEmpty(linestring[key]))
                        {
                            test.DTarih = Convert.ToDateTime(string.Format("{0:dd.MM.yyyy}", linestring[key]));
                        }
                        key++;
                        // Field 16 is Tip. The row is added only on this path.
                        test.Tip = linestring[key]; key++;
                        olist.Add(test);
                        dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                        dockPanel2.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                        dockPanel3.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                        dockPanel4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
                        dockPanel4.Anchor = AnchorStyles.Bottom;
                        dockPanel4.Anchor = AnchorStyles.Left;
                        dockPanel4.Anchor = AnchorStyles.Right;
                        dockPanel4.Anchor = AnchorStyles.Top;
                        key = 0;

                    }


                }
                sr.Close();
                // transfer is set only when olist holds rows, and that count includes rows left
                // from before this call. The grid is rebound either way.
                if (olist.Count > 0)
                {
                    transfer = true;
                }
                gridControl5.DataSource = olist;

            }
        }
    }
}
