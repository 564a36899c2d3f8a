/*
 * Reads a reservation export (a .csv or .txt file opened in Excel as tab-delimited text) and turns
 * each row marked "ONLY" in column 10 into a ReservationImport added to riList. It walks the first
 * worksheet from row 1 down, mapping fixed column numbers to record fields and looking up the
 * operator and default flights in CrossOperators and the BelteTixMain lists. Guests are numbered
 * within a room by comparing each row with the record read just before it. A field that cannot be
 * read shows a message with the row number and stops the read, so riList keeps only the rows
 * completed before it. The finally block closes Excel on every exit path.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Data;
using System.Deployment.Application;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mime;
using System.Reflection;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// The method gives back no value; its result is the riList field, which it fills as a side
        /// effect.
        /// </summary>
        private void Prime_OnlyTransfer_Read(string filePath)
        {
            ReservationImport oim;

            // Only a ".csv" or ".txt" anywhere in the path lets the read go on; the check
            // ignores case, so ".CSV" is read as well.
            if (filePath.IndexOf(".csv", StringComparison.OrdinalIgnoreCase) < 0 && filePath.IndexOf(".txt", StringComparison.OrdinalIgnoreCase) < 0) return;
            if (System.IO.File.Exists(filePath) == false) return;

            Microsoft.Office.Interop.Excel.Application oExcel = new Microsoft.Office.Interop.Excel.Application();
            // The blank workbook added here is not the one read. oBook is then pointed at the
            // opened file, but this blank workbook stays open in the Excel instance until Quit
            // runs in the finally block.
            Microsoft.Office.Interop.Excel.Workbook oBook = oExcel.Workbooks.Add(true);
            try
            {
            // The workbook opened here comes from the filePath argument that was checked above.
            // The arguments ask for a read-only open with a tab delimiter.
            oBook = oExcel.Workbooks.Open(filePath, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, Missing.Value, Missing.Value);


            // Only the first worksheet is read, and Excel's Worksheets collection is 1-based.
            Microsoft.Office.Interop.Excel.Worksheet oSheet = oBook.Worksheets[1];

            // riList is replaced on each call, so callers see only this file's records. After an
            // early return, they see the records added before that return.
            riList = new List<ReservationImport>();

            // row is Excel's 1-based row index. Every read below pairs it with a fixed column
            // number.
            int row = 1;
            Microsoft.Office.Interop.Excel.Range cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 1];

            // An empty A1 ends the read before any record is made. The message names cell A1 of
            // Sheet1, and the finally block still closes Excel.
            if (string.IsNullOrEmpty(cell.Value2))
            {
                XtraMessageBox.Show("Excel Sayfa1 hücre A1 boş");
                return;
            }

            oim = new ReservationImport();

            // sira numbers records 1, 2, 3 in read order. HotelCount holds the column 11 value of
            // the previous record. oim2 is that previous record; it starts empty, so the first
            // data row never matches its voucher.
            int sira = 1;
            int HotelCount = 1;
            ReservationImport oim2 = new ReservationImport();

            // ressay counts consecutive rows with an empty column A. Any non-empty column A resets
            // it.
            int ressay = 0;

            // The loop has no exit condition. It ends only through a return, after 50 blank rows
            // or a field error, and each return runs the finally block.
            for (; ; )
            {
                try
                {
                    cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 1];



                    // Header rows whose column A is exactly "Rez. Tipi" are skipped wherever they
                    // appear.
                    if (cell.Value2 == "Rez. Tipi")
                    {
                        row++;
                        continue;
                    }
                    if (!string.IsNullOrEmpty(cell.Value2))
                    {
                        ressay = 0;
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 10];

                        // Rows with column A filled but column 10 other than "ONLY" are skipped.
                        // For rows that continue, cell still points at column 10.
                        if (cell.Value2 != "ONLY")
                        {
                            row++;
                            continue;
                        }

                    }
                    else
                    {
                        ressay++;
                        // The 50th empty row in a row ends the read; empty rows are skipped
                        // without a record.
                        if (ressay == 50) return;
                        row++;
                        continue;
                    }


                    // A fresh record is made for each data row, so any field this row never sets
                    // keeps its default.
                    oim = new ReservationImport();

                    // This tests column J of a data row.
                    if (!string.IsNullOrEmpty(cell.Value2))
                    {
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 1];
                        oim.Turu = cell.Value2;

                        // Only the exact text "İptal" in column A sets CancelReservation; any
                        // other type leaves it unset.
                        if (oim.Turu == "İptal")
                        {
                            oim.CancelReservation = true;
                        }




                        //Operatör Bul
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 7];
                        oim.TextOperatorCode = cell.Value2;
                        // The operator match is exact string equality on column 7. With no match,
                        // OperatorId, OperatorCode, the flight codes' fallbacks and the airport
                        // placeholders below are all skipped.
                        CrossOperator cop = CrossOperators.Where(p => p.OperatorText == oim.TextOperatorCode).FirstOrDefault();

                        if (cop != null)
                        {
                            oim.OperatorId = cop.OperatorId;
                            BelteTix.Data.Operator op = BelteTixMain.operatorList.FirstOrDefault(c => c.RecId == cop.OperatorId);
                            oim.OperatorCode = op.OperatorCode;

                            cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 86];
                            oim.GidisUcakKodu = cell.Value2;
                            cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 89];
                            oim.DonusUcagiKodu = cell.Value2;

                            BelteTix.Data.Flight fg;

                            // An empty outbound flight code from column 86 falls back to the
                            // operator's ArrivalFlight record in FlightList. If that record is not
                            // found, the code stays empty.
                            if (string.IsNullOrEmpty(oim.GidisUcakKodu))
                            {
                                fg = BelteTixMain.FlightList.Where(p => p.RecId == op.ArrivalFlight).FirstOrDefault();
                                if (fg != null) oim.GidisUcakKodu = fg.FlightCode;
                            }

                            //Havaalanı Kodu Bul
                            if (string.IsNullOrEmpty(oim.GidisHavaalaniKodu)) { oim.GidisHavaalaniKodu = "???"; }
                            if (string.IsNullOrEmpty(oim.varisHavaalaniKodu)) { oim.varisHavaalaniKodu = "???"; }

                            // No column is read for the airport codes. Each one still empty is
                            // filled with "???", but only for rows whose operator matched.
                            if (string.IsNullOrEmpty(oim.KalkisHavaalani)) { oim.KalkisHavaalani = "???"; }
                            if (string.IsNullOrEmpty(oim.DonusHavaalaniKodu)) { oim.DonusHavaalaniKodu = "???"; }

                            // The return flight code from column 89 uses the same fallback,
                            // through the operator's DepartureFlight.
                            if (string.IsNullOrEmpty(oim.DonusUcagiKodu))
                            {
                                fg = BelteTixMain.FlightList.Where(p => p.RecId == op.DepartureFlight).FirstOrDefault();
                                if (fg != null) oim.DonusUcagiKodu = fg.FlightCode;
                            }

                        }

                        // Voucher number, operator hotel code, room type and board type come from
                        // columns 9, 79, 18 and 24.
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 9];
                        oim.VoucherNumber = cell.Value2;
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 79];
                        oim.OpOtelKodu = cell.Value2;
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 18];
                        oim.OpOdaTipi = cell.Value2;
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 24];
                        oim.OpPansiyonTipi = cell.Value2;

                        //Oda Tarih Doldurma
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 76];
                        // Dates are stored in Excel as serial numbers and converted with
                        // FromOADate. An empty or text cell throws into the outer catch, which
                        // reports the row and stops the read.
                        oim.CheckInDate = Convert.ToDateTime(DateTime.FromOADate(cell.Value2));
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 76];
                        oim.CheckOutDate = Convert.ToDateTime(DateTime.FromOADate(cell.Value2));

                        // The sale date tries column 84 first, then column 68, and finally falls
                        // back to the check-in date. Each failed conversion drops to the next
                        // source instead of stopping the read.
                        try
                        {
                            cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 84];
                            oim.SatisTarihi = Convert.ToDateTime(DateTime.FromOADate(cell.Value2));
                        }
                        catch
                        {
                            try
                            {
                                cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 68];
                                oim.SatisTarihi = Convert.ToDateTime(DateTime.FromOADate(cell.Value2));

                            }
                            catch
                            {
                                oim.SatisTarihi = oim.CheckInDate;
                            }
                        }



                        oim.GecelemeSayisi = GecelemeBul(oim.CheckInDate.Value, oim.CheckOutDate.Value);

                        //Oda Sayısı
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 66];
                        // Convert.ToInt32 on a numeric cell rounds to the nearest even integer, so
                        // 2.5 becomes 2 and 3.5 becomes 4.
                        oim.OdaSayisi = Convert.ToInt32(cell.Value2);
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 59];
                        oim.ReservationRemark = cell.Value2;
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 58];
                        oim.VoucherRemark = cell.Value2;
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 57];
                        oim.HotelRemark = cell.Value2;
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 93];
                        oim.OperatorRemark = cell.Value2;



                        // These three fields get the same fixed values for every record from this
                        // import.
                        oim.Transfer = "";
                        oim.TrType = "";
                        oim.Opsiyonlu = 0;



                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 19];
                        // Amounts are rounded to 2 places away from zero. For example, 10.125
                        // becomes 10.13, where banker's rounding would give 10.12.
                        oim.BuyAmount = Math.Round(Convert.ToDecimal(cell.Value2), 2, MidpointRounding.AwayFromZero);
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 21];
                        oim.SaleAmount = Math.Round(Convert.ToDecimal(cell.Value2), 2, MidpointRounding.AwayFromZero);
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 22];
                        oim.FirstPrice = Math.Round(Convert.ToDecimal(cell.Value2), 2, MidpointRounding.AwayFromZero);
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 20];
                        oim.BuyRemark = cell.Value2;
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 23];
                        oim.SaleRemark = cell.Value2;

                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 48];
                        oim.Code1 = cell.Value2;
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 49];
                        oim.Code2 = cell.Value2;
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 50];
                        oim.Code3 = cell.Value2;
                        // Any failure in the guest block shows the name-field message with the row
                        // and stops the whole read. This includes an empty name cell, which makes
                        // the Replace calls throw.
                        try
                        {
                            //Misafir Bilgileri---------

                            cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 4];
                            oim.Unvan = cell.Value2;
                            // Replace works on substrings, so "Ms" becomes "Mrs". Titles that
                            // don't contain "Ms" stay unchanged.
                            oim.Unvan = oim.Unvan.Replace("Ms", "Mrs");

                            cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 5];
                            // Example: "SMITH/JOHN PAUL" becomes "SMITH JOHN PAUL". The split
                            // gives three tokens, so Soyadi is "PAUL" and Adi is "SMITH JOHN".
                            string adext = cell.Value2;
                            adext = adext.Replace("/", " ");
                            adext = adext.Replace(",", " ");
                            // This is a single pass. Three spaces in a row leave two, and the
                            // split then yields an empty token, which only adds a space to Adi.
                            adext = adext.Replace("  ", " ");
                            string[] ada = adext.Split(' ');

                            oim.Soyadi = ada.Last();
                            if (ada.Length > 1)
                            {

                                for (int i = 0; i < ada.Length - 1; i++)
                                {
                                    oim.Adi += ada[i] + " ";
                                }
                            }
                            else
                            {
                                // A single-word name goes into both Adi and Soyadi.
                                oim.Adi = ada.FirstOrDefault();
                            }
                            // Adi starts unset on a fresh record. String concatenation treats that
                            // as empty, and TrimEnd drops the space left after the last name part.
                            oim.Adi = oim.Adi.TrimEnd();

                            cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 53];

                            if (cell.Value2 != null || cell.Value2 != "")
                            {
                                // A non-numeric age cell throws into the guest catch. BirthDate is
                                // computed only for positive ages, and counts from the check-in
                                // date.
                                oim.Yasi = Convert.ToInt32(cell.Value2);

                                if (oim.Yasi > 0)
                                {
                                    oim.BirthDate = BelteTixMain.BirtDateCalc(oim.CheckInDate.Value, Convert.ToDouble(oim.Yasi));
                                }

                            }



                            cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 11];
                            int srnoo = Convert.ToInt32(cell.Value2);
                            // Example: three rows share voucher V1, with column 11 values 1, 1, 2.
                            // The first gets 1, since oim2 has no voucher. The second gets 2,
                            // since it has the same value and voucher. The third gets 1 again,
                            // since 2 differs from HotelCount, and HotelCount becomes 2.
                            if (srnoo == HotelCount && oim.VoucherNumber == oim2.VoucherNumber)
                            {
                                oim.OdadakiKacinciKisi = (oim2.OdadakiKacinciKisi == null ? 0 : oim2.OdadakiKacinciKisi) + 1;
                                HotelCount = srnoo;
                            }
                            else
                            {
                                oim.OdadakiKacinciKisi = 1;
                                HotelCount = srnoo;
                            };

                            // SiraNo is assigned only after the whole guest block has succeeded.
                            oim.SiraNo = sira;
                            sira++;
                        }
                        catch
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("İsim alanı hatalı!Satır:" + row);
                            return;
                        }

                        try
                        {
                            //Kimi Konfirme
                            cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 26];
                            oim.HtConfirm = cell.Value2;

                            // A confirmation date is read only when its flag cell is exactly
                            // "Evet". Otherwise the date stays unset and the date cell is never
                            // converted.
                            if (oim.HtConfirm == "Evet")
                            {
                                cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 27];
                                oim.HtConfirmDate = Convert.ToDateTime(DateTime.FromOADate(cell.Value2));
                            }

                            cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 28];
                            oim.OpConfirm = cell.Value2;
                            if (oim.OpConfirm == "Evet")
                            {

                                cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 29];
                                oim.OpConfirmDate = Convert.ToDateTime(DateTime.FromOADate(cell.Value2));
                            }
                        }
                        catch
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Konfirme alanı hatalı!Satır:" + row);
                            return;
                        }


                        //Konaklayan bilgileri
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 33];
                        oim.Balon = cell.Value2;
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 38];
                        oim.ResStatus = cell.Value2;
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 60];
                        oim.TransferRemark = cell.Value2;
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 61];
                        if (string.IsNullOrEmpty(oim.ReservationRemark)) oim.ReservationRemark = "";
                        // Column 61 is always appended after " -". For example, an empty remark
                        // and "late arrival" give " -late arrival".
                        oim.ReservationRemark = oim.ReservationRemark + " -" + cell.Value2;

                        try
                        {
                            cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 67];
                            // The hotel buy date in column 67 is required. An empty or text cell
                            // stops the read with its own message.
                            oim.HotelBuyDate = Convert.ToDateTime(DateTime.FromOADate(cell.Value2));
                        }
                        catch
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Otel Alış Tarihi alanı hatalı!Satır:" + row);
                            return;
                        }

                        try
                        {
                            cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 76];
                            // The outbound and return flight dates come from columns 76 and 77,
                            // and both must convert. Otherwise the read stops with the
                            // transfer-date message.
                            oim.GidisUcusTarihi = Convert.ToDateTime(DateTime.FromOADate(cell.Value2));
                            cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 77];
                            oim.DonusUcusTarihi = Convert.ToDateTime(DateTime.FromOADate(cell.Value2));
                        }
                        catch
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Transfer Tarihi alanı hatalı!Satır:" + row);
                            return;
                        }



                        //Üzerine ekleme
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 98];
                        oim.Honeymoon = cell.Value2;

                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 73];
                        oim.ArrTransferType = cell.Value2;
                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 74];
                        oim.DepTransferType = cell.Value2;

                        cell = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 25];
                        oim.KontTipi = cell.Value2;

                    }
                    // Only data rows replace oim2; blank rows are skipped before this point.
                    oim2 = oim;
                    // A record is added only after all its fields were read. Every error returns
                    // before this point, so the failing row never reaches riList.
                    riList.Add(oim);
                    row++;
                }
                catch (Exception ex)
                {
                    // Any exception not caught by an inner block lands here. The message shows the
                    // row and the exception text, and the read stops.
                    DevExpress.XtraEditors.XtraMessageBox.Show("Bir Hata Oluştu!Satır:" + row + "\r\n" + ex.Message);
                    return;
                }

            }
            }
            finally
            {
                // Alerts are turned off before Quit so that Excel does not prompt about the
                // unsaved blank workbook added at the start. This runs on every return.
                oExcel.DisplayAlerts = false;
                oExcel.Quit();
                releaseObject(oExcel);
            }







        }


    }
}
