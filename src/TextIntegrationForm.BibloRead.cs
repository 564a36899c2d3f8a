/*
 * Reads reservation rows from the first worksheet of an Excel file through Office interop into
 * riList, one ReservationImport per row, starting at row 4 and stopping at the first row whose
 * column A is empty. Each row is read left to right across columns A to T, and the remaining
 * fields get fixed defaults. Operator, board, hotel and room type text is matched against lists
 * held on BelteTixMain to fill the cross-reference ids, and room types fetched per hotel are
 * appended to the shared otelodatipleri list. A popup shows progress while reading; afterwards the
 * progress bar is sized to the row count and the Excel objects are closed and released.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        #region BIBLO
        private void Read_BIBLO()
        {
            // The check is case-insensitive and matches anywhere in the path, so both .xls and
            // .xlsx pass. Any other path returns before BIBLO or riList are touched.
            if (recr.FilePath.ToLower().Contains(".xls") == false)
            {
                return;
            }
            // This flag is set before Excel is opened, so it stays true even if opening the
            // workbook fails.
            BIBLO = true;

            Microsoft.Office.Interop.Excel.Application excelAppp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook excelBook = excelAppp.Workbooks.Add(true);
            // The third argument opens the file read-only.
            excelBook = excelAppp.Workbooks.Open(recr.FilePath, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true);                //OPEN  
            // Worksheet indexes in interop start at 1, so this is the first sheet.
            Microsoft.Office.Interop.Excel.Worksheet excelSheetp = excelBook.Worksheets[1];
            Microsoft.Office.Interop.Excel.Range excelCellp = excelSheetp.get_Range("A1", "A1");
            Microsoft.Office.Interop.Excel.Range range = excelSheetp.UsedRange;
            // A new list is created on each call, so rows from an earlier import are discarded.
            riList = new List<ReservationImport>();
            // Rows 1 to 3 are never read.
            int row = 4;
            int col = 1;
            int i = 1;
            popupControlContainer1.Show(); popupControlContainer1.BringToFront();
            // The only exit is an empty operator cell, so a blank row inside the data ends the
            // import there.
            while (true)
            {
                // Each field read below is followed by col++, so the order of the assignments is
                // the column order. Inserting or removing a read shifts every later column.
                col = 1;
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                if (string.IsNullOrEmpty(excelCellp.Value2))
                {
                    break;
                }
                ReservationImport oim = new ReservationImport();
                oim.AccomAdultPax = 0;
                oim.AccomChildCount = 0;
                string operatorName = Convert.ToString(excelCellp.Value2);
                // Line breaks are removed from the cell text, but it is not trimmed. Only the list
                // side of the comparison is trimmed. If no operator matches, the operator fields
                // keep their defaults.
                operatorName = operatorName.Replace("\n", "");
                var of = BelteTixMain.operatorList.FirstOrDefault(c => c.OperatorName.Trim() == operatorName);
                if (of != null)
                {
                    oim.OperatorCode = of.OperatorCode;
                    oim.OperatorId = of.RecId;
                    oim.TextOperatorCode = of.OperatorCode;
                }
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.Code2 = Convert.ToString(excelCellp.Value2);
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.VoucherNumber = Convert.ToString(excelCellp.Value2);
                textEdit2.Text = oim.VoucherNumber + "  /  " + i.ToString();
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.OpOtelKodu = Convert.ToString(excelCellp.Value2);
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.Unvan = Convert.ToString(excelCellp.Value2);
                // "MRS" is replaced before "MR", so "MRS" becomes "Mrs". In the other order it
                // would become "MrS".
                oim.Unvan = oim.Unvan.Replace("MRS", "Mrs").Replace("MR", "Mr").Replace("CHD", "Chd").Replace("INF", "Inf");
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.Adi = Convert.ToString(excelCellp.Value2);
                // The cell holds the surname first. "SMITH JOHN" gives Soyadi "SMITH" and Adi
                // "JOHN". A single word "SMITH" leaves both fields "SMITH". Words after the second
                // are dropped, and a double space gives an empty Adi.
                oim.Soyadi = Convert.ToString(excelCellp.Value2);
                if (!string.IsNullOrEmpty(oim.Adi))
                {
                    string[] ciarr = oim.Adi.Split(' ');
                    if (ciarr.Count() > 0)
                    {
                        oim.Soyadi = ciarr[0].ToString().Trim();
                    }
                    if (ciarr.Count() > 1)
                    {
                        oim.Adi = ciarr[1].ToString().Trim();
                    }
                }
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                string ct = Convert.ToString(excelCellp.Value2);
                if (!string.IsNullOrEmpty(ct))
                {
                    // An empty birth date cell leaves BirthDate unset. A numeric value is read as
                    // a date serial; any other text must parse as a date under the current culture.
                    oim.BirthDate = ExportExcelTool.CellDate(excelCellp.Value2);
                }
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.OpOdaTipi = Convert.ToString(excelCellp.Value2);
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.OpPansiyonTipi = Convert.ToString(excelCellp.Value2);
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                // Unlike the birth date, both stay dates are read without an empty check, because
                // the night count below reads their .Value.
                oim.CheckInDate = ExportExcelTool.CellDate(excelCellp.Value2);
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.CheckOutDate = ExportExcelTool.CellDate(excelCellp.Value2);
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                // When the cell is empty, Convert returns 0.
                oim.OdadakiKacinciKisi = Convert.ToInt32(excelCellp.Value2);
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.SatisTarihi = ExportExcelTool.CellDate(excelCellp.Value2);
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                // An empty amount cell becomes 0.
                oim.BuyAmount = Convert.ToDecimal(excelCellp.Value2);
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.BuyRemark = Convert.ToString(excelCellp.Value2);
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.SaleAmount = Convert.ToDecimal(excelCellp.Value2);
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.SaleRemark = Convert.ToString(excelCellp.Value2);
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.Transfer = Convert.ToString(excelCellp.Value2);
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.VoucherRemark = Convert.ToString(excelCellp.Value2);
                excelCellp = excelSheetp.Cells[row, col];
                col++;
                oim.OdaSayisi = Convert.ToInt32(excelCellp.Value2);
                // These fields are not in the sheet. Flight and airport codes get "???"
                // placeholders, and flight dates are copied from the stay dates.
                oim.AccomAdultPax = 0;
                oim.AccomChildCount = 0;
                oim.AccomType = "";
                oim.AktarilmayacakOtel = false;
                oim.CancelDate = "";
                oim.CancelReservation = false;
                oim.confirmed = false;
                oim.CrossBoardId = 0;
                oim.CrossHotelId = 0;
                oim.CrossRoomTypeId = 0;
                oim.DontRecordMessage = "";
                oim.DonusHavaalaniKodu = "???";
                oim.DonusUcagiKodu = "???";
                oim.DonusUcusTarihi = oim.CheckOutDate;
                oim.ErrorMessage = "";
                // GecelemeBul derives the number of nights from the check-in and check-out dates.
                oim.GecelemeSayisi = GecelemeBul(oim.CheckInDate.Value, oim.CheckOutDate.Value);
                oim.GidisHavaalaniKodu = "???";
                oim.GidisUcakKodu = "???";
                oim.GidisUcusSaati = "";
                oim.GidisUcusTarihi = oim.CheckInDate;
                oim.GroupId = 0;
                oim.KalkisHavaalani = "???";
                oim.KayitVar = false;
                oim.Opsiyonlu = 0;
                oim.RecId = 0;
                oim.ReservationRecId = 0;
                oim.ResInfo = "";
                // SiraNo takes the counter before it is incremented, so the first data row gets 1,
                // matching the index shown in textEdit2.
                oim.SiraNo = i; i++;
                oim.Turu = "Yeni";
                oim.varisHavaalaniKodu = "???";
                oim.VarisUcusSaati = "";
                oim.Yasi = 0;
                // The board cell must equal a board Remark exactly after both are trimmed, with
                // case significant. CrossBoardId stays 0 when there is no match.
                var oth = BelteTixMain.BoardList.FirstOrDefault(c => c.Remark.Trim() == oim.OpPansiyonTipi.Trim());
                if (oth != null)
                {
                    oim.CrossBoardId = oth.RecId;
                }
                var otel = BelteTixMain.hotelList.FirstOrDefault(c => c.HotelName.Trim() == oim.OpOtelKodu.Trim());
                if (otel != null)
                {
                    oim.CrossHotelId = otel.RecId;
                }
                // Room types are requested from the service for the matched hotel on every row and
                // added to otelodatipleri. The list is then filtered to this hotel, and the first
                // room type whose Remark equals the trimmed room type cell supplies
                // CrossRoomTypeId. It stays 0 otherwise.
                if (otel != null)
                {
                    List<int?> HotelIdList = new List<int?>();
                    HotelIdList.Add(otel.RecId);
                    var otelodatiplerif = BelteTixMain.rClient.GetHotelRoomTypelistAll(HotelIdList);
                    if (otelodatiplerif.Count > 0)
                    {
                        otelodatipleri.AddRange(otelodatiplerif);
                    }
                    var oyonm = otelodatipleri.Where(p => p.HotelId == otel.RecId).ToList();
                    if (oyonm.Count > 0)
                    {

                        var oym = oyonm.Where(p => p.Remark == oim.OpOdaTipi.Trim()).FirstOrDefault();
                        if (oym != null)
                        {
                            oim.CrossRoomTypeId = oym.RecId;
                        }
                    }
                }
                riList.Add(oim);
                row++;
            }
            // The progress bar is set up for one step per imported row.
            popupControlContainer1.Hide();
            progressBarControl1.Visible = true;
            progressBarControl1.Properties.Maximum = riList.Count();
            progressBarControl1.Properties.Minimum = 0;
            progressBarControl1.Properties.Step = 1;
            // The workbook and the Excel application are closed, then their COM references are
            // released through releaseObject.
            excelBook.Close(true);
            excelAppp.Quit();
            releaseObject(excelBook);
            releaseObject(excelAppp);
        }
        #endregion
    }
}
