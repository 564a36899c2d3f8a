/*
 * Imports passenger transfer rows from a tab-delimited .csv or .txt file by opening it in Excel,
 * and turns each passenger row into two records: Yonu "A" built from one set of columns and Yonu
 * "D" built from another. Cell A5 must be non-empty, and reading starts at row 6. Both records are
 * checked against the hotel and transfer-type cross lists and the flight lookup, then appended to
 * olist. The scan ends after 20 blank rows in a row in column A. On success olist is bound to
 * gridView5 with only OtelAdi editable, and any exception stops the import at the failing row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using BelteTix.WebApiClient;
using Renlator.Library;

using Microsoft.Office.Interop.Excel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        public void GetKilitFlight(String filePath)
        {
            // Contains matches the extension text anywhere in the path, so a name like "x.txt.bak"
            // passes too. A wrong type or a missing file returns silently, with no message.
            if ((filePath.Contains(".csv") == false &&
                 filePath.Contains(".txt") == false)
                 || File.Exists(filePath) == false)
                return;

            Microsoft.Office.Interop.Excel.Application excelapp = new Microsoft.Office.Interop.Excel.Application();
            // Keeps Excel from raising interactive prompts while the file is opened and when Excel
            // quits.
            excelapp.DisplayAlerts = false;

            Microsoft.Office.Interop.Excel.Workbook xlWorkBook = excelapp.Workbooks.Add(true);
            // Opens read-only with a tab delimiter, so every tab-separated field lands in its own
            // column and the numeric column indexes below refer to field positions.
            xlWorkBook = excelapp.Workbooks.Open(recr.FilePath, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, Type.Missing, Type.Missing);
            Microsoft.Office.Interop.Excel.Worksheet excelSheet = xlWorkBook.Worksheets[1];

            riList = new List<ReservationImport>();


            int row = 5;

            // A5 acts as a gate: if it is empty the import stops before the wait form is shown, so
            // there is nothing to close on that path.
            Microsoft.Office.Interop.Excel.Range cellValue = excelSheet.Cells[row, 1];



            if (string.IsNullOrEmpty(cellValue.Value2))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Excel Sayfa1 hücre A5 boş");
                excelapp.Quit();
                return;
            }

            // Counts consecutive blank rows in column A; any non-blank row resets it to zero.
            int hata = 0;

            row = row + 1;

            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }


            while (true)
            {
                try
                {
                    cellValue = excelSheet.Cells[row, 1];

                    if (!string.IsNullOrEmpty(System.Convert.ToString(cellValue.Value2)))
                    {
                        hata = 0;
                    }
                    else
                    {
                        hata = hata + 1;
                        // The 20th consecutive blank row ends the scan. For example, with the last
                        // data at row 9, rows 10 to 29 are read and the break happens at row 29.
                        if (hata == 20)
                        {
                            break;
                        }
                        row = row + 1;
                    }


                    // A blank row is advanced past in the branch above, so this branch only
                    // handles passenger rows.
                    if (!string.IsNullOrEmpty(System.Convert.ToString(cellValue.Value2)))
                    {
                        TrList tr = new TrList();
                        TrList tro = new TrList();
                        // The arrival record reads columns 4, 5, 3, 2 and 10 for Ucus, To, Saat,
                        // Tarih and Tip, and the departure record reads columns 9, 6, 7, 8 and 12.
                        // Voucher, OtelAdi and the name are shared by both.
                        cellValue = excelSheet.Cells[row, 26];
                        tr.Voucher = Convert.ToString(cellValue.Value2);
                        tro.Voucher = Convert.ToString(cellValue.Value2);
                        cellValue = excelSheet.Cells[row, 17];
                        tr.OtelAdi = cellValue.Value2;
                        tro.OtelAdi = cellValue.Value2;
                        tr.Yonu = "A";
                        tro.Yonu = "D";

                        // Only the arrival record is checked. If olist already holds an arrival
                        // with the same Voucher and OtelAdi, the whole row is skipped, its
                        // departure included. This method does not clear olist, so records added
                        // by earlier calls also count as duplicates.
                        if(olist.Any(p=>p.Voucher == tr.Voucher
                        && p.OtelAdi == tr.OtelAdi
                        && p.Yonu == tr.Yonu))
                        {

                            row = row + 1;

                            continue;
                        }


                        tr.OpretatorKodu = opr.OperatorCode;
                        tr.OpretatorAdi = opr.OperatorName;

                        tro.OpretatorKodu = opr.OperatorCode;
                        tro.OpretatorAdi = opr.OperatorName;

                        cellValue = excelSheet.Cells[row, 4];
                        tr.Ucus = cellValue.Value2;

                        cellValue = excelSheet.Cells[row, 9];
                        tro.Ucus = cellValue.Value2;

                        // The arrival has no origin column and the departure no destination
                        // column, so "???" is passed to the flight lookup for those ends.
                        tr.From = "???";
                        cellValue = excelSheet.Cells[row, 6];
                        tro.From = cellValue.Value2;
                        tr.Statu = "";
                        cellValue = excelSheet.Cells[row, 5];
                        tr.To = cellValue.Value2;
                        tro.To = "???";

                        cellValue = excelSheet.Cells[row, 3];
                        tr.Saat = cellValue.Value2;

                        cellValue = excelSheet.Cells[row, 7];
                        tro.Saat = cellValue.Value2;

                        cellValue = excelSheet.Cells[row, 2];
                        tr.Tarih = getDate(System.Convert.ToString(cellValue.Value2));

                        cellValue = excelSheet.Cells[row, 8];
                        tro.Tarih = getDate(System.Convert.ToString(cellValue.Value2));

                        cellValue = excelSheet.Cells[row, 10];
                        tr.Tip = cellValue.Value2;

                        cellValue = excelSheet.Cells[row, 12];
                        tro.Tip = cellValue.Value2;

                        cellValue = excelSheet.Cells[row, 20];

                        string isimsoyisim = System.Convert.ToString(cellValue.Value2);

                        // Splits the full name at single spaces. The first word is the name and
                        // the rest, rejoined, is the surname: "A B C" gives "A" and "B C". A
                        // single word leaves the surname empty.
                        string[] isim = isimsoyisim.Split(' ');

                        tr.isim = isim[0];
                        tro.isim = isim[0];

                        tr.Soyisim = "";


                        for (int i = 1; i < isim.Length; i++)
                        {
                            tr.Soyisim = tr.Soyisim + isim[i] + " ";
                        }

                        tr.Soyisim = tr.Soyisim.TrimEnd();

                        tro.Soyisim = tr.Soyisim;

                        tr.error = "";
                        tro.error = "";
                        tr.Statu = "";
                        tro.Statu = "";

                        // The hotel mapping is matched on both the hotel code and
                        // recr.OperatorRecId, and the first match wins. Its two error texts are
                        // assigned rather than appended, so they always come first in error.
                        var cross = CrossHotelOperatorList.Where(p => (p.OperatorHotelCode == tr.OtelAdi && p.OperatorRecId == recr.OperatorRecId)).FirstOrDefault();
                        if (cross == null)
                        {
                            tr.error = "Otel Çaprazlama Bulunamadı";
                            tr.Statu = "NO";
                            tro.error = "Otel Çaprazlama Bulunamadı";
                            tro.Statu = "NO";
                        }
                        else
                        {
                            var otel = BelteTixMain.hotelList.Where(p => p.RecId == cross.HotelRecId).FirstOrDefault();

                            if (otel == null)
                            {
                                tr.error = "Otel Bulunamadı";
                                tr.Statu = "NO";
                                tro.error = "Otel Bulunamadı";
                                tro.Statu = "NO";
                            }
                        }

                        // The transfer-type mapping is matched on the type text alone, and each
                        // record is checked with its own Tip column.
                        var crossT = CrossTransferTypes.Where(p => p.OperatorTransferType == tr.Tip).FirstOrDefault();

                        if (crossT == null)
                        {
                            // Later failures are appended with a "-" separator. For example, a
                            // missing hotel mapping plus a missing flight gives "Otel Çaprazlama
                            // Bulunamadı-Uçak Bulunamadı" with Statu "NO".
                            tr.error = tr.error + "-Transfer Türü Çaprazlama Bulunamadı";
                            tr.Statu = "NO";
                        }

                        var crossT2 = CrossTransferTypes.Where(p => p.OperatorTransferType == tro.Tip).FirstOrDefault();

                        if (crossT2 == null)
                        {
                            tro.error = tro.error + "-Transfer Türü Çaprazlama Bulunamadı";
                            tro.Statu = "NO";
                        }


                        var flight = GetFlightList(tr.Ucus, 0, tr.From, tr.To, true);

                        if (flight == null)
                        {
                            tr.error = tr.error + "-Uçak Bulunamadı";
                            tr.Statu = "NO";
                        }

                        var flighto = GetFlightList(tro.Ucus, 0, tro.From, tro.To, true);

                        if (flighto == null)
                        {
                            tro.error = tro.error + "-Uçak Bulunamadı";
                            tro.Statu = "NO";
                        }


                        // Records that fail validation are still added, flagged by Statu "NO" and
                        // error, so they show up in the grid instead of being dropped.
                        olist.Add(tr);
                        olist.Add(tro);

                        row = row + 1;
                    }

                }
                catch (Exception hatas)
                {
                    // Records added before the failing row stay in olist, but the grid is not
                    // rebound on this path.
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    XtraMessageBox.Show(row + " nolu satırda hata.\r\n" + hatas.Message + "\r\n" + hatas.StackTrace);
                    excelapp.Quit();
                    return;
                }
            }

            excelapp.Quit();
            // The steps below run only after the blank-row limit ends the scan normally.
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
            // The view allows editing, but every column except OtelAdi is locked, so only the
            // hotel code can be changed in the grid.
            this.gridView5.OptionsBehavior.Editable = true;
            foreach (GridColumn item in gridView5.Columns)
            {
                item.OptionsColumn.AllowEdit = false;

                if (item.FieldName == "OtelAdi")
                    item.OptionsColumn.AllowEdit = true;
            }

            // These handlers are removed before being added on every successful import, so each
            // event runs its handler once.
            this.gridView5.InvalidValueException -= new InvalidValueExceptionEventHandler(GridView5_InvalidValueException);
            this.gridView5.ValidatingEditor -= new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.GridView5_ValidatingEditor);
            this.gridView5.InvalidValueException += new InvalidValueExceptionEventHandler(GridView5_InvalidValueException);
            this.gridView5.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.GridView5_ValidatingEditor);

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

        }
    }
}
