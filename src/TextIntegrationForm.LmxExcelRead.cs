/*
 * Reads transfer rows from a delimited text file through Excel automation and shows them in a
 * grid. GetLmxExcel opens the sheet, walks it row by row from row 2, maps fixed column positions
 * onto TrList fields and collects them in the form's olist field. On success it quits Excel, sets
 * the transfer flag, hides three dock panels and binds olist to gridControl5. On any read error it
 * shuts Excel down, reports the failing row and column, and returns without touching the grid.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using Dll_Modul_RenlatorTask;
using Newtonsoft.Json;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{


    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        private void GetLmxExcel(String filePath)
        {
            // Only paths containing ".csv" or ".txt" that exist on disk go on; anything else
            // returns silently before the wait form or Excel is started.
            if ((!filePath.Contains(".csv") && !filePath.Contains(".txt")) || !File.Exists(filePath))
            {
                return;
            }


            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            Microsoft.Office.Interop.Excel.Application excelapp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook excelworkBook = excelapp.Workbooks.Add(true);
            excelworkBook.Close(false);
            // The workbook is opened read-only, with a tab passed as the delimiter argument.
            excelworkBook = excelapp.Workbooks.Open(recr.FilePath,
                                               0,
                                               true,
                                               5,
                                               "",
                                               "",
                                               true,
                                               Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
                                               "\t",
                                               false,
                                               false,
                                               0,
                                               true,
                                               Type.Missing,
                                               Type.Missing);

            var excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelworkBook.Worksheets[1];

            olist = new List<TrList>();

            BelteTixMain.operatorList.Where(p => p.RecId == recr.OperatorRecId).FirstOrDefault();
            int emptyRowCount = 0;
            // Row 1 is never read; data starts at row 2.
            int row = 2;
            int column = 1;
            string voucherText = "";

            // The loop ends only after 20 consecutive rows with an empty column 2, or through the
            // catch below. Example: if data ends at row 50, rows 51 to 70 raise the count from 1
            // to 20 and the loop breaks at row 70.
            while (true)
            {
                try
                {
                    #region Ürün Döngüsü

                    voucherText = Convert.ToString(excelSheet.Cells[row, 2].Value2);
                    if (string.IsNullOrEmpty(voucherText))
                    {
                        emptyRowCount++;
                        if (emptyRowCount == 20)
                        {
                            break;
                        }
                        row++;
                        continue;

                    }
                    // Resetting here means only an unbroken run of empty rows ends the read; a
                    // single gap inside the data is skipped.
                    emptyRowCount = 0;
                    TrList transferRow = new TrList();

                    // column is kept up to date before each cell read so the error message can
                    // report where reading failed. Columns 5, 6 and 10 are never read.
                    column = 2;
                    transferRow.Voucher = "XRES/" + Convert.ToString(excelSheet.Cells[row, column].Value2);
                    column++;
                    transferRow.OtelAdi = Convert.ToString(excelSheet.Cells[row, column].Value2);
                    column++;
                    transferRow.OtelKodu = Convert.ToString(excelSheet.Cells[row, column].Value2);
                    column = 7;
                    transferRow.From = Convert.ToString(excelSheet.Cells[row, column].Value2);
                    column++;
                    transferRow.To = Convert.ToString(excelSheet.Cells[row, column].Value2);
                    column++;
                    transferRow.Ucus = Convert.ToString(excelSheet.Cells[row, column].Value2);
                    column += 2;
                    try
                    {
                        // A numeric cell is treated as an OLE Automation date, so a value of 0.5
                        // becomes "12:00". A text cell makes this call throw, and its raw text is
                        // used instead.
                        DateTime time = DateTime.FromOADate(excelSheet.Cells[row, column].Value2);
                        transferRow.Saat = time.ToString("HH:mm");
                    }
                    catch
                    {
                        transferRow.Saat = Convert.ToString(excelSheet.Cells[row, column].Value2);
                    }
                    column++;
                    try
                    {
                        transferRow.Tarih = DateTime.FromOADate(excelSheet.Cells[row, column].Value2);
                    }
                    catch
                    {
                        // If this fallback also throws, the outer catch ends the whole import.
                        transferRow.Tarih = Convert.ToDateTime(excelSheet.Cells[row, column].Value2);
                    }
                    column++;

                    // The value in column 13 is appended directly to the column 9 value, with no
                    // separator.
                    transferRow.Ucus = transferRow.Ucus + Convert.ToString(excelSheet.Cells[row, column].Value2);
                    column++;

                    string direction = Convert.ToString(excelSheet.Cells[row, column].Value2);
                    column++;
                    transferRow.Soyisim = Convert.ToString(excelSheet.Cells[row, column].Value2);
                    column++;
                    transferRow.isim = Convert.ToString(excelSheet.Cells[row, column].Value2);
                    column++;
                    // Only the exact, case-sensitive text "return" gives "D"; any other value,
                    // including an empty cell, gives "A".
                    transferRow.Yonu = direction == "return" ? "D" : "A";
                    transferRow.error = "";
                    transferRow.Statu = "";
                    transferRow.DTarih = null;
                    // Column 1 supplies the type, with an empty cell stored as an empty string.
                    transferRow.Tip = Convert.ToString(excelSheet.Cells[row, 1].Value2) ?? "";
                    olist.Add(transferRow);
                    ++row;
                    #endregion
                }
                catch (Exception)
                {
                    // The wait form is closed, Excel is quit and the method returns. Rows already
                    // added stay in olist, but the grid is not rebound and transfer is not set.
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    excelworkBook.Close(false);
                    excelapp.Quit();
                    DevExpress.XtraEditors.XtraMessageBox.Show("Hata:Satır = " + row + " Sütun = " + column);
                    return;

                }

            }

            excelworkBook.Close(false);
            excelapp.Quit();
            // These layout changes run only after a complete read, leaving dockPanel4 docked at
            // the top with the grid showing the imported rows.
            transfer = true;
            dockPanel1.Visibility = DockVisibility.Hidden;
            dockPanel2.Visibility = DockVisibility.Hidden;
            dockPanel3.Visibility = DockVisibility.Hidden;
            dockPanel4.Dock = DockingStyle.Top;
            dockPanel4.Anchor = (AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Left);
            gridControl5.DataSource = olist;


            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }
    }
}
